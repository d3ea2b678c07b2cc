// Stand-in for the Unity engine (headless): UnityEngine.UI.Scrollbar, a value from 0 to 1 that tells its listeners when it changes.
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Scrollbar : Selectable
	{
		public class ScrollEvent : UnityEvent<float>
		{
		}

		float m_value;

		public ScrollEvent onValueChanged { get; set; } = new ScrollEvent();

		public float value
		{
			get { return m_value; }
			set
			{
				value = Mathf.Clamp01(value);
				if (m_value == value)
					return;
				m_value = value;
				onValueChanged.Invoke(value);
			}
		}
	}
}
