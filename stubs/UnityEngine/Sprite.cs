// Stand-in for the Unity engine (headless): Sprite; a missing picture loads as a blank one.
namespace UnityEngine
{
	public class Sprite : Object
	{
		/// <summary>The picture's extent in world units; a blank picture has none.</summary>
		public Bounds bounds { get; }
		public Vector4 border { get; set; }

		public Vector2 pivot { get; set; }

		public Rect textureRect { get; set; }
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return Create(texture, rect, pivot, 100f);
		}

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
		{
			return new Sprite { texture = texture, rect = rect, textureRect = rect, pivot = pivot };
		}
	}
}
