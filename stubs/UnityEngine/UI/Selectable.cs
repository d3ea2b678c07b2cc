// Stand-in for the Unity engine (headless): UnityEngine.UI.Selectable, the base of the controls, which answer the pointer only while interactable.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Selectable : UIBehaviour
	{
		public bool interactable { get; set; } = true;

		public virtual bool IsInteractable()
		{
			return interactable;
		}
	}
}
