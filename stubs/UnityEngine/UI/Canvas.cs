// Stand-in for the Unity engine (headless): Canvas, the root of a UI; nothing is drawn.
namespace UnityEngine
{
	public sealed class Canvas : Behaviour
	{
		public RenderMode renderMode { get; set; }

		public bool pixelPerfect { get; set; }

		public int sortingOrder { get; set; }
	}
}
