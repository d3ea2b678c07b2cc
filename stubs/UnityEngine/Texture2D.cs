// Stand-in for the Unity engine (headless): Texture2D, its size and the pixels set on it; LoadImage reads a PNG's or JPEG's size from its header, no pixels are decoded; nothing is drawn.
namespace UnityEngine
{
	public class Texture2D : Texture
	{
		Color32[] m_pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			m_pixels = new Color32[width * height];
		}

		/// <summary>(x, y) from the bottom left, as in the engine.</summary>
		public void SetPixel(int x, int y, Color color)
		{
			m_pixels[y * width + x] = color;
		}

		public Color GetPixel(int x, int y)
		{
			return m_pixels[y * width + x];
		}

		public void Apply()
		{
		}

		/// <summary>False, and the size kept, for data that is neither PNG nor JPEG.</summary>
		public bool LoadImage(byte[] data)
		{
			if (data == null)
				return false;
			// PNG: the signature, then the IHDR chunk with width and height big-endian.
			if (data.Length >= 24 && data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
			{
				width = BigEndian(data, 16, 4);
				height = BigEndian(data, 20, 4);
				m_pixels = new Color32[width * height];
				return true;
			}
			// JPEG: the frame header (SOF0..SOF15 but DHT, JPG and DAC) holds height then width.
			if (data.Length >= 4 && data[0] == 0xFF && data[1] == 0xD8)
			{
				int i = 2;
				while (i + 9 < data.Length && data[i] == 0xFF)
				{
					int marker = data[i + 1];
					if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
					{
						height = BigEndian(data, i + 5, 2);
						width = BigEndian(data, i + 7, 2);
						m_pixels = new Color32[width * height];
						return true;
					}
					i += 2 + BigEndian(data, i + 2, 2);
				}
			}
			return false;
		}

		static int BigEndian(byte[] data, int offset, int count)
		{
			int value = 0;
			for (int i = 0; i < count; i++)
				value = (value << 8) | data[offset + i];
			return value;
		}
	}
}
