// Stand-in for the Unity binding of ZXing (the package ZXing.Net has no Unity side): QRCodeWriter.Write as the game calls it.
using System.Collections.Generic;
using ZXing.Common;

namespace ZXing.QrCode
{
	public static class QRCodeWriterExtensions
	{
		public static BitMatrix Write(this QRCodeWriter writer, string content, int width, int height)
		{
			return writer.encode(content, BarcodeFormat.QR_CODE, width, height);
		}

		public static BitMatrix Write(this QRCodeWriter writer, string content, EncodingOptions options)
		{
			return writer.encode(content, BarcodeFormat.QR_CODE, options.Width, options.Height, options.Hints);
		}
	}
}
