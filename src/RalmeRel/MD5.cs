using System.Text;

namespace RalmeRel
{
	public static class MD5
	{
		/// <summary>The MD5 of the text's bytes in the given encoding, lower-case hex.</summary>
		public static string md5(string text, Encoding encoding)
		{
			using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
				return System.Convert.ToHexString(md5.ComputeHash(encoding.GetBytes(text))).ToLowerInvariant();
		}
	}
}
