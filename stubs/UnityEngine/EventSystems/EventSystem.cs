// Stand-in for the Unity engine (headless): EventSystem with its standalone input module: each frame it reads the Input stand-in's touches (else the mouse) and sends enter, exit, down, up, click, begin-drag, drag, end-drag and drop to the topmost UI object under the pointer, found by the rectangles of the canvases' Graphics.
using System.Collections.Generic;
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
	/// <summary>
	/// Unlike Unity, where raycasters registered per canvas feed a separate input module, this
	/// class walks every root canvas itself and also reads the input. Only the left mouse button is
	/// read, scrolling is never sent, and clickCount and clickTime are never set.
	/// </summary>
	public class EventSystem : UIBehaviour
	{
		const int MouseId = -1;
		readonly Dictionary<int, PointerEventData> m_pointers = new Dictionary<int, PointerEventData>();
		GameObject m_selected;

		public static EventSystem current { get; set; }

		public int pixelDragThreshold { get; set; } = 10;

		public GameObject currentSelectedGameObject
		{
			get { return m_selected; }
		}

		void OnEnable()
		{
			if (current == null)
				current = this;
		}

		void OnDisable()
		{
			if (current == this)
				current = null;
		}

		public void SetSelectedGameObject(GameObject selected, BaseEventData pointer)
		{
			if (selected == m_selected)
				return;
			ExecuteEvents.Execute(m_selected, pointer, ExecuteEvents.deselectHandler);
			m_selected = selected;
			ExecuteEvents.Execute(m_selected, pointer, ExecuteEvents.selectHandler);
		}

		/// <summary>The raycast-target Graphics of the enabled canvases under the pointer, topmost first.</summary>
		public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
		{
			raycastResults.Clear();
			int depth = 0;
			foreach (Object o in Player.FindObjects(typeof(Canvas)))
			{
				Canvas canvas = (Canvas)o;
				if (!canvas.isActiveAndEnabled || !canvas.isRootCanvas)
					continue;
				canvas.FitScreen();
				Camera cam = canvas.eventCamera;
				foreach (Graphic graphic in canvas.GetComponentsInChildren<Graphic>())
				{
					depth++;
					if (!graphic.raycastTarget || !graphic.isActiveAndEnabled)
						continue;
					if (!RectTransformUtility.RectangleContainsScreenPoint(graphic.rectTransform, eventData.position, cam))
						continue;
					if (!RaycastLocationValid(graphic, eventData.position, cam))
						continue;
					raycastResults.Add(new RaycastResult
					{
						gameObject = graphic.gameObject,
						eventCamera = cam,
						sortingOrder = canvas.sortingOrder,
						depth = depth
					});
				}
			}
			// Results are ordered by canvas sortingOrder, highest first, then by the running depth
			// counter, highest first. For example, sortingOrder 5 beats 0 whatever the depth, and
			// on one canvas the later child wins. Sorting layers and the Graphic's own render
			// depth play no part, whereas Unity's raycast comparer weighs them.
			raycastResults.Sort((a, b) => a.sortingOrder != b.sortingOrder ? b.sortingOrder.CompareTo(a.sortingOrder) : b.depth.CompareTo(a.depth));
		}

		/// <summary>As the engine: every raycast filter on the Graphic's object and its parents must let the point through.</summary>
		static bool RaycastLocationValid(Graphic graphic, Vector2 position, Camera cam)
		{
			foreach (ICanvasRaycastFilter filter in graphic.GetComponentsInParent<ICanvasRaycastFilter>())
				if (filter is Behaviour b && b.isActiveAndEnabled && !filter.IsRaycastLocationValid(position, cam))
					return false;
			return true;
		}

		void Update()
		{
			if (current != this)
				return;
			if (m_selected != null)
				ExecuteEvents.Execute(m_selected, new BaseEventData(this), ExecuteEvents.updateSelectedHandler);
			if (Input.touchCount > 0)
			{
				foreach (Touch touch in Input.touches)
				{
					bool released = touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled;
					PointerEventData data = Pointer(touch.fingerId, touch.position, touch.phase == TouchPhase.Began);
					ProcessPress(data, touch.phase == TouchPhase.Began, released, true);
					if (released)
						m_pointers.Remove(touch.fingerId);
					else
					{
						ProcessMove(data);
						ProcessDrag(data);
					}
				}
				return;
			}
			PointerEventData mouse = Pointer(MouseId, Input.mousePosition, false);
			ProcessPress(mouse, Input.GetMouseButtonDown(0), Input.GetMouseButtonUp(0), false);
			ProcessMove(mouse);
			ProcessDrag(mouse);
		}

		/// <summary>The pointer's data moved to this frame's position, with what lies under it.</summary>
		PointerEventData Pointer(int id, Vector2 position, bool fresh)
		{
			if (!m_pointers.TryGetValue(id, out PointerEventData data))
			{
				data = new PointerEventData(this) { pointerId = id, position = position };
				m_pointers[id] = data;
			}
			data.delta = fresh ? Vector2.zero : position - data.position;
			data.position = position;
			List<RaycastResult> results = new List<RaycastResult>();
			RaycastAll(data, results);
			data.pointerCurrentRaycast = results.Count > 0 ? results[0] : new RaycastResult();
			return data;
		}

		void ProcessPress(PointerEventData data, bool pressed, bool released, bool touch)
		{
			GameObject over = data.pointerCurrentRaycast.gameObject;
			if (pressed)
			{
				data.eligibleForClick = true;
				data.delta = Vector2.zero;
				data.dragging = false;
				data.useDragThreshold = true;
				data.pressPosition = data.position;
				data.pointerPressRaycast = data.pointerCurrentRaycast;
				if (ExecuteEvents.GetEventHandler<ISelectHandler>(over) != m_selected)
					SetSelectedGameObject(null, data);
				if (touch)
					EnterAndExit(data, over);
				GameObject pressedGo = ExecuteEvents.ExecuteHierarchy(over, data, ExecuteEvents.pointerDownHandler);
				if (pressedGo == null)
					pressedGo = ExecuteEvents.GetEventHandler<IPointerClickHandler>(over);
				data.pointerPress = pressedGo;
				data.rawPointerPress = over;
				data.pointerDrag = ExecuteEvents.GetEventHandler<IDragHandler>(over);
				if (data.pointerDrag != null)
					ExecuteEvents.Execute(data.pointerDrag, data, ExecuteEvents.initializePotentialDrag);
			}
			if (released)
			{
				ExecuteEvents.Execute(data.pointerPress, data, ExecuteEvents.pointerUpHandler);
				GameObject clickHandler = ExecuteEvents.GetEventHandler<IPointerClickHandler>(over);
				if (data.pointerPress != null && data.pointerPress == clickHandler && data.eligibleForClick)
					ExecuteEvents.Execute(data.pointerPress, data, ExecuteEvents.pointerClickHandler);
				else if (data.pointerDrag != null && data.dragging)
					ExecuteEvents.ExecuteHierarchy(over, data, ExecuteEvents.dropHandler);
				data.eligibleForClick = false;
				data.pointerPress = null;
				data.rawPointerPress = null;
				if (data.pointerDrag != null && data.dragging)
					ExecuteEvents.Execute(data.pointerDrag, data, ExecuteEvents.endDragHandler);
				data.dragging = false;
				data.pointerDrag = null;
				// A finger lifted leaves what it was over; the mouse stays over it.
				if (touch)
					EnterAndExit(data, null);
			}
		}

		void ProcessMove(PointerEventData data)
		{
			EnterAndExit(data, data.pointerCurrentRaycast.gameObject);
		}

		void ProcessDrag(PointerEventData data)
		{
			if (data.pointerDrag == null || !data.IsPointerMoving())
				return;
			if (!data.dragging && (!data.useDragThreshold || (data.pressPosition - data.position).sqrMagnitude >= pixelDragThreshold * pixelDragThreshold))
			{
				ExecuteEvents.Execute(data.pointerDrag, data, ExecuteEvents.beginDragHandler);
				data.dragging = true;
			}
			if (!data.dragging)
				return;
			// Once a drag starts, the press no longer leads to a click.
			if (data.pointerPress != data.pointerDrag)
			{
				ExecuteEvents.Execute(data.pointerPress, data, ExecuteEvents.pointerUpHandler);
				data.eligibleForClick = false;
				data.pointerPress = null;
				data.rawPointerPress = null;
			}
			ExecuteEvents.Execute(data.pointerDrag, data, ExecuteEvents.dragHandler);
		}

		/// <summary>Exit to the old target and its parents up to the one shared with the new, then enter down to the new.</summary>
		static void EnterAndExit(PointerEventData data, GameObject target)
		{
			GameObject old = data.pointerEnter;
			if (old == target)
				return;
			Transform common = null;
			for (Transform a = old != null ? old.transform : null; a != null && common == null; a = a.parent)
				for (Transform b = target != null ? target.transform : null; b != null; b = b.parent)
					if (a == b)
					{
						common = a;
						break;
					}
			for (Transform t = old != null ? old.transform : null; t != null && t != common; t = t.parent)
				ExecuteEvents.Execute(t.gameObject, data, ExecuteEvents.pointerExitHandler);
			data.pointerEnter = target;
			for (Transform t = target != null ? target.transform : null; t != null && t != common; t = t.parent)
				ExecuteEvents.Execute(t.gameObject, data, ExecuteEvents.pointerEnterHandler);
		}
	}
}
