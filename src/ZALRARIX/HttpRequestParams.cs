/*
 * Collects request parameters in a key-sorted dictionary and serializes them with LitJson as the
 * JSON request body. Also provides HMAC-SHA1 signing, whose digest is written out as uppercase
 * hex.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace ZALRARIX
{
	public partial class HttpRequestParams
	{

		/// <summary>
		/// BytesToHex reaches only the first 16 entries, because each index is a 4-bit nibble from
		/// 0 to 15.
		/// </summary>
		private static char[] digits = new char[]
		{
			'0','1','2','3','4','5','6','7','8','9',
			'A','B','C','D','E','F','G','H','I','J',
			'K','L','M','N','O','P','Q','R','S','T',
			'U','V','W','X','Y','Z'
		};

		public SortedDictionary<string, string> SignParams;

		public void AddParam (string key, string value)
		{
			if (SignParams == null) {
				SignParams = new SortedDictionary<string, string> ();
			}
			// SortedDictionary.Add throws on a duplicate key, so a parameter cannot be added
			// twice, including the ones set by AddCommonParam.
			SignParams.Add (key, value);
		}

		/// <summary>
		/// POST请求复合http请求
		/// </summary>
		/// <returns>The string.</returns>
		public string GetString ()
		{
			return GetRequestBody ();
		}
		public string GetRequestBody()
		{
			return LitJson.JsonMapper.ToJson (SignParams);
		}
		public void AddCommonParam ()
		{		
			AddParam ("timestamp", XGTool.GetTimeSpanStrS ());
			AddParam ("unity_version", SYVORO.finalUnityVersion);
		}
	
		public static string HmacSha1Sign (string text, string key)
		{
			//HMACSHA1是使用sha1作为哈希算法的hmac实现.在这里要注意的两点是
			//1.采用HMAC方式计算签名,key为service sceret
			//2.value为经过我们进行URL编码的字符串UTF-8格式的原始bytes
			//这里进行签名所使用的原始输入(input)是我们把value经过UTF-8编码后的bytes.
			HMACSHA1 hash = new HMACSHA1 (Encoding.UTF8.GetBytes (key));
			byte[] hashBytes = hash.ComputeHash (Encoding.UTF8.GetBytes (url_encode (text)));
			return BytesToHex (hashBytes, hashBytes.Length);
		}

		//将Byte数组转换成16进制字符串
		public static string BytesToHex (byte[] bytes, int size = 0, int offet = 0)
		{
			StringBuilder hex = new StringBuilder ();
			//把Hash字符串转换成大写
			if (size == 0 && bytes.Length > 0) {
				size = bytes.Length - offet;
			}
			// With size left at 0, the rest of the array from offet is converted. For example, the
			// byte 0xAB gives "AB", and an empty array gives an empty string.
			for (int current = offet; current < offet + size; current++) {
				int b = bytes [current] & 0x0ff;
				hex.Append (digits [b >> 4]);
				hex.Append (digits [b & 0x0f]);
			}
			return hex.ToString ();
		}
	}
}
