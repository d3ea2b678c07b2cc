// Stand-in for the Unity engine (headless): InputField, a text field whose text a try or a test sets; a change fires onValueChanged.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class InputField : Selectable
	{
		public enum ContentType
		{
			Standard,
			Password = 7,
		}

		public class OnChangeEvent : UnityEvent<string>
		{
		}

		public class SubmitEvent : UnityEvent<string>
		{
		}

		string m_text = "";

		public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();

		public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();

		public ContentType contentType { get; set; }

		public string text
		{
			get { return m_text; }
			set
			{
				value = value ?? "";
				if (value == m_text)
					return;
				m_text = value;
				onValueChanged.Invoke(value);
			}
		}

		/// <summary>The field takes the focus: it becomes the EventSystem's selected object.</summary>
		public void ActivateInputField()
		{
			if (EventSystem.current != null)
				EventSystem.current.SetSelectedGameObject(gameObject, null);
		}
	}
}
