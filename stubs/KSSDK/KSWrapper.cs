// Stand-in for the desktop KS SDK's entry (sign-in service): init, login with a stand-in account, logout; results go to the IKSCallback given at init.
using System;
using System.Collections.Generic;

namespace RalmeRel
{
	public static class KSWrapper
	{
		internal static IKSCallback s_callback;
		internal static string s_appId;

		public static void Init(string appId, string appKey, byte env, bool autoLogin, IKSCallback callback)
		{
			s_callback = callback;
			s_appId = appId;
			PassportSDK.Init(appId, callback);
			if (string.IsNullOrEmpty(appId) || string.IsNullOrEmpty(appKey))
				callback.OnInitFail(1, "no app id or key");
			else
				callback.OnInitSuccess();
		}

		public static void OpenConsoleLog(bool open)
		{
		}

		/// <summary>There is no cached session in the stand-in: the login answers its stand-in account.</summary>
		public static void StartLoginFromCache()
		{
			s_callback.OnLoginSuccess("ks_" + s_appId + "_10001", Guid.NewGuid().ToString("N"), false);
		}

		public static void Logout()
		{
			s_callback.OnLogoutFinish();
		}

		/// <summary>The passport window is not drawn.</summary>
		public static void OpenPassport()
		{
		}

		public static string Version()
		{
			return "stand-in";
		}

		/// <summary>A session is a QR login code: valid once the server has it confirmed.</summary>
		public static void VerifySession(string session, Action<object> success, Action<object> fail)
		{
			KSAdapter.Get(ZALRARIX.ServiceApi.Instance.FetchQrCodeLoginStatusUrl() + "?qrCode=" + Uri.EscapeDataString(session ?? ""), reply =>
			{
				Dictionary<string, object> data = reply == null ? null : reply["data"] as Dictionary<string, object>;
				if (data != null && (data["status"] as string) == "confirmed")
					success(data);
				else
					fail(reply == null ? "net error" : reply["msg"]);
			});
		}
	}
}
