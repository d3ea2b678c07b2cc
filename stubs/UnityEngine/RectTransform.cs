// Stand-in for the Unity engine (headless): RectTransform, the transform of a UI element, with its size and anchored position.
namespace UnityEngine
{
	public class RectTransform : Transform
	{
		internal RectTransform()
		{
		}

		public Vector2 sizeDelta { get; set; }

		public Vector2 anchoredPosition { get; set; }

		/// <summary>The element's rectangle around its pivot, taken at the centre.</summary>
		public Rect rect
		{
			get { return new Rect(-sizeDelta.x / 2f, -sizeDelta.y / 2f, sizeDelta.x, sizeDelta.y); }
		}
	}
}
