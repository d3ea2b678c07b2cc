// Stand-in for the Unity engine (headless): UnityEngine.UI.Text, a string; nothing is laid out or drawn.
namespace UnityEngine.UI
{
	public class Text : MaskableGraphic
	{
		string m_text = "";

		public virtual string text
		{
			get { return m_text; }
			set { m_text = value ?? ""; }
		}
	}
}
