using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using belsanix;
using UnityEngine;
using Xunit;
using static TestGame;

/// <summary>
/// The analytics (BelsaNix), started by ChannelModule at the program's start with the tests' config
/// (a one-second heartbeat), reporting through the bridge stand-in to the services stand-in's
/// analytics trace (TestGame.Server.AnalyticsReports).
/// </summary>
public class AnalyticsTests
{
	public AnalyticsTests()
	{
		TestGame.Boot();
	}

	static Dictionary<string, object>[] Reports(int after)
	{
		return TestGame.Server.AnalyticsReports.Skip(after).Select(r => r.Body).ToArray();
	}

	/// <summary>The first report after the mark with that event name, running frames until it comes.</summary>
	static Dictionary<string, object> WaitFor(int after, string eventName)
	{
		Dictionary<string, object> report = null;
		TestGame.WaitUntil(() => (report = Reports(after).FirstOrDefault(r => (string)r["eventName"] == eventName)) != null, eventName + " was not reported");
		return report;
	}

	static Dictionary<string, object> Ext(Dictionary<string, object> report)
	{
		return (Dictionary<string, object>)report["ext"];
	}

	[Fact]
	public void InitRunsOnceWithItsConfig()
	{
		IBelsaNix first = BelsaNix.Instance;
		Assert.Equal("test-1", ((BelsaNix)first).Version);

		// Again from Lua through ChannelModule, and with another config: both ignored.
		Lua("CS.ChannelModule.Init()");
		BelsaNix.InitBelsaNix(new BelsaNixConfig("{\"version\":\"other\",\"BelsaNix_Init\":{\"ExternalCB\":\"internal\"}}"));
		Assert.Same(first, BelsaNix.Instance);
		Assert.Equal("test-1", ((BelsaNix)BelsaNix.Instance).Version);

		// The reports go through the bridge method the config names.
		int mark = TestGame.Server.AnalyticsReports.Length;
		Lua("CS.ChannelModule.onGameLoadConfig()");
		WaitFor(mark, "onGameLoadConfig");
		ServiceServer.ServiceServer.Request request = TestGame.Server.AnalyticsReports.Skip(mark).First(r => (string)r.Body["eventName"] == "onGameLoadConfig");
		Assert.Equal("TestBridge", request.Query["bridge"]);
		Assert.Equal(16L, request.Body["code"]);
	}

	[Fact]
	public void GameEventsReachTheTraceWithTheirCodesAndHeaders()
	{
		string tradeNo = "G" + Guid.NewGuid().ToString("N");
		int mark = TestGame.Server.AnalyticsReports.Length;
		Lua("CS.ChannelModule.SetRoleInfo('uid-7', 77, 12, 3, 4, 'Hero', 'S3', 1, 2, 'Guild')\n" +
			"CS.ChannelModule.onEnterGame()\n" +
			"CS.ChannelModule.onRoleLevelup()\n" +
			"CS.ChannelModule.Pay('uid-7', 'p1', 'Gems', '60 gems', 'gem', 100, 1, 600, 600, 'gem', '77', 'Hero', 12, 2, '3', '4', 'Guild', '0', '', '" + tradeNo + "', '', '')\n" +
			"CS.ChannelModule.OnCustomEvent('boss', 'boss killed', 3, 'dragon')\n" +
			"CS.ChannelModule.onMissionSuccess('m1', 'First Steps', 1, 900, '')");
		// The channel SDK reports the pay as paid (the native side's callback).
		ZALRARIX.CallbackWrapper.Instance.OnPaySuccess("{\"code\":20010,\"msg\":\"pay success\",\"gameTradeNo\":\"" + tradeNo + "\"}");

		Dictionary<string, object> login = WaitFor(mark, "login");
		Assert.Equal(20L, login["code"]);
		Assert.Equal("77", ((Dictionary<string, object>)login["role"])["roleId"]);
		Assert.Equal(Ext(login)["_time"], login["time"]);
		Dictionary<string, object> levelUp = WaitFor(mark, "onRoleLevelUp");
		Assert.Equal(15L, levelUp["code"]);
		Assert.Equal(12L, levelUp["roleLevel"]);
		Dictionary<string, object> custom = WaitFor(mark, "EventInfo");
		Assert.Equal(10L, custom["code"]);
		Assert.Equal("boss", custom["eventId"]);
		Assert.Equal(3L, Ext(custom)["eventVal"]);
		Assert.Equal("dragon", Ext(custom)["eventBody"]);
		Dictionary<string, object> mission = WaitFor(mark, "onMissionSucceeded");
		Assert.Equal(22L, mission["code"]);
		Assert.Equal("m1", mission["id"]);
		Dictionary<string, object> payFinish = null;
		TestGame.WaitUntil(() => (payFinish = Reports(mark).FirstOrDefault(r => r.ContainsKey("GameTradeNo") && (string)r["GameTradeNo"] == tradeNo)) != null, "the pay finish was not reported");
		Assert.Equal(17L, payFinish["code"]);
		Assert.Equal("p1", payFinish["ProductId"]);
		Assert.Equal(600L, payFinish["Money"]);

		// Every report after the role login carries the header attributes: the session's time, the
		// device and the role.
		foreach (Dictionary<string, object> report in new[] { levelUp, custom, mission, payFinish })
		{
			Assert.Equal(Ext(login)["_time"], Ext(report)["_time"]);
			Assert.Equal(32, ((string)Ext(report)["DeviceId"]).Length);
			Assert.Equal("77", Ext(report)["RoleId"]);
		}
	}

	[Fact]
	public void InitAndLoginTimeoutsReportOnlyWhatDidNotSucceed()
	{
		// A channel with no SDK never answers its init: 60 s of game later the timeout is reported.
		Environment.SetEnvironmentVariable("XG_CHANNEL_CONFIG", "Test/NoSdkChannelConfig");
		int mark;
		try
		{
			mark = TestGame.Server.AnalyticsReports.Length;
			Lua("CS.ChannelModule.Init()");
			Player.RunFrames(59 * Player.FrameRate);
			Assert.DoesNotContain(Reports(mark), r => (string)r["eventName"] == "[100-]HANDLER_GAME_INIT_TIMEOUT");
			Player.RunFrames(2 * Player.FrameRate);
			Dictionary<string, object> timeout = WaitFor(mark, "[100-]HANDLER_GAME_INIT_TIMEOUT");
			Assert.InRange(long.Parse((string)timeout["runTime"]), 59900, 60100);

			// An account login ends a pending init's timer: the next init reports no timeout for it.
			mark = TestGame.Server.AnalyticsReports.Length;
			Lua("CS.ChannelModule.Init()");
			ChannelModule.OnLoginSuccess(1000, Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("{\"user_id\":\"u-a\",\"expire_time\":1}")));
		}
		finally
		{
			Environment.SetEnvironmentVariable("XG_CHANNEL_CONFIG", null);
		}

		// The channel's inits succeed at once, each ending its timer; a login failure starts the login
		// timer and the cancel after it stops it: nothing times out.
		Lua("CS.ChannelModule.Init()");
		Lua("CS.ChannelModule.Init()");
		ZALRARIX.CallbackWrapper.Instance.OnLoginFail("{\"code\":3000,\"msg\":\"denied\",\"channelCode\":\"1500\"}");
		WaitFor(mark, "[3000-pc_evrozo]LOGIN_FAIL");
		Player.RunFrames(2 * Player.FrameRate);
		ZALRARIX.CallbackWrapper.Instance.OnLoginCancel();
		Dictionary<string, object> cancel = WaitFor(mark, "[3001-]LOGIN_CANCEL");
		Assert.NotEqual("", cancel["runTime"]);
		Player.RunFrames(61 * Player.FrameRate);
		Assert.DoesNotContain(Reports(mark), r => ((string)r["eventName"]).Contains("TIMEOUT"));
		Assert.Equal(2, Reports(mark).Count(r => ((string)r["eventName"]).EndsWith("INIT_SUCCESS") && (string)r["runTime"] != ""));
	}

	[Fact]
	public void HeartbeatBeatsWhileRunningAndANewSessionFollowsALongPause()
	{
		int mark = TestGame.Server.AnalyticsReports.Length;
		Func<string[]> sessions = () => Reports(mark).Where(r => (string)r["eventName"] == "onHeartbeat").Select(r => (string)Ext(r)["sessionId"]).ToArray();
		Stopwatch clock = Stopwatch.StartNew();
		while (sessions().Length < 2)
		{
			Assert.True(clock.ElapsedMilliseconds < 10000, "no heartbeat");
			Thread.Sleep(50);
		}
		string session = sessions()[0];
		Assert.Equal(session, sessions()[1]);

		Player.SendApplicationPause(true);
		try
		{
			Thread.Sleep(300);
			int paused = sessions().Length;
			// Longer than the session's 2 s: no beat meanwhile, and a new session after.
			Thread.Sleep(2500);
			Assert.Equal(paused, sessions().Length);
		}
		finally
		{
			Player.SendApplicationPause(false);
		}
		clock.Restart();
		while (sessions().Last() == session)
		{
			Assert.True(clock.ElapsedMilliseconds < 10000, "no heartbeat after the pause");
			Thread.Sleep(50);
		}
		Assert.Contains(Reports(mark), r => (string)r["eventName"] == "OnPause");
		Assert.Contains(Reports(mark), r => (string)r["eventName"] == "OnResume");
	}
}
