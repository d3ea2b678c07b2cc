using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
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
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		string prefix = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
		probe.Stop();
		HttpListener http = new HttpListener();
		http.Prefixes.Add(prefix);
		http.Start();
		Task.Run(async () =>
		{
			while (http.IsListening)
			{
				HttpListenerContext context = await http.GetContextAsync();
				byte[] body = Encoding.UTF8.GetBytes(Page);
				if (context.Request.Url.AbsolutePath == "/notice")
					context.Response.OutputStream.Write(body);
				else
					context.Response.StatusCode = 404;
				context.Response.Close();
			}
		});
		return prefix;
	}

	static bool WaitFor(System.Func<bool> condition)
	{
		for (int i = 0; i < 500 && !condition(); i++)
		{
			Player.Frame();
			Thread.Sleep(10);
		}
		return condition();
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
		Assert.True(WaitFor(() => view.Html != null));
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
