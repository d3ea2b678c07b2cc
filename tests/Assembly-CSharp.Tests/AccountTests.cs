/*
 * Exercises the account layer end to end. Some tests build passport queries with HttpUntil, send
 * them through PassportNetController, and compare them with what TestGame.Server recorded. Others
 * open passport windows through Lua's Account module, fill in their private fields by reflection,
 * and wait for events to reach Lua. They wait with ChannelTests.Mark and WaitFor, taking a mark
 * before acting so that only later events count. The server's request list, saved accounts and
 * signed-in state carry over between tests. Tests therefore use their own phone numbers and
 * Guid-based order numbers, compare request counts before and after, and pick the last matching
 * request.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using RalmeRel;
using ServiceServer;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static TestGame;

/// <summary>
/// The account layer (RalmeRel): signed passport queries, saved accounts, and the passport windows that
/// Lua opens (Lua/Account.lua); the services stand-in (TestGame.Server) answers the passport paths, and
/// the results reach Lua through the KS SDK's callback.
/// </summary>
public class AccountTests
{
	/// <summary>
	/// Every test instance boots and loads Account. The channel is started only while
	/// PassportSDK.Callback is still null, so later instances reuse the callback the first one got.
	/// </summary>
	public AccountTests()
	{
		TestGame.Boot();
		Lua("require 'Account'");
		// The KS SDK stand-in hands the passport its callback when the channel starts.
		if (PassportSDK.Callback == null)
		{
			Lua("CS.ChannelModule.Init()");
			// Without that callback, passport results would not reach Lua, and the later waits for
			// Lua events would time out.
			TestGame.WaitUntil(() => PassportSDK.Callback != null, "the channel did not start the KS SDK");
		}
	}

	/// <summary>Runs the frames of that many seconds of game time, giving HTTP answers real time.</summary>
	static void RunSeconds(float seconds)
	{
		// Runs 30 frames per second of requested time, for example 4f gives 120 frames. The 2 ms
		// sleep per frame gives at least 240 ms of real time, in which HTTP answers can arrive.
		for (int i = 0; i < seconds * 30; i++)
		{
			Player.Frame();
			Thread.Sleep(2);
		}
	}

	static T Field<T>(object view, string name)
	{
		// Reads a public or private instance field by name. A wrong name makes GetField return
		// null, so GetValue throws NullReferenceException; a wrong T throws InvalidCastException.
		return (T)view.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(view);
	}

	static int RequestsTo(string path)
	{
		// Counts every request the server has recorded since it started, so callers compare a
		// count taken before an action with one taken after it.
		return TestGame.Server.Requests.Count(r => r.Path == path);
	}

	/// <summary>Signs in a phone through the SMS window with the code the server sent it.</summary>
	static void SmsLogin(string phone)
	{
		// The mark is taken before the window opens, so an OnLoginSuccess left over from an
		// earlier login is not mistaken for this one.
		long mark = ChannelTests.Mark();
		BaseView window = (BaseView)Lua("return Account.OpenSmsLogin('" + phone + "')")[0];
		TestGame.WaitUntil(() => PassportRoutes.Captcha(phone) != null, "no code was sent to " + phone);
		// Setting the code's text is all it takes to sign in; no button is pressed before waiting
		// for OnLoginSuccess.
		Field<InputField>(window, "captchaInputField").text = PassportRoutes.Captcha(phone);
		ChannelTests.WaitFor("OnLoginSuccess", mark);
	}

	[Fact]
	public void PassportQueriesCarryTheirFieldsAndASignTheServerAccepts()
	{
		HttpUntil q = HttpUntil.Instance;
		PassportLoginBean login = new PassportLoginBean { userName = "13800000000", userPassword = "password1", fromid = BaseData.m_strAppId, deviceId = BaseData.DEVICE_ID, openId = "open 1/ü" };
		Jx3LoginBean jx3 = new Jx3LoginBean { userName = "jx3user", userPassword = "pw" };
		RegisterBean register = new RegisterBean { userName = "reguser", password = "password2", phone = "13700000000", countryCode = "86", type = "REGISTER" };
		GetCaptchaBean captcha = new GetCaptchaBean { phone = "13700000001", countryCode = "86", type = "BIND" };
		VerityNameBean verity = new VerityNameBean { userName = "Name", identityId = "11010519491231002X", loadingTime = 3 };
		// Guid suffixes keep these trace numbers unique, so the server's order records from other
		// tests or runs cannot collide with them.
		OrderBean qrOrder = new OrderBean { orderTraceNo = "sign-qr-" + Guid.NewGuid().ToString("N"), price = "6.00" };
		OrderBean order = new OrderBean { orderTraceNo = "sign-order-" + Guid.NewGuid().ToString("N"), price = "1.00" };
		BindPhoneBean bind = new BindPhoneBean();
		bind.SetPhone("13700000002");
		// Each builder's query, with one of its fields and the value it must carry; captcha is left empty.
		var queries = new List<(int url, string query, string field, string value)>
		{
			(BaseRequestUrl.URL_LOGIN, q.GetTryPlayParamstring(login), "openId", "open 1/ü"),
			(BaseRequestUrl.URL_LOGIN, q.GetLoginParamstring(login), "captcha", ""),
			(BaseRequestUrl.URL_SEND_SMS_CAPTURE, q.GetSendSmsCaptureParamstring("13700000003"), "phone", "13700000003"),
			(BaseRequestUrl.URL_SMS_LOGIN, q.GetSmsLoginParamstring("13700000004", "000000"), "captcha", "000000"),
			(BaseRequestUrl.URL_GET_SSG_TOKEN_LOGIN, q.GetSsgTokenLoginParamString("ssg+token"), "grantToken", "ssg+token"),
			(BaseRequestUrl.URL_JX3_LOGIN, q.GetJw3LoginParamstring(jx3), "userName", "jx3user"),
			(BaseRequestUrl.URL_CONFIG, q.GetConfigParamstring(), "deviceid", BaseData.DEVICE_ID),
			(BaseRequestUrl.URL_AUTOLOGIN, q.GetAutoLoginParamstring("no-such-token"), "token", "no-such-token"),
			(BaseRequestUrl.URL_SEND_MSG, q.GetCaptchaParamstring(register), "phone", "13700000000"),
			(BaseRequestUrl.URL_SEND_MSG, q.GetCaptchaParamstring(captcha), "type", "BIND"),
			(BaseRequestUrl.URL_BIND_PHONE, q.GetBindPhoneCaptchaParamstring(captcha), "phone", "13700000001"),
			(BaseRequestUrl.URL_REGISTER, q.GetRegisterParamstring(register), "password", "password2"),
			(BaseRequestUrl.URL_IS_EXIT_PASSPORT, q.GetIsExitPassportCallParamstring("someone"), "userName", "someone"),
			(BaseRequestUrl.URL_VERIFY_CARDID, q.GetVerifyCardIDParamstring(verity), "identityId", "11010519491231002X"),
			(BaseRequestUrl.URL_CREATE_QR_CODE, q.GetCreateQrCodeParamstring(qrOrder), "orderTraceNo", qrOrder.orderTraceNo),
			(BaseRequestUrl.URL_CREATE_ORDER, q.GetCreateOrderParamstring(order), "price", "1.00"),
			(BaseRequestUrl.URL_FORGET_PASSWORD, q.GetForgotPasswordParamstring(new ForgotPasswordBean { phone = "13700000005" }), "phone", "13700000005"),
			(BaseRequestUrl.URL_CHANGE_PASSWORD, q.GetChangePasswordParamstring(new ChangePasswordBean { newPassword = "password3" }), "newPassword", "password3"),
			(BaseRequestUrl.URL_BIND_PHONE, q.GetBindPhoneParamstring(bind), "phone", "13700000002"),
			(BaseRequestUrl.URL_UPDATE_CAPTCHA, q.GetUpdateCaptchaParamstring("someone"), "account", "someone"),
			(BaseRequestUrl.URL_GET_PLAYER_STATE, q.GetPlaterStateParamstring("someone"), "passportId", "someone"),
			(BaseRequestUrl.URL_GET_GAME_LOGIN_LOGOUT, q.GetGameLoginParamstring(), "fromid", BaseData.m_strAppId),
			(BaseRequestUrl.URL_GET_GAME_LOGIN_LOGOUT, q.GetGameLogoutParamstring(), "clientVersion", "1"),
		};
		// A query changed after it was signed.
		string tampered = q.GetIsExitPassportCallParamstring("someone").Replace("userName=someone", "userName=someone2");
		// Appended last on purpose: the check below expects 403 only at index Count - 1.
		queries.Add((BaseRequestUrl.URL_IS_EXIT_PASSPORT, tampered, "userName", "someone2"));
		Dictionary<string, object>[] replies = new Dictionary<string, object>[queries.Count];
		for (int i = 0; i < queries.Count; i++)
		{
			// The copy gives each callback its own slot; the for variable i is shared by all the
			// lambdas and would be Count by the time the replies arrive.
			int index = i;
			PassportNetController.GetInstance().Request(queries[i].url, queries[i].query, (reply, text) => replies[index] = reply);
		}
		// The 403 reply must also arrive as a non-null dictionary, or this wait times out.
		TestGame.WaitUntil(() => replies.All(r => r != null), "not every query was answered");
		for (int i = 0; i < queries.Count; i++)
		{
			// The server records paths without surrounding slashes, so the URL's AbsolutePath is
			// trimmed to match, e.g. "/passport/changePassword" becomes "passport/changePassword".
			string path = new Uri(BaseRequestUrl.GetURL(queries[i].url)).AbsolutePath.Trim('/');
			// Last is used because other tests may have sent the same query to the same path.
			ServiceServer.ServiceServer.Request sent = TestGame.Server.Requests.Last(r => r.RawQuery == queries[i].query && r.Path == path);
			// A value such as "open 1/ü", with a space, a slash and a non-ASCII letter, must reach
			// the server's parsed query unchanged.
			Assert.Equal(queries[i].value, sent.Query[queries[i].field]);
			// Any code other than 403 is accepted for the untampered queries; only the tampered
			// query may be refused.
			Assert.Equal(i == queries.Count - 1 ? 403 : 0, PassportNetController.Code(replies[i]) == 403 ? 403 : 0);
		}
		// The answers come from what was sent: the stand-in account signed in, the unknown token refused.
		Assert.Equal(1, PassportNetController.Code(replies[1]));
		// The signed-in passportId is the userName sent in the password login, 13800000000.
		Assert.Equal("13800000000", PassportNetController.Account(replies[1]).passportId);
		Assert.Equal(40120, PassportNetController.Code(replies[7]));
		// A request that reaches no server goes to UIManager's network error.
		string errors = GlobalData.saveErrLogData;
		// The HttpClient coroutine is run on UIManager's host object.
		UIManager.view.Host.StartCoroutine(HttpClient.GetUrl("http://127.0.0.1:1/passport/login", msg => { }));
		// A change in saveErrLogData shows that the failure was handled.
		TestGame.WaitUntil(() => GlobalData.saveErrLogData != errors, "the network error was not reported");
		Assert.StartsWith("Network error (4004)", UIManager.view.LastNotice);
	}

	[Fact]
	public void SavedAccountsAreListedByLastLoginAndKeptAcrossARestart()
	{
		UserAccountDB db = UserAccountDB.Instance;
		// The two timestamps, 1000 and 2000, set the order: the later login, saved-b, must be
		// listed first.
		db.AddAccountData("saved-a", new BrariRixAccountData { passportId = "saved-a", token = "ta", loginTimeStamp = 1000 });
		db.AddAccountData("saved-b", new BrariRixAccountData { passportId = "saved-b", token = "tb", loginTimeStamp = 2000 });
		// Filtered by prefix because the database also holds accounts that other tests signed in.
		List<string> listed = db.GetAccountList().Keys.Where(k => k.StartsWith("saved-")).ToList();
		Assert.Equal(new[] { "saved-b", "saved-a" }, listed);
		db.RemoveAccountData("saved-b");
		// The next start reads what this one saved.
		UserAccountDB next = new UserAccountDB();
		Assert.Equal(new[] { "saved-a" }, next.GetAccountList().Keys.Where(k => k.StartsWith("saved-")));
		Assert.Equal("ta", next.GetAccountData("saved-a").token);
		Assert.Contains("saved-a", File.ReadAllText(Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt")));
		// Removes the account so that the next run starts without it.
		db.RemoveAccountData("saved-a");
	}

	[Fact]
	public void SmsLoginResetPasswordAndRealNameCheckThroughTheirWindows()
	{
		const string phone = "13900000001";
		long mark = ChannelTests.Mark();
		BaseView sms = (BaseView)Lua("return Account.OpenSmsLogin('" + phone + "')")[0];
		TestGame.WaitUntil(() => PassportRoutes.Captcha(phone) != null, "no code was sent");
		// The tip masks the middle four digits: 13900000001 is shown as 139****0001.
		TestGame.WaitUntil(() => Field<Text>(sms, "tipsText").text.Contains("139****0001"), "the window did not say where the code went");
		string code = PassportRoutes.Captcha(phone);
		// A wrong code shows the server's error and signs nobody in.
		Field<InputField>(sms, "captchaInputField").text = ((int.Parse(code) + 1) % 1000000).ToString("D6");
		Text failText = Field<Text>(sms, "loginFailTipsText");
		TestGame.WaitUntil(() => failText.gameObject.activeSelf, "the wrong code showed no error");
		Assert.Equal("wrong verification code", failText.text);
		// Fails only if the user is signed in as this phone; a login left over from another test
		// passes.
		Assert.False(UserInfo.Instance().IsLogin() && BrariRixAccountData.Instance.passportId == phone);
		Field<InputField>(sms, "captchaInputField").text = "";
		Field<InputField>(sms, "captchaInputField").text = code;
		ChannelTests.WaitFor("OnLoginSuccess", mark);
		Assert.Equal(phone, BrariRixAccountData.Instance.passportId);
		// A successful login closes the SMS window.
		Assert.False(sms.gameObject.activeSelf);

		// Reset password: a code to the account's phone, a wrong one refused, the right one sets it.
		BaseView reset = (BaseView)Lua("return Account.Open('Passport/ReSetPasswordWindow', nil)")[0];
		// Return closes the window; opened again, its code sent, resend waits out the cooldown the timer shows.
		Field<Button>(reset, "m_ReturnButton").onClick.Invoke();
		Assert.False(reset.gameObject.activeSelf);
		// The result is not read again; later steps keep using reset, so reopening must show the
		// same window object.
		Lua("Account.Open('Passport/ReSetPasswordWindow', nil)");
		Field<Button>(reset, "m_ResendButton").onClick.Invoke();
		TestGame.WaitUntil(() => PassportRoutes.Captcha(phone) != null, "no reset code was sent");
		TestGame.WaitUntil(() => !Field<Button>(reset, "m_ResendButton").gameObject.activeSelf && Field<Text>(reset, "m_TimerTipText").gameObject.activeSelf, "resend did not wait out its cooldown");
		// Tab moves from the code's field to the password's.
		Field<InputField>(reset, "m_CaptchaInputField").ActivateInputField();
		// Tab is held for exactly one frame and then released, so the window sees a single press.
		Input.SetKey(KeyCode.Tab, true);
		Player.Frame();
		Input.SetKey(KeyCode.Tab, false);
		Assert.Same(Field<InputField>(reset, "m_PasswordInputField").gameObject, UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject);
		Field<InputField>(reset, "m_PasswordInputField").text = "newpass123";
		// The same + 1 modulo 1000000 trick gives a reset code that is certain to be wrong.
		Field<InputField>(reset, "m_CaptchaInputField").text = ((int.Parse(PassportRoutes.Captcha(phone)) + 1) % 1000000).ToString("D6");
		int sentBefore = RequestsTo("passport/changePassword");
		Field<Button>(reset, "m_ConfirmButton").onClick.Invoke();
		Text captchaTips = Field<Text>(reset, "m_CaptchaTipsText");
		// Waiting for a new changePassword request as well ensures the error comes from the
		// server's answer to this confirm.
		TestGame.WaitUntil(() => RequestsTo("passport/changePassword") > sentBefore && captchaTips.text == "Wrong verification code", "the wrong reset code showed no error");
		// The phone account has no password yet, because it was created by SMS login; null shows
		// the wrong code changed nothing.
		Assert.Null(PassportRoutes.FindAccount(phone).Password);
		Field<InputField>(reset, "m_CaptchaInputField").text = PassportRoutes.Captcha(phone);
		Field<Button>(reset, "m_ConfirmButton").onClick.Invoke();
		TestGame.WaitUntil(() => !reset.gameObject.activeSelf, "the reset window did not close");
		Assert.Equal("newpass123", PassportRoutes.FindAccount(phone).Password);

		// Real-name check: a number with a wrong check digit refused, a valid adult's accepted.
		SmsLogin(phone);
		BaseView verify = (BaseView)Lua("return Account.Open('Passport/VerifyNameWindow', nil)")[0];
		Field<InputField>(verify, "m_NameInpuField").text = "Tester";
		// Differs from the valid number below only in its last character.
		Field<InputField>(verify, "m_IDNumberInpuField").text = "110105194912310021";
		Field<Button>(verify, "m_ConfirmButton").onClick.Invoke();
		Text verifyError = Field<Text>(verify, "verifyErrorText");
		TestGame.WaitUntil(() => verifyError.text == "The name or ID number is not valid", "the wrong ID number showed no error");
		Field<InputField>(verify, "m_IDNumberInpuField").text = "11010519491231002X";
		Field<Button>(verify, "m_ConfirmButton").onClick.Invoke();
		// An adult's accepted check moves the UI on to PelriDor/AdultWindow.
		TestGame.WaitUntil(() => UIManager.view.CurrentPath == "PelriDor/AdultWindow", "the adult's check did not go on to the adult window");
		// The result is recorded both in the locally saved account and on the server.
		Assert.True(UserAccountDB.Instance.GetAccountData(phone).IsAdults());
		Assert.Equal("ADULT", PassportRoutes.FindAccount(phone).Certification);
	}

	[Fact]
	public void UserCenterPicksASavedAccountAndSignsItInAgain()
	{
		// The two logins run in order, so 13900000012 has the later login time.
		SmsLogin("13900000011");
		SmsLogin("13900000012");
		long mark = ChannelTests.Mark();
		BaseView center = (BaseView)Lua("return Account.Open('Passport/UserCenterWindow', nil)")[0];
		Dropdown accounts = Field<Dropdown>(center, "m_AccountDropDown");
		List<string> listed = accounts.options.Select(o => o.text).ToList();
		Assert.True(listed.IndexOf("13900000012") < listed.IndexOf("13900000011"), "the latest login is not listed first");
		// Picks the older account, which the confirm then signs in again.
		accounts.value = listed.IndexOf("13900000011");
		Field<Button>(center, "m_ConfirmButton").onClick.Invoke();
		ChannelTests.WaitFor("OnLoginSuccess", mark);
		Assert.Equal("13900000011", BrariRixAccountData.Instance.passportId);
		// Signing in again updates the login time, so that account moves to the front of the saved
		// list.
		Assert.Equal("13900000011", UserAccountDB.Instance.GetAccountList().Keys.First());
		Assert.False(center.gameObject.activeSelf);
	}

	[Fact]
	public void QrPayShowsTheCodePollsUnpaidStopsWhenClosedAndSandboxConfirmCreatesAnUnpaidOrder()
	{
		string orderNo = "qr-" + Guid.NewGuid().ToString("N");
		Dictionary<string, object> created = null;
		// The QR order is created directly through the passport controller, and the window is
		// handed its response.
		PassportNetController.GetInstance().Request(BaseRequestUrl.URL_CREATE_QR_CODE, HttpUntil.Instance.GetCreateQrCodeParamstring(new OrderBean { orderTraceNo = orderNo, price = "6.00" }), (reply, text) => created = reply);
		TestGame.WaitUntil(() => created != null, "the QR order was not created");
		// The reply's data dictionary is turned back into JSON with MiniJSON, so that JsonUtility
		// can fill the typed response.
		CreateQrCodeOrderResponse response = JsonUtility.FromJson<CreateQrCodeOrderResponse>(Google.MiniJSON.Json.Serialize(created["data"]));
		long mark = ChannelTests.Mark();
		BaseView window = UIManager.view.OnShowView("Passport/QrCodePayWindow", new Dictionary<string, object>
		{
			{ "enableSearchOrder", true }, { "limitTime", 1 }, { "isSandboxOrder", false }, { "payWay", "4" }, { "createQrCodeOrderResponse", response },
		});
		// The code fills its sprite, drawn in its colour on white.
		Sprite sprite = Field<Image>(window, "qrCodeImage").sprite;
		Assert.Equal(500, sprite.texture.width);
		Assert.Equal(new Rect(0f, 0f, 500f, 500f), sprite.rect);
		List<Color32> pixels = new List<Color32>();
		// Samples every fifth pixel in both directions, 100 × 100 = 10000 samples, enough to find
		// both the code's colour and the white background.
		for (int y = 0; y < 500; y += 5)
			for (int x = 0; x < 500; x += 5)
				pixels.Add(sprite.texture.GetPixel(x, y));
		Assert.Contains(pixels, p => p.r == 88 && p.g == 84 && p.b == 185);
		Assert.Contains(pixels, p => p.r == 255 && p.g == 255 && p.b == 255);
		// Polled and searched for some seconds, the unpaid order doesn't complete; the drawn code is not covered by the loading.
		RunSeconds(4f);
		Assert.False(Field<LoadingWindow>(window, "loadingWindow").gameObject.activeSelf);
		// Counts only the status polls for this order's qrCode, so polls from other windows are
		// left out.
		Func<int> polls = () => TestGame.Server.Requests.Count(r => r.Path == "passport/createQrCode/status" && r.Query["qrCode"] == response.qrCode);
		// The answers come in real time, which a loaded machine may stretch past the frames run.
		TestGame.WaitUntil(() => polls() >= 2, "the order status was not polled");
		// Between 2 and 5 polls in about four seconds of game time.
		Assert.InRange(polls(), 2, 5);
		Assert.True(TestGame.Server.Requests.Any(r => r.Path == "pay/query-order-status" && r.Query["tradeNo"] == response.tradeNo));
		// While unpaid, the window stays in IN_PAYING and no pay success reaches Lua.
		Assert.Equal("IN_PAYING", Field<string>(window, "_CurrentStatus"));
		Assert.Empty(ChannelTests.Last("OnPaySuccess", mark));
		Assert.False(TestGame.Server.Orders.Single(o => o.GameTradeNo == orderNo).Paid);
		// Closed, it polls no more.
		Field<Button>(window, "closeButton").onClick.Invoke();
		// A poll sent before the close may still be on its way.
		Thread.Sleep(500);
		// All status polls are counted here, not just this code's, so a poll from any window would
		// fail the check below.
		int pollsAtClose = TestGame.Server.Requests.Count(r => r.Path == "passport/createQrCode/status");
		RunSeconds(3f);
		Thread.Sleep(500);
		Assert.Equal(pollsAtClose, TestGame.Server.Requests.Count(r => r.Path == "passport/createQrCode/status"));
		Assert.False(window.gameObject.activeSelf);

		// Sandbox confirm: the order is created and looked up, and stays unpaid.
		string sandboxNo = "sandbox-" + Guid.NewGuid().ToString("N");
		// The sandbox window is opened directly through UIManager with an OrderBean; its
		// product_no is checked later through LastPayRet.
		SandBoxConfirmWindow sandbox = (SandBoxConfirmWindow)UIManager.view.OnShowView("Passport/SandBoxConfirmWindow", new OrderBean { orderNumber = sandboxNo, product_no = "gold-60" });
		// A baseline count, so that only the lookup caused by this confirm is waited for.
		int lookups = RequestsTo("pay/query-order-status");
		sandbox.OnClickConfirmBtn();
		TestGame.WaitUntil(() => RequestsTo("pay/query-order-status") > lookups, "the sandbox order was not looked up");
		// 0.5 seconds is 15 frames, time for the lookup's answer to be handled before the checks.
		RunSeconds(0.5f);
		Assert.False(TestGame.Server.Orders.Single(o => o.GameTradeNo == sandboxNo).Paid);
		Assert.Equal("gold-60", PassportReceiver.Instance.LastPayRet.ProductID);
		Assert.Empty(ChannelTests.Last("OnPaySuccess", mark));
		// Hides the current passport view, so that no window is left open for the next test.
		PassportSDK.HideCurrentView(null);
	}
}
