// Stand-in for the Unity engine (headless): UnityEngine.UI.ScrollRect, which moves its content with a drag, on the axes it allows (no bounds, elasticity or inertia), and tells where the content is in the view.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class ScrollRect : UIBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
	{
		Vector2 m_pointerStart;
		Vector2 m_contentStart;
		bool m_dragging;
		Rect m_prevContentBounds;
		Rect m_prevViewRect;
		bool m_prevKnown;

		public class ScrollRectEvent : UnityEvent<Vector2>
		{
		}

		public ScrollRectEvent onValueChanged { get; set; } = new ScrollRectEvent();

		public RectTransform content { get; set; }

		public bool horizontal { get; set; } = true;

		public bool vertical { get; set; } = true;

		public RectTransform viewport { get; set; }

		RectTransform ViewRect
		{
			get { return viewport != null ? viewport : (RectTransform)transform; }
		}

		/// <summary>Per axis, 0 when the content's bottom (left) edge is at the view's, 1 when its top (right) edge is.</summary>
		public Vector2 normalizedPosition
		{
			get { return new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition); }
			set { SetNormalizedPosition(value.x, 0); SetNormalizedPosition(value.y, 1); }
		}

		public float horizontalNormalizedPosition
		{
			get { return GetNormalizedPosition(0); }
			set { SetNormalizedPosition(value, 0); }
		}

		public float verticalNormalizedPosition
		{
			get { return GetNormalizedPosition(1); }
			set { SetNormalizedPosition(value, 1); }
		}

		/// <summary>The content's rectangle in the view's space.</summary>
		Rect ContentBounds()
		{
			if (content == null)
				return Rect.zero;
			Vector3[] corners = new Vector3[4];
			content.GetWorldCorners(corners);
			Vector3 min = ViewRect.InverseTransformPoint(corners[0]);
			Vector3 max = ViewRect.InverseTransformPoint(corners[2]);
			return new Rect(min.x, min.y, max.x - min.x, max.y - min.y);
		}

		float GetNormalizedPosition(int axis)
		{
			Rect bounds = ContentBounds();
			Rect view = ViewRect.rect;
			float hidden = bounds.size[axis] - view.size[axis];
			if (hidden <= 0f)
				return view.position[axis] > bounds.position[axis] ? 1f : 0f;
			return (view.position[axis] - bounds.position[axis]) / hidden;
		}

		void SetNormalizedPosition(float value, int axis)
		{
			if (content == null)
				return;
			Rect bounds = ContentBounds();
			Rect view = ViewRect.rect;
			float hidden = bounds.size[axis] - view.size[axis];
			float delta = view.position[axis] - value * hidden - bounds.position[axis];
			Vector2 position = content.anchoredPosition;
			position[axis] += delta;
			content.anchoredPosition = position;
		}

		/// <summary>As the engine does after the frame's updates: tells the listeners when the content or the view moved or changed size.</summary>
		protected virtual void LateUpdate()
		{
			if (content == null)
				return;
			Rect bounds = ContentBounds();
			Rect view = ViewRect.rect;
			if (m_prevKnown && bounds == m_prevContentBounds && view == m_prevViewRect)
				return;
			m_prevKnown = true;
			m_prevContentBounds = bounds;
			m_prevViewRect = view;
			onValueChanged.Invoke(normalizedPosition);
		}

		public virtual void OnInitializePotentialDrag(PointerEventData eventData)
		{
		}

		public virtual void OnBeginDrag(PointerEventData eventData)
		{
			if (!IsActive() || content == null)
				return;
			m_dragging = RectTransformUtility.ScreenPointToLocalPointInRectangle(ViewRect, eventData.position, eventData.pressEventCamera, out m_pointerStart);
			m_contentStart = content.anchoredPosition;
		}

		public virtual void OnDrag(PointerEventData eventData)
		{
			if (!m_dragging || !IsActive() || content == null)
				return;
			if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(ViewRect, eventData.position, eventData.pressEventCamera, out Vector2 local))
				return;
			Vector2 position = m_contentStart + (local - m_pointerStart);
			content.anchoredPosition = new Vector2(horizontal ? position.x : m_contentStart.x, vertical ? position.y : m_contentStart.y);
		}

		public virtual void OnEndDrag(PointerEventData eventData)
		{
			m_dragging = false;
		}
	}
}
