/*
 * Drives QualityModule through its init coroutine, Lua calls and screen changes. It covers the
 * quality tier from the saved PlayerPrefs value and the cache sizes that follow from it. It also
 * covers safe-area anchors read the same under any number format, device queries, the
 * frame-by-frame memory clear and orientation notifications. Tests change process-wide state
 * (PlayerPrefs, environment variables, the current culture, the screen) and restore it in finally
 * blocks.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using GM.Event;
using UnityEngine;
using UnityEngine.Events;
using Xunit;
using ResourceMgr = Resource.ResourceManager;

/// <summary>
/// Quality tiers, device queries and the safe area, through GameClient's init and Lua.
/// </summary>
public class QualityTests
{
	public QualityTests()
	{
		TestGame.Boot();
	}

	/// <summary>
	/// Starts the init coroutine on the game client and runs two frames, which the asserts after
	/// each call rely on being enough for it to finish.
	/// </summary>
	static void RunQualityInit()
	{
		GameClient._Instance.StartCoroutine(QualityModule.Init());
		Player.RunFrames(2);
	}

	[Fact]
	public void TierComesFromTheSavedChoiceOrTheDefaultAndASwitchPersists()
	{
		PlayerPrefs.DeleteKey("Login_BestQuality");
		RunQualityInit();
		// No saved choice: the SDK's default, Middle, with its pool sizes from the INI file.
		Assert.Equal(2, QualityModule.GetRecommandQuality());
		Assert.Equal(60, ResourceMgr.Instance.Cache.MAX_CACHE_COUNT);
		Assert.Equal(15, ResourceMgr.Instance.Cache.MIN_CACHE_COUNT);
		try
		{
			// SetQuality(3) takes effect; the 4 and -1 after it leave the tier at High, and 3 is
			// the value saved.
			LuaModule.luaEnv.DoString("CS.QualityModule.SetQuality(3) CS.QualityModule.SetQuality(4) CS.QualityModule.SetQuality(-1)");
			Assert.Equal(QualityModule.Quality.High, QualityModule._CurrentQuality);
			Assert.Equal(80, ResourceMgr.Instance.Cache.MAX_CACHE_COUNT);
			Assert.Equal(200, QualityModule._SpriteCacheCount);
			// PlayerPrefs is kept here as a tab-separated text file under the persistent data
			// path.
			Assert.Contains("Login_BestQuality\t3", File.ReadAllText(Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt")));

			// The next start reads the saved tier back.
			RunQualityInit();
			Assert.Equal(3, QualityModule.GetRecommandQuality());
			Assert.Equal(80, ResourceMgr.Instance.Cache.MAX_CACHE_COUNT);

			// A saved tier with no settings falls back to the default instead of failing the init.
			PlayerPrefs.SetInt("Login_BestQuality", 7);
			RunQualityInit();
			Assert.Equal(QualityModule.Quality.Middle, QualityModule._CurrentQuality);
			Assert.Equal(60, ResourceMgr.Instance.Cache.MAX_CACHE_COUNT);
		}
		finally
		{
			// Clears the saved choice and reruns the init so later tests start from the default
			// tier's cache sizes.
			PlayerPrefs.DeleteKey("Login_BestQuality");
			RunQualityInit();
		}
	}

	[Fact]
	public void SafeAreaAnchorsReadAlikeWhereTheDecimalMarkIsAComma()
	{
		// A safe area config of its own with fractional anchors, read on Android in such a locale.
		string assets = Directory.CreateTempSubdirectory("assets").FullName;
		Directory.CreateDirectory(Path.Combine(assets, "Resources", "Config"));
		File.WriteAllText(Path.Combine(assets, "Resources", "Config", "QualitySafeArea.txt"),
			"[Model]\ndevice=0\n[Android_Decor]\nand_ipn_anchorMinX=0.05\nand_ipn_anchorMaxX=0.95\nand_ipn_anchorMinX_L=0.04\nand_ipn_anchorMaxX_L=0.96\n");
		CultureInfo culture = CultureInfo.CurrentCulture;
		// A clone of the invariant culture with comma decimals and dot grouping, so a
		// culture-dependent parse would misread 0.05.
		CultureInfo comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
		comma.NumberFormat.NumberDecimalSeparator = ",";
		comma.NumberFormat.NumberGroupSeparator = ".";
		// Saved so the finally block can put the assets path back; UNITY_PLATFORM is simply reset
		// to null.
		string assetsPath = Environment.GetEnvironmentVariable("UNITY_ASSETS_PATH");
		Environment.SetEnvironmentVariable("UNITY_ASSETS_PATH", assets);
		Environment.SetEnvironmentVariable("UNITY_PLATFORM", "Android");
		CultureInfo.CurrentCulture = comma;
		try
		{
			// The init's first step, run at once, reads the config.
			GameClient._Instance.StartCoroutine(QualityModule.Init());
		}
		finally
		{
			// The culture is restored before any frame runs, so only a read in the coroutine's
			// synchronous first step sees the comma culture.
			CultureInfo.CurrentCulture = culture;
			Environment.SetEnvironmentVariable("UNITY_ASSETS_PATH", assetsPath);
			Environment.SetEnvironmentVariable("UNITY_PLATFORM", null);
		}
		Player.RunFrames(2);
		// The landscape anchors, applied last, stand.
		Assert.Equal(new Vector2(0.04f, 0f), QualityModule._SafeAreaAnchorMin);
		Assert.Equal(new Vector2(0.96f, 1f), QualityModule._SafeAreaAnchorMax);
		// Returns the safe area to its default anchors for the other tests.
		QualityModule.ResetSafeArea();
	}

	[Fact]
	public void DeviceQueriesFromLuaAndMemoryClearedOverFrames()
	{
		Environment.SetEnvironmentVariable("UNITY_PLATFORM", "Android");
		try
		{
			RunQualityInit();
			object[] r = LuaModule.luaEnv.DoString("return CS.QualityModule.GetRemainBattery(), CS.QualityModule.TotalMemMB, CS.QualityModule.GetDeviceModel(), CS.QualityModule.GetOrientationOfDevice()");
			Assert.Equal(100.0, Convert.ToDouble(r[0]));
			// Expected total memory in MB: the GC's available bytes divided by 1024 * 1024,
			// truncated.
			Assert.Equal(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024), Convert.ToInt64(r[1]));
			Assert.Equal("Headless Player_LB", r[2]);
			Assert.Equal(1L, Convert.ToInt64(r[3]));
		}
		finally
		{
			Environment.SetEnvironmentVariable("UNITY_PLATFORM", null);
		}

		List<string> log = new List<string>();
		List<string> notes = new List<string>();
		// Keeps only log lines starting with UnloadUnusedAssets, one per clearing step.
		Application.LogCallback onLog = (text, stack, type) => { if (text.StartsWith("UnloadUnusedAssets")) log.Add(text); };
		EventHandler<GameEventArgs> onNote = (sender, e) => notes.Add((string)sender);
		Application.logMessageReceived += onLog;
		EventManager.Instance.Subscribe((int)EventId.Notify, onNote);
		try
		{
			// The first step runs inside the call, sending the notify event and logging step 1
			// before any frame; each frame after that adds one step up to 4.
			LuaModule.luaEnv.DoString("CS.QualityModule.StepClearMemory()");
			Assert.Equal(new[] { NotifyRoomGame.CLIENT_MSG_CLSOE_GVEHICLE }, notes);
			Assert.Equal(new[] { "UnloadUnusedAssets: step ClearMemory1" }, log);
			for (int step = 2; step <= 4; step++)
			{
				Player.RunFrames(1);
				Assert.Equal(step, log.Count);
				Assert.Equal("UnloadUnusedAssets: step ClearMemory" + step, log[step - 1]);
			}
			// Three more frames add nothing: the clear stops after four steps.
			Player.RunFrames(3);
			Assert.Equal(4, log.Count);
		}
		finally
		{
			Application.logMessageReceived -= onLog;
			EventManager.Instance.Unsubscribe((int)EventId.Notify, onNote);
		}
	}

	[Fact]
	public void OrientationChangeFiresOnceAndReanchorsTheSafeArea()
	{
		GameObject go = new GameObject("SafeAreaTest", typeof(RectTransform));
		go.AddComponent<SafeAreaElement>();
		RectTransform rect = go.GetComponent<RectTransform>();
		Assert.Equal(Vector2.one, rect.anchorMax);
		int fired = 0;
		List<int> dispatched = new List<int>();
		UnityAction onChange = () => fired++;
		EventHandler<GameEventArgs> onEvent = (sender, e) => dispatched.Add((int)sender);
		QualityModule.onDeviceOrientationChange.AddListener(onChange);
		EventManager.Instance.Subscribe((int)EventId.DeviceOrientationChange, onEvent);
		try
		{
			// Frames without an orientation change must not fire the event.
			Player.RunFrames(2);
			Assert.Equal(0, fired);
			// Turned the other way, the notch is now on the right: 64 pixels of 1280.
			Screen.safeArea = new Rect(0f, 0f, 1216f, 720f);
			Screen.orientation = ScreenOrientation.LandscapeRight;
			Player.RunFrames(3);
			Assert.Equal(1, fired);
			Assert.Equal(new[] { (int)ScreenOrientation.LandscapeRight }, dispatched);
			// The element's layout is "right": only its right side keeps inside the safe area.
			Assert.Equal(Vector2.zero, rect.anchorMin);
			// 1216 / 1280 = 0.95, so the right anchor moves in to the safe area's edge.
			Assert.Equal(new Vector2(0.95f, 1f), rect.anchorMax);
		}
		finally
		{
			// Restores a full-screen safe area and landscape left, and runs a frame so they are
			// applied before the listeners are removed.
			Screen.safeArea = new Rect(0f, 0f, Screen.width, Screen.height);
			Screen.orientation = ScreenOrientation.LandscapeLeft;
			Player.RunFrames(1);
			QualityModule.onDeviceOrientationChange.RemoveListener(onChange);
			EventManager.Instance.Unsubscribe((int)EventId.DeviceOrientationChange, onEvent);
			UnityEngine.Object.Destroy(go);
		}
	}
}
