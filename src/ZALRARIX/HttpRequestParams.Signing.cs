using System.Collections.Generic;

namespace ZALRARIX
{
	public partial class HttpRequestParams
	{
		public static string url_encode (string str)
		{
			return UrlEncodeUtils.UrlEncode (str);
		}

		/// <summary>
		/// The signed text: the sorted parameters as key=value joined by '&amp;'.
		/// </summary>
		public string GetSignText ()
		{
			List<string> pairs = new List<string> ();
			foreach (KeyValuePair<string, string> kv in SignParams) {
				pairs.Add (kv.Key + "=" + kv.Value);
			}
			return string.Join ("&", pairs);
		}

		/// <summary>
		/// Adds the timestamp and the other common parameters, then the HMAC-SHA1 sign of them all
		/// under the app key.
		/// </summary>
		public void Sign (string appKey)
		{
			AddCommonParam ();
			AddParam ("sign", HmacSha1Sign (GetSignText (), appKey));
		}
	}
}
