using UnityEngine;

namespace CrossTown
{
	/// <summary>
	/// Whether an overhead UI element is shown in the view.
	/// </summary>
	public class XUiUESViewportMgr : XSingleton<XUiUESViewportMgr>
	{
		public bool IsInViewport(Transform trans)
		{
			return trans != null && trans.gameObject.activeInHierarchy;
		}
	}
}
