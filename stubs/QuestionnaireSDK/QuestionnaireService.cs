// Stand-in for the maker's survey SDK: asks the survey server at QuestionnaireConfig.ServerUrl for the role's questionnaire, opens it and watches for its answer; the handler hears each step on the main thread.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using Google.MiniJSON;

namespace Questionnaire
{
	public class QuestionnaireService
	{
		static readonly HttpClient s_client = new HttpClient();

		SDKServiceBase.KsSdkType m_sdkType;
		QuestionnaireHandler m_handler;
		bool m_loggedIn;
		Dictionary<string, object> m_role = new Dictionary<string, object>();
		int m_watch;

		/// <summary>The questionnaire of the last refresh; null when the server had none for the role.</summary>
		public QuestionnaireInfo CurrentQuestionnaire { get; private set; }

		public void SetSDKType(SDKServiceBase.KsSdkType sdkType)
		{
			m_sdkType = sdkType;
		}

		public void SetQuestionnaireHandler(QuestionnaireHandler handler)
		{
			m_handler = handler;
			if (handler is BaseQuestionnaireHandler baseHandler)
				baseHandler.service = this;
		}

		public void InitQuestionnaireService()
		{
			CurrentQuestionnaire = null;
		}

		public void OnLoginSuccess()
		{
			m_loggedIn = true;
		}

		public void OnEnterGame(int roleId, string roleName, string roleLevel, int zoneId)
		{
			m_role = new Dictionary<string, object> { { "roleId", roleId }, { "roleName", roleName }, { "roleLevel", roleLevel }, { "zoneId", zoneId } };
		}

		/// <summary>Asks the server for the role's questionnaire of the scene; the handler hears of one that is there.</summary>
		public void RefreshQuestionnaire(string scene, int roleId, string roleName, string roleLevel, int zoneId)
		{
			OnEnterGame(roleId, roleName, roleLevel, zoneId);
			Dictionary<string, object> payload = new Dictionary<string, object>(m_role) { { "scene", scene ?? "" }, { "sdkType", m_sdkType.ToString() }, { "loggedIn", m_loggedIn } };
			new Thread(() =>
			{
				Dictionary<string, object> data = Request("refresh", payload);
				if (data == null)
					return;
				GPMSDK.MainThread.runOnMainThread(() =>
				{
					QuestionnaireInfo info = new QuestionnaireInfo();
					info.Id = Str(data, "id");
					info.Name = Str(data, "name");
					info.Url = Str(data, "url");
					info.CallbackUrl = QuestionnaireConfig.AutoCloseUrl;
					info.GiftInfo = Str(data, "giftInfo");
					CurrentQuestionnaire = info;
					m_handler.DoQuestionnaireFreshed();
				});
			}) { IsBackground = true, Name = "QuestionnaireService" }.Start();
		}

		/// <summary>Opens the current questionnaire (the player fills it in on its page) and watches the server until it is answered.</summary>
		public void OpenQuestionnaire()
		{
			QuestionnaireInfo info = CurrentQuestionnaire;
			if (info == null || info.QuestionnaireFinished)
				return;
			m_handler.DoQuestionnaireOpened();
			int watch = Interlocked.Increment(ref m_watch);
			Dictionary<string, object> payload = new Dictionary<string, object>(m_role) { { "id", info.Id } };
			new Thread(() =>
			{
				while (watch == m_watch)
				{
					Dictionary<string, object> data = Request("status", payload);
					if (data != null && data.TryGetValue("finished", out object finished) && finished is bool f && f)
					{
						GPMSDK.MainThread.runOnMainThread(() =>
						{
							info.GiftInfo = Str(data, "giftInfo");
							m_handler.DoQuestionnaireFinished();
						});
						return;
					}
					Thread.Sleep(100);
				}
			}) { IsBackground = true, Name = "QuestionnaireService" }.Start();
		}

		static string Str(Dictionary<string, object> data, string key)
		{
			return data.TryGetValue(key, out object value) && value != null ? value.ToString() : "";
		}

		/// <summary>Posts the payload AES-encrypted under the game id; the answer's data, null for none or an error.</summary>
		Dictionary<string, object> Request(string route, Dictionary<string, object> payload)
		{
			payload["account"] = QuestionnaireConfig.Account;
			string body = Json.Serialize(new Dictionary<string, object>
			{
				{ "gameId", QuestionnaireConfig.GameId },
				{ "channel", QuestionnaireConfig.Channel },
				{ "payload", Convert.ToBase64String(EncryptUtil.Encrypt(Encoding.UTF8.GetBytes(Json.Serialize(payload)), QuestionnaireConfig.GameId)) },
			});
			try
			{
				HttpResponseMessage response = s_client.PostAsync(QuestionnaireConfig.ServerUrl.TrimEnd('/') + "/" + route, new StringContent(body, Encoding.UTF8, "application/json")).Result;
				Dictionary<string, object> answer = Json.Deserialize(response.Content.ReadAsStringAsync().Result) as Dictionary<string, object>;
				if (answer != null && answer.TryGetValue("code", out object code) && Convert.ToInt32(code) == 0)
					return answer["data"] as Dictionary<string, object>;
			}
			catch (Exception e)
			{
				UnityEngine.Debug.LogWarning("QuestionnaireService " + route + ": " + (e.InnerException ?? e).Message);
			}
			return null;
		}
	}
}
