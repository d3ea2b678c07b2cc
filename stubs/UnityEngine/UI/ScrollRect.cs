// Stand-in for the Unity engine (headless): UnityEngine.UI.ScrollRect, which moves its content with a drag, on the axes it allows (no bounds, elasticity or inertia).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class ScrollRect : UIBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
	{
		Vector2 m_pointerStart;
		Vector2 m_contentStart;
		bool m_dragging;

		public RectTransform content { get; set; }

		public bool horizontal { get; set; } = true;

		public bool vertical { get; set; } = true;

		public RectTransform viewport { get; set; }

		RectTransform ViewRect
		{
			get { return viewport != null ? viewport : (RectTransform)transform; }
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
