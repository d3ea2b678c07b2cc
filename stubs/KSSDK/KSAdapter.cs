// Stand-in for the desktop KS SDK's adapter, called by name: activation codes (always refused by the server), order status and config, over the maker's server.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using Google.MiniJSON;

namespace RalmeRel
{
	public class KSAdapter
	{
		public static readonly KSAdapter Instance = new KSAdapter();

		static readonly System.Net.Http.HttpClient s_Client = new System.Net.Http.HttpClient();
		readonly Dictionary<string, string> m_config = new Dictionary<string, string>();

		/// <summary>A GET or POST to the server, answered on the main thread (null reply on a network error).</summary>
		internal static void Get(string url, Action<Dictionary<string, object>> answer)
		{
			Send(s_Client.GetAsync(url), answer);
		}

		internal static void Post(string url, Dictionary<string, object> body, Action<Dictionary<string, object>> answer)
		{
			Send(s_Client.PostAsync(url, new StringContent(Json.Serialize(body), Encoding.UTF8, "application/json")), answer);
		}

		static void Send(System.Threading.Tasks.Task<HttpResponseMessage> request, Action<Dictionary<string, object>> answer)
		{
			request.ContinueWith(task =>
			{
				Dictionary<string, object> reply = null;
				try
				{
					reply = Json.Deserialize(task.Result.Content.ReadAsStringAsync().Result) as Dictionary<string, object>;
				}
				catch (Exception)
				{
				}
				GPMSDK.MainThread.runOnMainThread(() => answer(reply));
			});
		}

		static int Code(Dictionary<string, object> reply)
		{
			return reply == null ? -1 : Convert.ToInt32(reply["code"]);
		}

		public void SetConfig(string key, string value)
		{
			m_config[key] = value;
		}

		public string GetConfig(string key)
		{
			string value;
			return m_config.TryGetValue(key, out value) ? value : null;
		}

		public void VerifyActiveCode(string activeCode, string uid, string authInfo, OnVerifyActiveCodeSuccess success, OnVerifyActiveCodeFail fail)
		{
			Post(ZALRARIX.ServiceApi.Instance.GetVerifyActiivationCodeUrl(), new Dictionary<string, object> { { "uid", uid }, { "authInfo", authInfo }, { "activationCode", activeCode } }, reply =>
			{
				if (Code(reply) == 0)
					success();
				else
					fail(reply == null ? "net error" : reply["msg"] as string);
			});
		}

		public void SearchXGOrderStatus(string xgTradeNo, PayWindow.SearchOrderStatusCallback success, PayWindow.SearchOrderStatusCallback fail)
		{
			Get(ZALRARIX.ServiceApi.Instance.SearchOrderStatusUrl() + "?tradeNo=" + Uri.EscapeDataString(xgTradeNo ?? ""), reply =>
			{
				if (Code(reply) == 0)
					success(Json.Serialize(reply["data"]));
				else
					fail(reply == null ? "net error" : reply["msg"]);
			});
		}

		public void LoginAccordingToGameConfig()
		{
			KSWrapper.StartLoginFromCache();
		}
	}
}
