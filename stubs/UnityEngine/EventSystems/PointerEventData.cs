// Stand-in for the Unity engine (headless): PointerEventData, one pointer (the mouse or a finger) as the EventSystem tracks it.
namespace UnityEngine.EventSystems
{
	public class PointerEventData : BaseEventData
	{
		public PointerEventData(EventSystem eventSystem) : base(eventSystem)
		{
		}

		public int pointerId { get; set; }

		public Vector2 position { get; set; }

		public Vector2 delta { get; set; }

		public Vector2 pressPosition { get; set; }

		public GameObject pointerEnter { get; set; }

		/// <summary>The object that took the press (a down or click handler), the one that gets up and click.</summary>
		public GameObject pointerPress { get; set; }

		/// <summary>The object under the pointer at the press, handler or not.</summary>
		public GameObject rawPointerPress { get; set; }

		public GameObject pointerDrag { get; set; }

		public RaycastResult pointerCurrentRaycast { get; set; }

		public RaycastResult pointerPressRaycast { get; set; }

		public bool eligibleForClick { get; set; }

		public bool dragging { get; set; }

		public bool useDragThreshold { get; set; } = true;

		public Camera pressEventCamera
		{
			get { return pointerPressRaycast.eventCamera; }
		}

		public bool IsPointerMoving()
		{
			return delta.sqrMagnitude > 0f;
		}
	}
}
