// Stand-in for the Unity engine (headless): RectTransform, the transform of a UI element, with its anchors, size and anchored position.
namespace UnityEngine
{
	public class RectTransform : Transform
	{
		internal RectTransform()
		{
		}

		public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);

		public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);

		public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);

		public Vector3 anchoredPosition3D { get; set; }

		public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);

		public Vector2 anchoredPosition { get; set; }

		/// <summary>The element's rectangle around its pivot, taken at the centre.</summary>
		public Rect rect
		{
			get { return new Rect(-sizeDelta.x / 2f, -sizeDelta.y / 2f, sizeDelta.x, sizeDelta.y); }
		}
	}
}
