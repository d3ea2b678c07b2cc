using System.Text;
using UnityEngine;
using Vuplex.WebView;
using XLua;
using Xunit;

/// <summary>
/// The in-game web view from Lua: UniWebViewProxy loads a URL and an HTML body into its web view
/// and tears it down when disabled.
/// </summary>
public class WebViewTests
{
	const string Page = "<html><body><h1>Notice</h1></body></html>";

	/// <summary>An HTTP server on 127.0.0.1 that answers /notice with the page and any other path with 404.</summary>
	static string Serve()
	{
		string prefix;
		TestGame.Serve(context =>
		{
			if (context.Request.Url.AbsolutePath == "/notice")
				context.Response.OutputStream.Write(Encoding.UTF8.GetBytes(Page));
			else
				context.Response.StatusCode = 404;
		}, out prefix);
		return prefix;
	}

	[Fact]
	public void ScriptLoadsUrlThenHtmlAndDisablingTearsTheViewDown()
	{
		TestGame.Boot();
		string url = Serve() + "notice";
		LuaEnv lua = LuaModule.luaEnv;
		lua.DoString("require 'WebView'");
		lua.DoString("WebViewTest.Open()");
		UniWebViewProxy proxy = LuaModule.GetNS("WebViewTest").Get<UniWebViewProxy>("proxy");
		Assert.Null(proxy.GetComponentInChildren<CanvasWebViewPrefab>());

		LuaModule.GetNS("WebViewTest").Get<LuaFunction>("LoadUrl").Call(url);
		CanvasWebViewPrefab prefab = proxy.GetComponentInChildren<CanvasWebViewPrefab>();
		IWebView view = prefab.WebView;
		TestGame.WaitUntil(() => view.Html != null, "the page did not load");
		Assert.Equal(url, view.Url);
		Assert.Equal(Page, view.Html);

		LuaModule.GetNS("WebViewTest").Get<LuaFunction>("LoadBody").Call("<p>Rewards</p>");
		Assert.Same(prefab, proxy.GetComponentInChildren<CanvasWebViewPrefab>());
		Assert.Null(view.Url);
		Assert.Contains("<body><p>Rewards</p></body>", view.Html);

		lua.DoString("WebViewTest.Hide()");
		Player.Frame();
		Assert.True(view.IsDisposed);
		Assert.True(prefab == null);
		lua.DoString("WebViewTest.Close()");
		Player.Frame();
	}
}
