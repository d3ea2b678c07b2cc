// Stand-in for the Unity engine (headless): UnityEngine.UI.Button, which calls onClick when clicked while active and interactable.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Button : Selectable, IPointerClickHandler
	{
		public class ButtonClickedEvent : UnityEvent
		{
		}

		public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

		/// <summary>A copy keeps none of the listeners added at run time, as in the engine.</summary>
		internal override void OnCloned()
		{
			base.OnCloned();
			onClick = new ButtonClickedEvent();
		}

		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (IsActive() && IsInteractable())
				onClick.Invoke();
		}
	}
}
