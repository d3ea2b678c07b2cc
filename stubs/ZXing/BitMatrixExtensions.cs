// Stand-in for the Unity binding of ZXing: a code's modules drawn into a Texture2D, set modules in the fore colour.
using UnityEngine;
using ZXing.Common;

namespace ZXing
{
	public static class BitMatrixExtensions
	{
		public static Texture2D ToTexture2D(this BitMatrix matrix)
		{
			return matrix.ToTexture2D(Color.black, Color.white);
		}

		public static Texture2D ToTexture2D(this BitMatrix matrix, Color32 foreground, Color background)
		{
			Texture2D texture = new Texture2D(matrix.Width, matrix.Height);
			// The matrix's rows run from the top, the texture's from the bottom.
			for (int y = 0; y < matrix.Height; y++)
				for (int x = 0; x < matrix.Width; x++)
					texture.SetPixel(x, matrix.Height - 1 - y, matrix[x, y] ? (Color)foreground : background);
			texture.Apply();
			return texture;
		}
	}
}
