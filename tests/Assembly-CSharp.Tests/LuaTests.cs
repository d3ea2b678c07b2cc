/*
 * Boots the game, whose init runs the entry script, and checks the Lua bridge from both sides. It
 * covers values the script left in its namespaces, delegates bound by LuaTables, and Lua errors
 * surfacing as LuaException. It also covers overload choice and member visibility, LuaComponent
 * handlers, and handler order on quit in a separate process.
 */
using System;
using System.IO;
using UnityEngine;
using XLua;
using Xunit;

/// <summary>
/// The Lua bridge, through GameClient's init running the entry script Lua/main.lua.
/// </summary>
public class LuaTests
{
	public LuaTests()
	{
		TestGame.Boot();
	}

	[Fact]
	public void ScriptCallsCSharpAndCatchesItsErrors()
	{
		// Start is a table the entry script filled while it ran, so these asserts read recorded
		// results instead of calling into Lua.
		LuaTable start = LuaModule.GetNS("Start");
		Assert.Same(GameClient._Instance, start.Get<GameClient>("client"));
		Assert.Same(GameClient._Instance, start.Get<GameClient>("fromCoroutine"));
		// ok and err hold a failed C# call the script caught; badOk and badErr come from an
		// AddFunc call with arguments it rejects.
		Assert.False(start.Get<bool>("ok"));
		Assert.Contains("ArgumentNullException", start.Get<string>("err"));
		Assert.False(start.Get<bool>("badOk"));
		Assert.Contains("invalid arguments to LuaComponent.AddFunc", start.Get<string>("badErr"));
	}

	[Fact]
	public void LuaTablesBindWhatTheScriptDefines()
	{
		Assert.True(LuaModule.luaEnv.Global.Get<bool>("Bound"));
		Assert.Equal("npc", LuaTables.npcTable.Get<string>("name"));
		LuaTables.Msg(LuaTables.ClientUtil, "hello");
		Assert.Equal("hello", LuaTables.ClientUtil.Get<string>("last"));
		Assert.Equal(3.0, LuaTables.GetLuaMem(LuaTables.ClientUtil));
		// Lua integers arrive in C# as long, hence 10L rather than 10.
		Assert.Equal(10L, LuaTables.OnNotify.Call(1, 2, 3, 4)[0]);
		LuaTables.OnNotify_C(2, 2, 2, 2);
		Assert.Equal(8, LuaModule.luaEnv.Global.Get<int>("Notified"));
		string text;
		Assert.True(LuaModule.GetFunction<LuaTables.IIS_BSDel>("CheckName")(LuaTables.ClientUtil, 1, 5, "abc", out text));
		Assert.Equal("abc:3", text);
		// Names the script never defined bind to null instead of throwing.
		Assert.Null(LuaTables.fubenTable);
		Assert.Null(LuaTables.SimpleTap);
		Assert.Null(LuaModule.GetFunction("NpcMgr"));

		// UnInit lets go of every script handle Init took, the typed functions too.
		LuaTables.UnInit();
		Assert.True(LuaTables.Msg == null && LuaTables.GetLuaMem == null && LuaTables.OnNotify_C == null);
		// Binds everything again so later tests sharing this Lua state still find these handles.
		LuaTables.Init();
	}

	[Fact]
	public void LuaErrorReachesCSharpAsException()
	{
		LuaException e = Assert.Throws<LuaException>(() => LuaModule.GetFunction("Fail").Call());
		Assert.Contains("script failed", e.Message);
	}

	[Fact]
	public void LuaCallsPickTheBestFitExpandParamsReachPublicMembersOnlyAndMakeDefaultStructs()
	{
		LuaModule.luaEnv.DoString("require 'Bridge'");
		LuaTable bridge = LuaModule.GetNS("Bridge");
		Assert.Equal(3.5, bridge.Get<object>("max"));
		Assert.Equal(2.25, bridge.Get<object>("abs"));
		Assert.Equal(UnityEngine.Vector3.zero, bridge.Get<UnityEngine.Vector3>("zero"));
		LuaTable echoed = bridge.Get<LuaTable>("echoed");
		Assert.Equal(1L, echoed.Get<object>("a"));
		Assert.Equal(2L, echoed.Get<object>("b"));
		Assert.Equal(1L, bridge.Get<long>("got"));
		Assert.False(bridge.Get<bool>("setOk"));
		Assert.Contains("_InitFlag", bridge.Get<string>("setErr"));
		Assert.True(GameClient._InitFlag);
	}

	[Fact]
	public void LuaComponentRunsHandlersUntilRemoved()
	{
		LuaTable comp = LuaModule.GetNS("Comp");
		long before = comp.Get<long>("updates");
		Player.RunFrames(2);
		// The counter grows by 22 over two frames; once RemoteFunc removes Update, it must stay
		// put.
		Assert.Equal(before + 22, comp.Get<long>("updates"));
		comp.Get<LuaComponent>("component").RemoteFunc("Update");
		Player.RunFrames(2);
		Assert.Equal(before + 22, comp.Get<long>("updates"));
	}

	[Fact]
	public void QuitRunsTheLuaHandlersBeforeTheEnvGoes()
	{
		// Quitting ends the game, so this runs the program on its own, from an entry script of its own.
		string data = Directory.CreateTempSubdirectory("quit").FullName;
		// Scripts are read from the Persistent folder under the data path, so the file written
		// here is the entry script for that run.
		string scripts = Path.Combine(data, "Persistent", LuaModule.ScriptsFolder);
		Directory.CreateDirectory(scripts);
		File.WriteAllText(Path.Combine(scripts, LuaModule.EntryScript + ".lua"),
			"local c = CS.UnityEngine.GameObject('Quitting'):AddComponent(typeof(CS.LuaComponent))\n" +
			"c:AddFunc('OnApplicationQuit', function() CS.UnityEngine.Debug.Log('lua quit') end)\n" +
			"c:AddFunc('OnDestroy', function() CS.UnityEngine.Debug.Log('lua destroy') end)\n");
		// Runs the program in a process of its own on that data folder and returns what it
		// printed.
		string output = TestGame.RunProgram(data, 5);
		Assert.Contains("GameClient: init finished", output);
		Assert.Contains("lua quit", output);
		Assert.Contains("lua destroy", output);
		Assert.DoesNotContain("Exception", output);
	}
}
