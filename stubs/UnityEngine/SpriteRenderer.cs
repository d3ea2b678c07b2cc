// Stand-in for the Unity engine (headless): SpriteRenderer, a Renderer that draws a Sprite; headless, it draws nothing.
namespace UnityEngine
{
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }

		public Color color { get; set; } = Color.white;

		public int sortingOrder { get; set; }

		public string sortingLayerName { get; set; } = "Default";

		public bool flipX { get; set; }
	}
}
