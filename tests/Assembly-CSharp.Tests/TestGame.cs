using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The one running game of the test process: the player stand-in loads the boot scene once, in a
/// data folder of its own, and runs frames until GameClient has finished its init.
/// </summary>
public static class TestGame
{
	public static readonly string DataPath = Path.Combine(Path.GetTempPath(), "assembly-csharp-tests-" + Environment.ProcessId);

	static bool s_booted;

	public static void Boot()
	{
		if (s_booted)
			return;
		s_booted = true;
		Environment.SetEnvironmentVariable("UNITY_DATA_PATH", DataPath);
		// The Lua tests' scripts must be in the scripts folder before the game starts Lua and runs the entry script.
		Directory.CreateDirectory(LuaModule.ScriptsPath);
		foreach (string file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Lua")))
			File.Copy(file, Path.Combine(LuaModule.ScriptsPath, Path.GetFileName(file)), true);
		Player.Boot();
		Assert.True(Player.RunUntil(() => GameClient._InitFlag), "GameClient did not finish its init");
	}
}
