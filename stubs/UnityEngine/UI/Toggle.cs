// Stand-in for the Unity engine (headless): UnityEngine.UI.Toggle, on or off, flipped by a click; in a group, turning one on turns the others off.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Toggle : Selectable, IPointerClickHandler
	{
		public class ToggleEvent : UnityEvent<bool>
		{
		}

		bool m_isOn;
		ToggleGroup m_group;

		public ToggleEvent onValueChanged { get; set; } = new ToggleEvent();

		/// <summary>A copy keeps none of the listeners added at run time, as in the engine.</summary>
		internal override void OnCloned()
		{
			base.OnCloned();
			onValueChanged = new ToggleEvent();
		}

		/// <summary>A toggle whose group was set as it was serialized joins it when enabled, as in the engine.</summary>
		protected override void OnEnable()
		{
			base.OnEnable();
			if (m_group != null && !m_group.m_toggles.Contains(this))
				m_group.m_toggles.Add(this);
		}

		public ToggleGroup group
		{
			get { return m_group; }
			set
			{
				m_group?.m_toggles.Remove(this);
				m_group = value;
				m_group?.m_toggles.Add(this);
				if (m_isOn)
					m_group?.NotifyToggleOn(this);
			}
		}

		public bool isOn
		{
			get { return m_isOn; }
			set { Set(value, true); }
		}

		public void SetIsOnWithoutNotify(bool value)
		{
			Set(value, false);
		}

		void Set(bool value, bool notify)
		{
			if (m_isOn == value)
				return;
			m_isOn = value;
			if (value)
				m_group?.NotifyToggleOn(this, notify);
			if (notify)
				onValueChanged.Invoke(value);
		}

		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (!IsActive() || !IsInteractable())
				return;
			// A group that must keep one on does not let a click turn its toggle off.
			if (m_isOn && m_group != null && !m_group.allowSwitchOff)
				return;
			isOn = !isOn;
		}
	}
}
