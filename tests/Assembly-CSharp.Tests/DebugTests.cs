/*
 * Boots the game, runs 20 frames, and checks the frame rate text and DebugModule's two JSON memory
 * reports. The Lua report must list a probe table, and the resource report must list the quality
 * config with its size on disk.
 */
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The frame rate counter and DebugModule's memory reports, made by GameClient's init.
/// </summary>
public class DebugTests
{
	public DebugTests()
	{
		TestGame.Boot();
	}

	[Fact]
	public void FrameRateShownAndMemoryReported()
	{
		Assert.NotNull(QualityModule.m_fpsDebug);
		Player.RunFrames(20);
		Text info = GameObject.Find("DeviceInfo").GetComponentsInChildren<Text>().Single(t => t.text.Length > 0);
		// Expects the current, minimum and maximum FPS all to equal 1/deltaTime truncated, which
		// holds only if all 20 frames had the same deltaTime.
		int fps = (int)(1f / Time.deltaTime);
		Assert.StartsWith(string.Format("FPS: {0}  MIN FPS: {0}  MAX FPS: {0}  AVG: ", fps), info.text);
		Assert.EndsWith("\nVersion: 0", info.text);

		// The probe table has three entries, two array slots and x, so its reported size must be
		// 3.
		object[] r = LuaModule.luaEnv.DoString("DebugProbe = { 1, 2, x = 3 } return CS.DebugModule.CollectLuaTableMemoryInJoson(), CS.DebugModule.CollectMainResMemoryInJson()");
		// Clears the global, so that the probe table does not stay in Lua after the test.
		LuaModule.luaEnv.DoString("DebugProbe = nil");
		JsonElement lua = JsonDocument.Parse((string)r[0]).RootElement;
		Assert.Equal("LuaTable", lua.GetProperty("objType").GetString());
		Assert.Contains(lua.GetProperty("units").EnumerateArray(), u => u.GetProperty("objName").GetString() == "DebugProbe" && u.GetProperty("size").GetInt64() == 3);

		// The quality INI file, loaded at init, is among the text assets with its size.
		JsonElement res = JsonDocument.Parse((string)r[1]).RootElement;
		JsonElement texts = res.GetProperty("typeDatas").EnumerateArray().Single(t => t.GetProperty("objType").GetString() == "TextAsset");
		// The expected size is the file's length on disk in the test's output folder, and the
		// total must be at least that size.
		long iniSize = new FileInfo(Path.Combine(System.AppContext.BaseDirectory, "Assets/Resources/Config/QualityModule.txt")).Length;
		Assert.Contains(texts.GetProperty("units").EnumerateArray(), u => u.GetProperty("objName").GetString() == "QualityModule" && u.GetProperty("size").GetInt64() == iniSize);
		Assert.True(res.GetProperty("totalSize").GetInt64() >= iniSize);
	}
}
