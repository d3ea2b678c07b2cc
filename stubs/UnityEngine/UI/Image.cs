// Stand-in for the Unity engine (headless): UnityEngine.UI.Image, a UI picture; nothing is drawn.
namespace UnityEngine.UI
{
	public class Image : MaskableGraphic
	{
		public float fillAmount { get; set; } = 1f;
	}
}
