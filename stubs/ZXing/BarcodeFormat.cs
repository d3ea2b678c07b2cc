// Stand-in for the old C# port of ZXing: the barcode formats the game encodes, by the names of ZXing.Net's.
namespace ZALRARIX
{
	public enum BarcodeFormat
	{
		QR_CODE
	}
}
