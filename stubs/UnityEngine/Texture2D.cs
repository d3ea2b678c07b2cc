// Stand-in for Unity's Texture2D (headless): its size and the pixels set on it; nothing is drawn.
namespace UnityEngine
{
	public class Texture2D : Object
	{
		Color32[] m_pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			m_pixels = new Color32[width * height];
		}

		public int width { get; }

		public int height { get; }

		public void SetPixels32(Color32[] colors)
		{
			m_pixels = (Color32[])colors.Clone();
		}

		public Color32[] GetPixels32()
		{
			return (Color32[])m_pixels.Clone();
		}

		public void Apply()
		{
		}
	}
}
