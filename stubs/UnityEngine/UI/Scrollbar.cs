// Stand-in for the Unity engine (headless): UnityEngine.UI.Scrollbar, whose onValueChanged the code listens to; nothing here moves one.
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Scrollbar : Selectable
	{
		public class ScrollEvent : UnityEvent<float>
		{
		}

		public ScrollEvent onValueChanged { get; set; } = new ScrollEvent();
	}
}
