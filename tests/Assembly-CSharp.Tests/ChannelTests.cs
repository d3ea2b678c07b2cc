/*
 * Drives the channel SDK from Lua's Channel module and checks two things: the events Lua recorded,
 * and the requests, orders and trace reports TestGame.Server received. Lua counts the events it
 * records. Mark reads that count, Last returns the arguments of the latest named event after a
 * mark, and WaitFor polls Last until the event appears. Each step therefore marks before acting,
 * so events from earlier steps or tests never satisfy it. AccountTests uses the same helpers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Google.MiniJSON;
using UnityEngine;
using Xunit;
using static TestGame;

/// <summary>
/// The channel SDK, from Lua calling ChannelModule (Lua/Channel.lua): the SDK stand-ins answer through
/// CallbackWrapper, the maker's services stand-in (TestGame.Server) answers the requests.
/// </summary>
public class ChannelTests
{
	public ChannelTests()
	{
		TestGame.Boot();
		Lua("require 'Channel'");
	}

	internal static long Mark()
	{
		// A Lua integer comes back as a long, which the cast expects.
		return (long)Lua("return Channel.Count()")[0];
	}

	internal static object[] Last(string name, long after)
	{
		// Returns an empty array when no such event was recorded after the mark; the tests rely on
		// this with Assert.Empty.
		return Lua("return Channel.Last('" + name + "', " + after + ")");
	}

	internal static object[] WaitFor(string name, long after)
	{
		object[] args = null;
		// The arguments are captured inside the predicate, so the value that satisfied the wait is
		// returned without calling Last again.
		TestGame.WaitUntil(() => (args = Last(name, after)).Length > 0, name + " did not reach Lua");
		return args;
	}

	static string LogIn()
	{
		long mark = Mark();
		Lua("Channel.InitAndLogin()");
		// The third argument of OnLoginSuccess is the uid.
		return (string)WaitFor("OnLoginSuccess", mark)[2];
	}

	[Fact]
	public void InitAndLoginReachLuaWithTheAccount()
	{
		long mark = Mark();
		Lua("Channel.InitAndLogin()");
		Assert.Equal(true, WaitFor("OnChannelInitResult", mark)[0]);
		object[] login = WaitFor("OnLoginSuccess", mark);
		Assert.Equal(1000L, login[0]);
		Assert.Equal("ks_2001_10001", login[2]);
		// The second argument is Base64 of UTF-8 JSON, whose user_id must equal the uid in the
		// third argument.
		Dictionary<string, object> auth = (Dictionary<string, object>)Json.Deserialize(System.Text.Encoding.UTF8.GetString(Convert.FromBase64String((string)login[1])));
		Assert.Equal("ks_2001_10001", auth["user_id"]);
		Assert.True(ChannelModule._IsChannelLogin);

		// The native SDK reports a cancel, then a failure, each as UnitySendMessage would.
		mark = Mark();
		ZALRARIX.CallbackWrapper.Instance.OnLoginCancel();
		ZALRARIX.CallbackWrapper.Instance.OnLoginFail("{\"code\":3000,\"msg\":\"denied\",\"channelCode\":\"1500\"}");
		object[] cancel = WaitFor("OnLoginCancel", mark);
		object[] fail = WaitFor("OnLoginFail", mark);
		// A cancel carries no arguments but reaches Lua as code 3001. A failure keeps its code and
		// message, yet arrives with the configured channel id, pc_evrozo, rather than the
		// channelCode it was sent.
		Assert.Equal(new object[] { 3001L, "login cancel" }, cancel);
		Assert.Equal(new object[] { 3000L, "denied", "pc_evrozo" }, fail);

		// An init success reported before the platform exists is replayed when it is made, as initialized.
		GPMSDK.Platform platform = GPMSDK.Platform.Instance;
		// The current platform is saved and removed, so the init success arrives with no platform
		// to take it; the finally block restores it for later tests.
		GPMSDK.Platform.Instance = null;
		try
		{
			mark = Mark();
			ZALRARIX.CallbackWrapper.Instance.OnInitSuccess(null);
			// Two frames pass before the platform is made, so the replay must come from the stored
			// result, not from a same-frame handoff.
			Player.RunFrames(2);
			GPMSDK.Platform.Create();
			Assert.True(GPMSDK.Platform.Instance.XGInitialized);
			Assert.Equal(true, WaitFor("OnChannelInitResult", mark)[0]);
		}
		finally
		{
			GPMSDK.Platform.Instance = platform;
		}
	}

	[Fact]
	public void PayCreatesAnOrderThatStaysUnpaid()
	{
		LogIn();
		string gameTradeNo = "G" + Guid.NewGuid().ToString("N");
		long mark = Mark();
		Lua("Channel.Pay('" + gameTradeNo + "')");
		// Even though the pay ends as cancelled, the order must exist on the server, unpaid, and
		// have been looked up by the server's own tradeNo.
		Assert.Equal(new object[] { 20010L, "pay cancel" }, WaitFor("OnPayCancel", mark));
		ServiceServer.ServiceServer.Order order = TestGame.Server.Orders.Single(o => o.GameTradeNo == gameTradeNo);
		Assert.False(order.Paid);
		Assert.Equal("1001", order.XgAppId);
		Assert.Contains(TestGame.Server.Requests, r => r.Path == "pay/query-order-status" && r.Query["tradeNo"] == order.TradeNo);

		// The same game order again is refused by the server, and the pay ends as failed; so does an
		// order the server fails to create.
		mark = Mark();
		// Reusing gameTradeNo makes the server refuse the order; an empty number makes its
		// creation fail, and both end in 20000.
		Lua("Channel.Pay('" + gameTradeNo + "')");
		Assert.Equal(new object[] { 20000L, "pay failed" }, WaitFor("OnPayFail", mark));
		mark = Mark();
		Lua("Channel.Pay('')");
		Assert.Equal(new object[] { 20000L, "pay failed" }, WaitFor("OnPayFail", mark));
	}

	[Fact]
	public void RefusedActivationCodeKeepsTheLoginGated()
	{
		string uid = LogIn();
		// The auth info is read before Logout, because the activation call needs it afterwards.
		string authInfo = ChannelModule._AuthInfo;
		Lua("CS.ChannelModule.Logout('')");
		Assert.False(ChannelModule._IsChannelLogin);
		long mark = Mark();
		string refused = null;
		bool activated = false;
		ZALRARIX.KSCallbackImpl.Instance.VerifyActiveCode("CODE-7", uid, authInfo, () => activated = true, msg => refused = msg);
		TestGame.WaitUntil(() => refused != null, "the activation code got no answer");
		Assert.Equal("activation code CODE-7 is not valid", refused);
		// Three extra frames give a late success callback time to run before it is ruled out.
		Player.RunFrames(3);
		Assert.False(activated);
		Assert.Empty(Last("OnLoginSuccess", mark));
		Assert.False(ChannelModule._IsChannelLogin);
	}

	[Fact]
	public void SignedRequestIsCheckedAndAServerErrorReachesTheErrorCallback()
	{
		LogIn();
		long mark = Mark();
		Lua("CS.ChannelModule.exchangeGiftCode('GIFT 1')");
		Assert.Equal(new object[] { 40002L, "gift code GIFT 1 is not valid" }, WaitFor("onExchangeGiftCodeFinish", mark));
		ServiceServer.ServiceServer.Request request = TestGame.Server.Requests.Last(r => r.Path == "push/gift/exchange");
		// The body's keys must already be in ordinal order, the order in which the signed text is
		// built.
		Assert.Equal(request.Body.Keys.OrderBy(k => k, StringComparer.Ordinal), request.Body.Keys);
		// The sign is 40 uppercase hex characters.
		Assert.Matches("^[0-9A-F]{40}$", (string)request.Body["sign"]);
		// The timestamp is in Unix seconds and must be within 60 seconds of the test's clock.
		Assert.True(Math.Abs(DateTimeOffset.UtcNow.ToUnixTimeSeconds() - long.Parse((string)request.Body["timestamp"])) < 60);
		// The signed text is URL-encoded as UTF-8, a character beyond the basic plane (a name's emoji) as its four bytes.
		Assert.Equal("Hero%F0%9F%98%80+%C3%A9", ZALRARIX.HttpRequestParams.url_encode("Hero\U0001F600 é"));

		// Signed under another key the request is refused (HTTP 403): the network error callback runs.
		string key = TestGame.Server.AppKey;
		// The server now checks signs under another key; the finally block restores the key for
		// later tests.
		TestGame.Server.AppKey = "another-key";
		try
		{
			mark = Mark();
			Lua("CS.ChannelModule.exchangeGiftCode('GIFT 1')");
			Assert.Equal(new object[] { 10000L, "net error" }, WaitFor("onExchangeGiftCodeFinish", mark));
		}
		finally
		{
			TestGame.Server.AppKey = key;
		}
	}

	[Fact]
	public void SdkMethodCallReachesTheChannelWithItsArguments()
	{
		string answer = null;
		// The callback is registered under the method name, and the answer is read from its result
		// argument.
		ZALRARIX.CallbackWrapper.Instance.AddXGMethodCallback("verifySession", (code, result, customInfo) => answer = result);
		ChannelModule.CallXGMethod("verifySession", new Dictionary<string, object> { { "KSK_SESSION", "session-41" } }, "");
		TestGame.WaitUntil(() => answer != null, "the method call got no answer");
		// The session value passed as KSK_SESSION must arrive as the qrCode of an
		// account/qrcode/status request.
		Assert.Contains(TestGame.Server.Requests, r => r.Path == "account/qrcode/status" && r.Query.TryGetValue("qrCode", out string sent) && sent == "session-41");
	}

	[Fact]
	public void InitLoginAndPayStepsAreTraced()
	{
		// Reports are only appended, so skipping the first before entries leaves just this test's
		// reports.
		int before = TestGame.Server.Reports.Length;
		string uid = LogIn();
		long mark = Mark();
		Lua("Channel.Pay('G" + Guid.NewGuid().ToString("N") + "')");
		WaitFor("OnPayCancel", mark);
		// Traces reach the server after the Lua event does, so the test waits for the last one
		// before reading the list.
		TestGame.WaitUntil(() => TestGame.Server.Reports.Skip(before).Any(r => (string)r["action"] == "xgChannelPayResult"), "the pay result was not traced");
		List<Dictionary<string, object>> reports = TestGame.Server.Reports.Skip(before).ToList();
		// Finds the first report with the action and, if a result is given, with that result.
		// First throws when there is none, so the NotNull checks below fail by exception rather
		// than on null.
		Func<string, string, Dictionary<string, object>> find = (action, result) => reports.First(r => (string)r["action"] == action && (result == null || (r.ContainsKey("result") && (string)r["result"] == result)));
		Assert.NotNull(find("xgInit", "success"));
		Assert.NotNull(find("xgLoginBegin", null));
		Dictionary<string, object> login = find("xgChannelLoginResult", "success");
		Assert.Equal(uid, login["uid"]);
		Assert.Equal("1001", login["xg_appid"]);
		Assert.Equal("pc_evrozo", login["channel_id"]);
		Assert.NotNull(find("xgPayBegin", null));
		Assert.Equal(20010L, find("xgChannelPayResult", "cancelled")["code"]);
	}

	[Fact]
	public void SandboxChannelOfTheTestsConfigLogsInAtOnce()
	{
		// The environment variable selects the test channel config that Channel.InitAndLogin
		// reads.
		Environment.SetEnvironmentVariable("XG_CHANNEL_CONFIG", "Test/XgtestChannelConfig");
		try
		{
			long mark = Mark();
			Lua("Channel.InitAndLogin()");
			Assert.Equal(true, WaitFor("OnChannelInitResult", mark)[0]);
			object[] login = WaitFor("OnLoginSuccess", mark);
			Assert.StartsWith("xgtest_", (string)login[2]);
			Assert.Equal("xgtest", ChannelModule._ChannelID);
		}
		finally
		{
			Environment.SetEnvironmentVariable("XG_CHANNEL_CONFIG", null);
			// Clearing the variable and running Init again restores the default channel,
			// pc_evrozo, for later tests, as the final assert checks.
			ChannelModule.Init();
		}
		Assert.Equal("pc_evrozo", ChannelModule._ChannelID);
	}
}
