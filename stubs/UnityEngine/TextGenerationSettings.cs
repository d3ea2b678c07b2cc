// Stand-in for the Unity engine (headless): TextGenerationSettings, what a TextGenerator lays a text out with.
namespace UnityEngine
{
	public struct TextGenerationSettings
	{
		public int fontSize;
		public Vector2 generationExtents;
		public HorizontalWrapMode horizontalOverflow;
		public VerticalWrapMode verticalOverflow;
	}
}
