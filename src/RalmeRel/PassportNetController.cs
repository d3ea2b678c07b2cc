using System;
using System.Collections.Generic;
using Google.MiniJSON;
using RalmeRel.Utils;

namespace RalmeRel
{
	/// <summary>The passport's requests: a signed query to one of BaseRequestUrl's URLs, its answer parsed.</summary>
	public class PassportNetController
	{
		static readonly PassportNetController s_Instance = new PassportNetController();

		public static PassportNetController GetInstance()
		{
			return s_Instance;
		}

		/// <summary>
		/// answer gets the server's reply (code, msg, data) and its text; a request that doesn't reach
		/// the server goes to UIManager's network error.
		/// </summary>
		public void Request(int urlSign, string query, Action<Dictionary<string, object>, string> answer)
		{
			string url = HttpUntil.Instance.GetUrlString(BaseRequestUrl.GetURL(urlSign), query);
			UIManager.view.Host.StartCoroutine(HttpClient.GetUrl(url, delegate(object msg)
			{
				string text = (string)msg;
				answer(Json.Deserialize(text) as Dictionary<string, object> ?? new Dictionary<string, object> { { "code", -1 }, { "msg", text } }, text);
			}));
		}

		public static int Code(Dictionary<string, object> reply)
		{
			return Convert.ToInt32(reply["code"]);
		}

		public static string Msg(Dictionary<string, object> reply)
		{
			return reply["msg"] as string;
		}

		/// <summary>The reply's data as an account.</summary>
		public static BrariRixAccountData Account(Dictionary<string, object> reply)
		{
			return BrariRixAccountData.Deserialize(Json.Serialize(reply["data"]));
		}

		public void GetQRCodeOrderStatus(string qrCode, MsgProcess.MsgCallBack success, MsgProcess.MsgCallBack fail)
		{
			string url = BaseRequestUrl.GetURL(BaseRequestUrl.URL_CREATE_QR_CODE) + "/status?qrCode=" + StringUtil.urlStrEncode(qrCode);
			UIManager.view.Host.StartCoroutine(HttpClient.GetUrl(url, success, fail));
		}
	}
}
