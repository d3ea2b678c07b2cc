using UnityEngine;

namespace RalmeRel
{
	/// <summary>The waiting indicator a window shows over itself.</summary>
	public class LoadingWindow : MonoBehaviour
	{
		public void Show(object data)
		{
			gameObject.SetActive(true);
		}

		public void Hide()
		{
			gameObject.SetActive(false);
		}
	}
}
