/*
 * Builds a pool by joining the chosen character sets and the custom text, then picks each
 * character from it with one shared System.Random.
 */
using System;
using System.Text;

namespace RalmeRel
{
	/// <summary>Random strings from the chosen character sets (digits, lower, upper, special, and custom ones).</summary>
	public class RandomString
	{
		static readonly RandomString s_Inst = new RandomString();

		readonly Random m_Random = new Random();

		public static RandomString GetInst()
		{
			return s_Inst;
		}

		public string RandomGet(bool useNum, bool useLow, bool useUpp, bool useSpe, string custom, int length)
		{
			// A character that appears in two sources is in the pool twice, so it is picked more
			// often. With an empty pool, a length of 0 still gives "" but any longer length throws
			// IndexOutOfRangeException.
			string chars = (useNum ? "0123456789" : "") + (useLow ? "abcdefghijklmnopqrstuvwxyz" : "") + (useUpp ? "ABCDEFGHIJKLMNOPQRSTUVWXYZ" : "") + (useSpe ? "!#$%&*+-=?@^_" : "") + (custom ?? "");
			StringBuilder sb = new StringBuilder(length);
			for (int i = 0; i < length; i++)
				sb.Append(chars[m_Random.Next(chars.Length)]);
			return sb.ToString();
		}
	}
}
