// Stand-in for the maker's survey server, a part of the services stand-in: the questionnaires it offers, the payloads the survey SDK posts (AES under the game id) and the answers players send.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Google.MiniJSON;

namespace ServiceServer
{
	public partial class ServiceServer
	{
		public class Questionnaire
		{
			public string Id;
			public string Name;
			/// <summary>The quest that offers it; empty for any.</summary>
			public string Scene = "";
			public string GiftInfo;
		}

		readonly List<Questionnaire> m_questionnaires = new List<Questionnaire>();
		/// <summary>The questionnaires answered, by id and role.</summary>
		readonly HashSet<string> m_answered = new HashSet<string>();
		readonly List<Dictionary<string, object>> m_surveyPayloads = new List<Dictionary<string, object>>();

		/// <summary>The decrypted payloads the survey SDK has posted.</summary>
		public Dictionary<string, object>[] SurveyPayloads
		{
			get { lock (m_routes) return m_surveyPayloads.ToArray(); }
		}

		public void AddQuestionnaire(Questionnaire questionnaire)
		{
			lock (m_routes)
				m_questionnaires.Add(questionnaire);
		}

		/// <summary>A test's own call, the player's submit on the questionnaire's page.</summary>
		public void AnswerQuestionnaire(string id, string roleId)
		{
			lock (m_routes)
				m_answered.Add(id + "|" + roleId);
		}

		void RouteSurvey()
		{
			Route("questionnaire/api/refresh", r =>
			{
				Dictionary<string, object> p = SurveyPayload(r);
				string scene = p["scene"] as string ?? "";
				Questionnaire q = m_questionnaires.Find(x => (x.Scene == "" || x.Scene == scene) && !m_answered.Contains(x.Id + "|" + p["roleId"]));
				return Answer(0, "success", q == null ? null : new Dictionary<string, object> { { "id", q.Id }, { "name", q.Name }, { "url", BaseUrl + "questionnaire/page?id=" + q.Id }, { "giftInfo", q.GiftInfo } });
			});
			Route("questionnaire/api/status", r =>
			{
				Dictionary<string, object> p = SurveyPayload(r);
				Questionnaire q = m_questionnaires.Find(x => x.Id == p["id"] as string);
				if (q == null)
					return Answer(40008, "unknown questionnaire", null);
				bool finished = m_answered.Contains(q.Id + "|" + p["roleId"]);
				return Answer(0, "success", new Dictionary<string, object> { { "finished", finished }, { "giftInfo", finished ? q.GiftInfo : "" } });
			});
		}

		Dictionary<string, object> SurveyPayload(Request r)
		{
			try
			{
				byte[] plain = global::Questionnaire.EncryptUtil.Decrypt(Convert.FromBase64String(r.Body["payload"] as string), r.Body["gameId"] as string);
				Dictionary<string, object> payload = (Dictionary<string, object>)Json.Deserialize(Encoding.UTF8.GetString(plain));
				m_surveyPayloads.Add(payload);
				return payload;
			}
			catch (CryptographicException)
			{
				throw new HttpError(403, "payload not encrypted with the game's key");
			}
		}
	}
}
