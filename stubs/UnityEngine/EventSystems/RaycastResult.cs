// Stand-in for the Unity engine (headless): RaycastResult, a UI object under the pointer.
namespace UnityEngine.EventSystems
{
	public struct RaycastResult
	{
		public GameObject gameObject { get; set; }

		/// <summary>The canvas's camera, null for an overlay canvas.</summary>
		public Camera eventCamera { get; set; }

		public int sortingOrder { get; set; }

		/// <summary>Drawing order within the canvas: higher is drawn later, over the lower.</summary>
		public int depth { get; set; }
	}
}
