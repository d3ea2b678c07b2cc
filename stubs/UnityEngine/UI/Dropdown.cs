// Stand-in for the Unity engine (headless): Dropdown, a list of options with the chosen one's index; nothing is drawn.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Dropdown : Selectable
	{
		public class OptionData
		{
			public string text;

			public OptionData(string text)
			{
				this.text = text;
			}
		}

		public class DropdownEvent : UnityEvent<int>
		{
		}

		int m_value;

		public List<OptionData> options { get; set; } = new List<OptionData>();

		public DropdownEvent onValueChanged { get; set; } = new DropdownEvent();

		public int value
		{
			get { return m_value; }
			set
			{
				if (value == m_value)
					return;
				m_value = value;
				onValueChanged.Invoke(value);
			}
		}

		public void ClearOptions()
		{
			options.Clear();
			m_value = 0;
		}

		public void AddOptions(List<string> texts)
		{
			foreach (string text in texts)
				options.Add(new OptionData(text));
		}
	}
}
