// Stand-in for the Unity engine (headless): UnityEngine.UI.Slider, a value between its bounds, set by code or by pressing and dragging along its rectangle (left to right).
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Slider : Selectable, IPointerDownHandler, IDragHandler, IInitializePotentialDragHandler
	{
		public class SliderEvent : UnityEvent<float>
		{
		}

		float m_value;

		public SliderEvent onValueChanged { get; set; } = new SliderEvent();

		public float minValue { get; set; }

		public float maxValue { get; set; } = 1f;

		public bool wholeNumbers { get; set; }

		public float value
		{
			get { return m_value; }
			set
			{
				float v = Mathf.Clamp(value, minValue, maxValue);
				if (wholeNumbers)
					v = Mathf.Round(v);
				if (v == m_value)
					return;
				m_value = v;
				onValueChanged.Invoke(v);
			}
		}

		void UpdateDrag(PointerEventData eventData)
		{
			RectTransform rt = (RectTransform)transform;
			if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(rt, eventData.position, eventData.pressEventCamera, out Vector2 local) || rt.rect.width <= 0f)
				return;
			value = minValue + Mathf.Clamp01((local.x - rt.rect.xMin) / rt.rect.width) * (maxValue - minValue);
		}

		public virtual void OnPointerDown(PointerEventData eventData)
		{
			// Any pointer button drives the slider here, whereas Unity's slider reacts only to the
			// left button.
			if (IsActive() && IsInteractable())
				UpdateDrag(eventData);
		}

		public virtual void OnDrag(PointerEventData eventData)
		{
			if (IsActive() && IsInteractable())
				UpdateDrag(eventData);
		}

		public virtual void OnInitializePotentialDrag(PointerEventData eventData)
		{
			eventData.useDragThreshold = false;
		}
	}
}
