// Stand-in for the Unity engine (headless): UnityEngine.UI.Text, a UI label; nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : MaskableGraphic
	{
		public virtual string text { get; set; } = "";
	}
}
