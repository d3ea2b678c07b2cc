/*
 * Collects request parameters in a key-sorted dictionary and renders them as an &-prefixed,
 * URL-encoded query fragment for HttpUntil to sign and append.
 */
using System.Collections.Generic;
using RalmeRel.Utils;

namespace RalmeRel
{
	public class RequestParams
	{
		public void AddParam(string key, string value)
		{
			// Null or blank values become ""; adding a key twice throws, because
			// SortedDictionary.Add rejects duplicates.
			if (string.IsNullOrWhiteSpace(key) || string.IsNullOrWhiteSpace(value))
			{
				value = "";
				this.requestParams.Add(key, value);
			}
			else
			{
				this.requestParams.Add(key, value);
			}
		}

		/// <summary>
		/// Example: keys b="2" and a="1" give "&amp;a=1&amp;b=2", with each value passed through
		/// urlStrEncode; an empty set gives "".
		/// </summary>
		public string GetString()
		{
			string text = "";
			List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>(this.requestParams);
			for (int i = 0; i < list.Count; i++)
			{
				text = string.Concat(new string[]
				{
					text,
					"&",
					list[i].Key,
					"=",
					StringUtil.urlStrEncode(list[i].Value.ToString())
				});
			}
			return text;
		}

		public string GetRequestGetBody()
		{
			return "";
		}

		public string GetRequestPostBody()
		{
			return "";
		}

		public SortedDictionary<string, string> requestParams = new SortedDictionary<string, string>();
	}
}
