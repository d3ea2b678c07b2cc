using System;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using static TestGame;

/// <summary>
/// The channel SDK's windows, opened from Lua (Lua/ChannelWindows.lua) through WinManager; the
/// services stand-in (TestGame.Server) answers their requests.
/// </summary>
public class ChannelWindowTests
{
	public ChannelWindowTests()
	{
		TestGame.Boot();
		Lua("require 'Channel'");
		Lua("require 'ChannelWindows'");
	}

	static GameObject Window(string name)
	{
		Transform canvas = GameObject.Find("XGSDKCanvas")?.transform;
		Transform window = canvas == null ? null : canvas.Find(name);
		return window == null ? null : window.gameObject;
	}

	static bool Shown(string name)
	{
		GameObject window = Window(name);
		return window != null && window.activeSelf;
	}

	static T Field<T>(object target, string name)
	{
		return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
	}

	static void Click(Button button)
	{
		ExecuteEvents.Execute(button.gameObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
	}

	/// <summary>
	/// The text of the QR code drawn on the image's texture (rows from the bottom, as the engine keeps them), read as a code
	/// that fills the picture (a search for it misses a few contents at this size), as drawn or left-right mirrored, as the
	/// login window draws it.
	/// </summary>
	static string Decode(Image image)
	{
		Texture2D texture = image.sprite.texture;
		ZXing.Result result = null;
		foreach (bool mirrored in new[] { false, true })
		{
			byte[] rgb = new byte[texture.width * texture.height * 3];
			for (int row = 0; row < texture.height; row++)
				for (int x = 0; x < texture.width; x++)
				{
					Color32 c = texture.GetPixel(mirrored ? texture.width - 1 - x : x, texture.height - 1 - row);
					int i = (row * texture.width + x) * 3;
					rgb[i] = c.r;
					rgb[i + 1] = c.g;
					rgb[i + 2] = c.b;
				}
			ZXing.LuminanceSource source = new ZXing.RGBLuminanceSource(rgb, texture.width, texture.height, ZXing.RGBLuminanceSource.BitmapFormat.RGB24);
			result ??= new ZXing.QrCode.QRCodeReader().decode(new ZXing.BinaryBitmap(new ZXing.Common.HybridBinarizer(source)), new System.Collections.Generic.Dictionary<ZXing.DecodeHintType, object> { { ZXing.DecodeHintType.PURE_BARCODE, true } });
		}
		return result?.Text;
	}

	/// <summary>An order made at the server as the pay flow makes it; its trade number.</summary>
	static string NewOrder(string gameTradeNo)
	{
		using HttpClient http = new HttpClient();
		http.PostAsync(TestGame.Server.BaseUrl + "pay/order/create", new StringContent("{\"cpOrderNo\":\"" + gameTradeNo + "\"}")).Result.EnsureSuccessStatusCode();
		return TestGame.Server.Orders.Single(o => o.GameTradeNo == gameTradeNo).TradeNo;
	}

	[Fact]
	public void QrLoginShowsTheServersCodeAndLogsInWhenConfirmed()
	{
		Lua("ChannelWindows.QrLogin()");
		TestGame.WaitUntil(() => Shown("QrCodeLoginWindow"), "the QR login window did not open");
		ZALRARIX.QrCodeLoginWindow window = Window("QrCodeLoginWindow").GetComponent<ZALRARIX.QrCodeLoginWindow>();
		string code = window.currentQrCode;
		Image image = Field<Image>(window, "qrCodeImage");
		Assert.Equal(TestGame.Server.BaseUrl + "qrcode?code=" + code, Decode(image));

		// Hovering the code shows the helper's tip; leaving hides it.
		CanvasGroup tip = Field<CanvasGroup>(window, "tipHelperCanvas");
		EventTrigger hover = Field<EventTrigger>(window, "mouseHoverQrCodeTrigger");
		hover.OnPointerEnter(new PointerEventData(EventSystem.current));
		Assert.Equal(1f, tip.alpha);
		hover.OnPointerExit(new PointerEventData(EventSystem.current));
		Assert.Equal(0f, tip.alpha);

		// Switch account opens the account login window.
		Click(Field<Button>(window, "switchAccountButton"));
		TestGame.WaitUntil(() => Shown("login_window"), "switch account did not open the login window");
		ZALRARIX.WinManager.Instance.CloseUI("login_window");
		TestGame.WaitUntil(() => !Shown("login_window"), "the login window did not close");

		// The server expires the code: the window fetches a new one and shows it; refresh gives another.
		TestGame.Server.SetQrCode(code, "expired", null);
		TestGame.WaitUntil(() => window.currentQrCode != code, "an expired code was not replaced");
		string second = window.currentQrCode;
		Assert.True(image.enabled);
		Assert.Equal(TestGame.Server.BaseUrl + "qrcode?code=" + second, Decode(image));
		Click(Field<Button>(window, "refreashButton"));
		TestGame.WaitUntil(() => window.currentQrCode != second, "refresh gave no new code");
		code = window.currentQrCode;
		// One loop polls the new code, a round more than two seconds after the last: at most two in five and a half seconds.
		Stopwatch polling = Stopwatch.StartNew();
		TestGame.WaitUntil(() => polling.ElapsedMilliseconds > 5500, "");
		Assert.InRange(TestGame.Server.Requests.Count(r => r.Path == "account/qrcode/status" && r.Body != null && r.Body.TryGetValue("qrCode", out object sent) && Equals(sent, code)), 1, 2);

		// Scanned, then confirmed: the account logs in and the window closes.
		TestGame.Server.SetQrCode(code, "scanned", null);
		TestGame.WaitUntil(() => window.currentStatus == "scanned", "the scan was not seen");
		long mark = ChannelTests.Mark();
		TestGame.Server.SetQrCode(code, "confirmed", "qr_user_7");
		// Two polls sent in one frame: both answers are in flight before either is handled, as polls that overlap.
		ZALRARIX.QrCodeLoginPresenter poll = new ZALRARIX.QrCodeLoginPresenter { View = window };
		poll.FetchScanQrCodeStatus();
		poll.FetchScanQrCodeStatus();
		TestGame.WaitUntil(() => !Shown("QrCodeLoginWindow"), "the window did not close on confirm");
		// Time for the second answer to come in: it must not sign in again.
		Stopwatch settle = Stopwatch.StartNew();
		TestGame.WaitUntil(() => settle.ElapsedMilliseconds > 500, "");
		Assert.Equal(mark + 1, ChannelTests.Mark());
		object[] login = ChannelTests.Last("OnLoginSuccess", mark);
		Assert.Equal("qr_user_7", login[2]);
		Assert.Equal("qr_user_7", ZALRARIX.SandBoxAccountData.GetInstance().Uid);
	}

	[Fact]
	public void QrPayClosesWithSuccessOnlyWhenTheOrderIsPaidAndAnUnpaidCodeExpires()
	{
		string tradeNo = NewOrder("qrpay-1");
		Lua("ChannelWindows.Show('QrCodePayWindow', '" + tradeNo + "')");
		TestGame.WaitUntil(() => Shown("QrCodePayWindow") && Window("QrCodePayWindow").GetComponent<ZALRARIX.QrCodePayWindow>().currentStatus == "unpaid", "the pay code was not shown");
		ZALRARIX.QrCodePayWindow window = Window("QrCodePayWindow").GetComponent<ZALRARIX.QrCodePayWindow>();
		Image image = Field<Image>(window, "qrCodeImage");
		Assert.Equal(TestGame.Server.BaseUrl + "pay/cashier?tradeNo=" + tradeNo, Decode(image));

		long mark = ChannelTests.Mark();
		TestGame.Server.PayOrder(tradeNo);
		TestGame.WaitUntil(() => !Shown("QrCodePayWindow"), "a paid order did not close the window");
		Assert.Equal("paid", window.currentStatus);
		Assert.Equal((long)ZALRARIX.ErrorCode.SUCCESS, ChannelTests.Last("OnPaySuccess", mark)[0]);

		// A second order left unpaid: its code expires, the window offers a refresh that makes it live again.
		string unpaid = NewOrder("qrpay-2");
		Lua("ChannelWindows.Show('QrCodePayWindow', '" + unpaid + "')");
		TestGame.WaitUntil(() => Shown("QrCodePayWindow") && window.currentStatus == "unpaid", "the second pay code was not shown");
		TestGame.Server.SetQrCode(unpaid, "expired", null);
		TestGame.WaitUntil(() => window.currentStatus == "expired", "the unpaid code did not expire");
		Assert.False(image.enabled);
		Click(Field<Button>(window, "refreashButton"));
		TestGame.WaitUntil(() => window.currentStatus == "unpaid" && image.enabled, "refresh did not show a live code");
		Assert.False(TestGame.Server.Orders.Single(o => o.TradeNo == unpaid).Paid);
		Click(Field<Button>(window, "closeButton"));
		TestGame.WaitUntil(() => !Shown("QrCodePayWindow"), "close did not hide the window");

		// An order the server refuses shows no code, not the last order's; a good one shows its own again.
		string refused = null;
		Application.LogCallback log = (condition, trace, type) => refused = condition.Contains("unknown order T-NOPE") ? condition : refused;
		Application.logMessageReceived += log;
		Lua("ChannelWindows.Show('QrCodePayWindow', 'T-NOPE')");
		TestGame.WaitUntil(() => refused != null, "the refused order was not answered");
		Application.logMessageReceived -= log;
		Assert.True(Shown("QrCodePayWindow"));
		Assert.False(image.enabled);
		Lua("ChannelWindows.Show('QrCodePayWindow', '" + unpaid + "')");
		TestGame.WaitUntil(() => image.enabled, "the good order's code was not shown");
		Assert.Equal(TestGame.Server.BaseUrl + "pay/cashier?tradeNo=" + unpaid, Decode(image));
		Click(Field<Button>(window, "closeButton"));
		TestGame.WaitUntil(() => !Shown("QrCodePayWindow"), "close did not hide the window");
	}

	[Fact]
	public void WebPayLoadsTheCashierPageAndBackAndCloseHide()
	{
		string tradeNo = NewOrder("webpay-1");
		string url = TestGame.Server.BaseUrl + "pay/cashier?tradeNo=" + tradeNo;
		Lua("ChannelWindows.Show('OblerexPayWindows', '" + url + "')");
		TestGame.WaitUntil(() => Shown("OblerexPayWindows") && Window("OblerexPayWindows").GetComponentInChildren<ZenFulcrum.EmbeddedBrowser.Browser>().Html != null, "the pay page did not load");
		SELLARIO.OblerexPayWindows pay = Window("OblerexPayWindows").GetComponent<SELLARIO.OblerexPayWindows>();
		Assert.Equal(url, pay.browser.Url);
		Assert.Contains("Order " + tradeNo + " (webpay-1): unpaid", pay.browser.Html);
		// The loaded page gets the account's label.
		Assert.Contains("Browser For History(", pay.browser.EvaluatedScripts.Last());
		Click(pay.backBtn);
		TestGame.WaitUntil(() => !Shown("OblerexPayWindows"), "back did not hide the pay page");

		Lua("ChannelWindows.Show('OblerexWebWindows', '" + url + "')");
		TestGame.WaitUntil(() => Shown("OblerexWebWindows") && Window("OblerexWebWindows").GetComponent<SELLARIO.OblerexWebWindows>().browser.Html != null, "the page did not load");
		Click(Window("OblerexWebWindows").GetComponent<SELLARIO.OblerexWebWindows>().closeBtn);
		TestGame.WaitUntil(() => !Shown("OblerexWebWindows"), "close did not hide the page");
	}

	[Fact]
	public void WaitWindowTimesOutAfterItsTimeTheToastShowsAndGoesATipStaysUntilConfirmed()
	{
		Lua("ChannelWindows.Show('WaitForNetWindow', 1)");
		Player.RunFrames(2);
		Assert.True(Shown("WaitForNetWindow"));
		// One second at 30 frames a second: still waiting before it, timed out after.
		Player.RunFrames(25);
		Assert.True(Shown("WaitForNetWindow"));
		Assert.True(Player.RunUntil(() => !Shown("WaitForNetWindow"), 15), "the wait did not time out");
		Player.RunFrames(2);
		Assert.True(Shown("ToastPanel"));
		Assert.Equal("Network timeout", Field<Text>(Window("ToastPanel").GetComponent<ZALRARIX.ToastPanel>(), "m_ContenText").text);
		// Two seconds shown, a quarter of a second to fade each way.
		Player.RunFrames(60);
		Assert.True(Shown("ToastPanel"));
		Assert.True(Player.RunUntil(() => !Shown("ToastPanel"), 30), "the toast did not go");

		// A tip stays until confirmed.
		Lua("CS.ZALRARIX.WinManager.Instance:ShowTips('Order received')");
		Player.RunFrames(2);
		ZALRARIX.TipsWindow tips = Window("TipsWindow").GetComponent<ZALRARIX.TipsWindow>();
		Assert.True(Shown("TipsWindow"));
		Assert.Equal("Order received", Field<Text>(tips, "tips").text);
		Click(Field<Button>(tips, "m_ConfirmButton"));
		Player.RunFrames(2);
		Assert.False(Shown("TipsWindow"));
	}
}
