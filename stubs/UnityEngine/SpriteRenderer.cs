// Stand-in for the Unity engine (headless): SpriteRenderer, a Renderer that draws a Sprite; headless, it draws nothing.
namespace UnityEngine
{
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
	}
}
