using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// The questionnaire, from Lua calling ChannelModule: the survey SDK stand-in asks the survey server
/// (TestGame.Server) and its results reach the SDK callback through XGQuestionnaireHandler.
/// </summary>
public class QuestionnaireTests
{
	/// <summary>The SDK callback, recording each call.</summary>
	public class Recorder : DispatchProxy
	{
		public static readonly ConcurrentQueue<(string Name, object[] Args)> Calls = new ConcurrentQueue<(string, object[])>();

		protected override object Invoke(MethodInfo targetMethod, object[] args)
		{
			Calls.Enqueue((targetMethod.Name, args));
			return null;
		}
	}

	static object[] WaitForCall(string name)
	{
		object[] args = null;
		TestGame.WaitUntil(() => (args = Recorder.Calls.FirstOrDefault(c => c.Name == name).Args) != null, name + " did not reach the SDK callback");
		return args;
	}

	[Fact]
	public void RefreshOpenAndFinishReachTheSdkCallback()
	{
		TestGame.Boot();
		TestGame.Server.AddQuestionnaire(new ServiceServer.ServiceServer.Questionnaire { Id = "q-satisfaction", Name = "Satisfaction", GiftInfo = "gold*100" });
		ZALRARIX.CallbackWrapper.SetCallback(DispatchProxy.Create<ZALRARIX.ICallback, Recorder>());
		try
		{
			LuaModule.luaEnv.DoString("CS.ChannelModule.SetRoleInfo('uid-7', 42, 10, 1, 2, 'Hero', 'S1', 1, 0, '') CS.ChannelModule.refreshQuestionnaireByQuestInfo()");
			Assert.Equal("Satisfaction", WaitForCall("OnDoFreshQuestionnaire")[0]);
			// The server read the role from the payload the SDK encrypted with EncryptUtil.
			var payload = TestGame.Server.SurveyPayloads.Last();
			Assert.Equal(42L, payload["roleId"]);
			Assert.Equal("Hero", payload["roleName"]);
			Assert.Equal("10", payload["roleLevel"]);

			LuaModule.luaEnv.DoString("CS.ChannelModule.openXgQuestionnaire()");
			Player.RunFrames(3);
			Assert.DoesNotContain(Recorder.Calls, c => c.Name == "OnDoFinishQuestionnaire");
			// The player submits the questionnaire on its page.
			TestGame.Server.AnswerQuestionnaire("q-satisfaction", "42");
			Assert.Equal("gold*100", WaitForCall("OnDoFinishQuestionnaire")[0]);
		}
		finally
		{
			ZALRARIX.CallbackWrapper.SetCallback(new XGSDKCallbackImpl());
		}
	}

	[Fact]
	public void JsonTextReadsBackTheValuesAsTheyAre()
	{
		Questionnaire.QuestionnaireInfo info = new Questionnaire.QuestionnaireInfo { Id = "7", Name = "The \"new\" map \\ 问卷", Url = "http://127.0.0.1/q?a=1&b=2", GiftInfo = "gold*100" };
		string json = info.toJsonString();
		var read = (System.Collections.Generic.Dictionary<string, object>)Google.MiniJSON.Json.Deserialize(json);
		Assert.Equal(new object[] { "7", info.Name, info.Url, "", "gold*100" }, read.Values);
		Assert.StartsWith("{\"id\":\"7\",\"name\":\"The \\\"new\\\" map \\\\ 问卷\",\"url\":\"http://127.0.0.1/q?a=1&b=2\", ", json);
	}
}
