// Stand-in for the Unity engine (headless): RectTransform, a UI element's anchors and size; nothing is laid out.
namespace UnityEngine
{
	public sealed class RectTransform : Transform
	{
		public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);

		public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);

		public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);

		public Vector3 anchoredPosition3D { get; set; }

		public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);
	}
}
