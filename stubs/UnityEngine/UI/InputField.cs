// Stand-in for the Unity engine (headless): UnityEngine.UI.InputField, the text a player types (set by a try or a test).
namespace UnityEngine.UI
{
	public class InputField : Selectable
	{
		string m_text = "";

		public string text
		{
			get { return m_text; }
			set { m_text = value ?? ""; }
		}
	}
}
