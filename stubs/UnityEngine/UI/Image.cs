// Stand-in for the Unity engine (headless): UnityEngine.UI.Image, a UI picture: its sprite and material.
namespace UnityEngine.UI
{
	public class Image : MaskableGraphic
	{
		public Sprite sprite { get; set; }

		public Material material { get; set; }

		public float fillAmount { get; set; } = 1f;
	}
}
