// Stand-in for the XG SDK's native side: turns each SDK result into the one JSON string a call that UnitySendMessage hands to CallbackWrapper.
using System.Collections.Generic;
using System.Reflection;
using Google.MiniJSON;
using ZALRARIX;

namespace GPMSDK
{
	public class LocalSDKCallback
	{
		static readonly LocalSDKCallback s_instance = new LocalSDKCallback();

		public static LocalSDKCallback GetInstance()
		{
			return s_instance;
		}

		/// <summary>As UnitySendMessage: the receiver's method by name, with one string or none.</summary>
		static void Send(string method, string arg = null)
		{
			CallbackWrapper wrapper = CallbackWrapper.Instance;
			if (wrapper == null)
				return;
			MethodInfo m = typeof(CallbackWrapper).GetMethod(method);
			m.Invoke(wrapper, m.GetParameters().Length == 0 ? new object[0] : new object[] { arg });
		}

		static string Result(int code, string msg, string channelCode)
		{
			return Json.Serialize(new Dictionary<string, object> { { "code", code }, { "msg", msg }, { "channelCode", channelCode } });
		}

		/// <summary>The key is the SDK's order key (app id, app key and game order joined by '_'); the game order is its last part.</summary>
		static string PayResultJson(string key, int code, string msg)
		{
			string gameTradeNo = key == null ? "" : key.Substring(key.LastIndexOf('_') + 1);
			return Json.Serialize(new Dictionary<string, object> { { "code", code }, { "msg", msg }, { "gameTradeNo", gameTradeNo }, { "xgTradeNo", "" }, { "channelCode", ChannelConfigManager.Instance.GetChannelId() }, { "channelMsg", msg } });
		}

		static int Code(string code, int otherwise)
		{
			int value;
			return int.TryParse(code, out value) ? value : otherwise;
		}

		public void OnInitSuccess()
		{
			Send("OnInitSuccess");
		}

		public void OnInitFail(string code)
		{
			Send("OnInitFail", Result(Code(code, ErrorCode.INIT_FAILED), ErrorCode.MSG_INIT_FAILED, ChannelConfigManager.Instance.GetChannelId()));
		}

		/// <summary>The auth info the SDK hands the game: Base64 of the account's JSON.</summary>
		public void OnLoginSuccess(string uid, string token)
		{
			string json = Json.Serialize(new Dictionary<string, object>
			{
				{ "user_id", uid },
				{ "token", token },
				{ "channel_id", ChannelConfigManager.Instance.GetChannelId() },
				{ "expire_time", System.DateTimeOffset.UtcNow.AddDays(7).ToUnixTimeSeconds() },
			});
			Send("OnLoginSuccess", Base64Utils.Instance.Encode(json));
		}

		public void OnLoginFail(string code)
		{
			Send("OnLoginFail", Result(Code(code, ErrorCode.LOGIN_FAILED), ErrorCode.MSG_LOGIN_FAILED, ChannelConfigManager.Instance.GetChannelId()));
		}

		public void OnLoginCancel(string code)
		{
			Send("OnLoginCancel");
		}

		public void OnLogoutSuccess()
		{
			Send("OnLogoutSuccess");
		}

		public void OnActiveCodeSuccess(string authInfo)
		{
			Send("OnLoginSuccess", authInfo);
		}

		public void OnScanSuccess(string result)
		{
		}

		public void OnExit()
		{
			Send("OnExit");
		}

		public void OnPaySuccess(string key)
		{
			Send("OnPaySuccess", PayResultJson(key, ErrorCode.SUCCESS, ErrorCode.MSG_SUCCESS));
		}

		public void OnPayFail(string key)
		{
			Send("OnPayFail", PayResultJson(key, ErrorCode.PAY_FAILED, ErrorCode.MSG_PAY_FAILED));
		}

		public void OnPayCancel(string key)
		{
			Send("OnPayCancel", PayResultJson(key, ErrorCode.PAY_CANCELED, ErrorCode.MSG_PAY_CANCELED));
		}

		public void OnPayOthers(string key)
		{
			Send("OnPayOthers", PayResultJson(key, ErrorCode.PAY_RESULT_UNKOWN, ErrorCode.MSG_PAY_RESULT_UNKOWN));
		}

		/// <summary>A questionnaire's refresh (its name) or finish (its gift) goes on to the game; its events stay in the SDK's log.</summary>
		public void OnQuestionnairResult(string result, XGQuestionnaireArgs args)
		{
			if (args == XGQuestionnaireArgs.XG_Questionnair_Fresh)
				Send("OnDoFreshQuestionnaire", result);
			else if (args == XGQuestionnaireArgs.XG_Questionnair_Finish)
				Send("OnDoFinishQuestionnaire", result);
			else
				UnityEngine.Debug.Log("XG questionnaire event: " + result);
		}
	}
}
