using System;
using System.Net;
using System.Text;
using System.Threading;
using UnityEngine;
using XLua;
using Xunit;
using static TestGame;

/// <summary>
/// The classes with generated Lua wraps, each used from Lua (Lua/Wraps.lua) in the running game.
/// </summary>
public class WrapTests
{
	public WrapTests()
	{
		TestGame.Boot();
		LuaModule.luaEnv.DoString("require 'Wraps'");
	}

	/// <summary>A server on 127.0.0.1 that answers /hello with a body and anything else with 404.</summary>
	static HttpListener Serve(out string baseUrl)
	{
		return TestGame.Serve(context =>
		{
			context.Response.StatusCode = context.Request.Url.AbsolutePath == "/hello" ? 200 : 404;
			context.Response.OutputStream.Write(Encoding.UTF8.GetBytes("hello from the server"));
		}, out baseUrl);
	}

	/// <summary>Runs frames, a few milliseconds apart, until Lua's answer has come.</summary>
	static LuaTable AwaitAnswer()
	{
		LuaTable answer = null;
		Assert.True(Player.RunUntil(() =>
		{
			Thread.Sleep(5);
			answer = LuaModule.GetNS("WrapTest").Get<LuaTable>("answer");
			return answer.Get<long>("thread") != 0;
		}, 1000));
		return answer;
	}

	[Fact]
	public void EachWrappedClassWorksFromLua()
	{
		string baseUrl;
		using (HttpListener server = Serve(out baseUrl))
		{
			LuaModule.luaEnv.DoString("WrapTest.Get('" + baseUrl + "hello')");
			LuaTable answer = AwaitAnswer();
			Assert.Equal("hello from the server", answer.Get<string>("body"));
			Assert.Equal(Environment.CurrentManagedThreadId, answer.Get<int>("thread"));

			LuaModule.luaEnv.DoString("WrapTest.Get('" + baseUrl + "missing')");
			answer = AwaitAnswer();
			Assert.Null(answer.Get<string>("body"));
			Assert.Contains("404", answer.Get<string>("err"));
		}
		Assert.Contains("invalid arguments to HttpModule.Get!", Lua<string>("select(2, pcall(CS.HttpModule.Get, 1))"));

		LuaModule.luaEnv.DoString("WrapTest.StartBar()");
		Player.RunFrames(5);
		Assert.Equal("20 0.2 20%", Lua<string>("WrapTest.Bar()"));
		Player.RunFrames(20);
		Assert.Equal("40 0.4 40%", Lua<string>("WrapTest.Bar()"));
		LuaModule.luaEnv.DoString("CS.UnityEngine.Object.DestroyImmediate(WrapTest.bar.gameObject)");

		Assert.Equal("true 1 false 1 true true", Lua<string>("WrapTest.Window()"));
		Assert.Equal("4 6 100 50 10 4 true 3", Lua<string>("WrapTest.GridParams()"));
	}
}
