// Stand-in for the Unity engine (headless): RectTransform, a Transform with a rectangle placed by anchors in its parent's rectangle.
namespace UnityEngine
{
	public class RectTransform : Transform
	{
		internal RectTransform()
		{
		}

		/// <summary>The rectangle in its own space; nothing lays it out here.</summary>
		public Rect rect { get; set; }
	}
}
