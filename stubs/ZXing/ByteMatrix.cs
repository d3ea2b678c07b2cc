// Stand-in for the old C# port of ZXing: ByteMatrix, read over ZXing.Net's BitMatrix (1 a dark module, 0 a light one).
namespace ZALRARIX
{
	public class ByteMatrix
	{
		readonly ZXing.Common.BitMatrix m_bits;

		public ByteMatrix(ZXing.Common.BitMatrix bits)
		{
			m_bits = bits;
		}

		/// <summary>The value at column x, row y (from the top).</summary>
		public sbyte get_Renamed(int x, int y)
		{
			return (sbyte)(m_bits[x, y] ? 1 : 0);
		}
	}
}
