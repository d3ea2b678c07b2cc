// Stand-in for the old C# port of ZXing that the login window calls (QRCodeWriter.encode giving a ByteMatrix), over the package ZXing.Net.
using System.Collections;
using System.Collections.Generic;

namespace ZALRARIX
{
	public class QRCodeWriter
	{
		/// <summary>The code of the contents scaled into width x height, with ZXing.Net's default quiet zone.</summary>
		public ByteMatrix encode(string contents, BarcodeFormat format, int width, int height, Hashtable hints)
		{
			IDictionary<ZXing.EncodeHintType, object> zxingHints = new Dictionary<ZXing.EncodeHintType, object>();
			if (hints != null)
				foreach (DictionaryEntry hint in hints)
					zxingHints[(ZXing.EncodeHintType)hint.Key] = hint.Value;
			return new ByteMatrix(new ZXing.QrCode.QRCodeWriter().encode(contents, (ZXing.BarcodeFormat)System.Enum.Parse(typeof(ZXing.BarcodeFormat), format.ToString()), width, height, zxingHints));
		}
	}
}
