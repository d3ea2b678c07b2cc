/*
 * Drives the UI display components through scenes that Lua's UID functions build, then fetches the
 * objects back with Lua<T>. Each test steps the player frame by frame, presses screen points or
 * calls component methods, and then reads the components' fields. Mp4 builds tiny movie files. One
 * is used by a separately started game program and one by the in-process video player. Remote
 * images come from a local HTTP handler, and failures are seen through Unity's log callback.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static TestGame;

/// <summary>
/// The UI's displays: countdowns, titles and red dots, the UI settings, the start-up screen and message
/// box, masks and render glue, and media, run frame by frame. Lua/UIDisplay.lua builds each test's UI.
/// </summary>
public class UIDisplayTests : UITest
{
	public UIDisplayTests() : base("UIDisplay", "UID")
	{
	}

	/// <summary>An MP4 holding only its movie header: a duration of the seconds given.</summary>
	static byte[] Mp4(int milliseconds)
	{
		// An 8-byte moov header plus a 28-byte mvhd box make 36 bytes, which reach just past the
		// mvhd duration field.
		byte[] data = new byte[8 + 8 + 20];
		// Put writes a 32-bit value big-endian at the given offset, the byte order MP4 box fields
		// use; for example 36 becomes 00 00 00 24.
		void Put(int at, uint value)
		{
			data[at] = (byte)(value >> 24);
			data[at + 1] = (byte)(value >> 16);
			data[at + 2] = (byte)(value >> 8);
			data[at + 3] = (byte)value;
		}
		// The outer size covers the whole array, so moov holds exactly the one mvhd box.
		Put(0, (uint)data.Length);
		data[4] = (byte)'m'; data[5] = (byte)'o'; data[6] = (byte)'o'; data[7] = (byte)'v';
		// The mvhd box runs from offset 8 to the end. Its version, flags, creation and
		// modification times at offsets 16 to 27 stay zero.
		Put(8, 28);
		data[12] = (byte)'m'; data[13] = (byte)'v'; data[14] = (byte)'h'; data[15] = (byte)'d';
		// A timescale of 1000 units a second makes the duration at offset 32 count milliseconds,
		// so Mp4(500) lasts half a second.
		Put(28, 1000);
		Put(32, (uint)milliseconds);
		return data;
	}

	[Fact]
	public void CountdownsEndTitlesShowAndRedDotFollowsLua()
	{
		LuaModule.luaEnv.DoString("UID.Countdowns()");
		UISkillCountDown skill = Lua<UISkillCountDown>("UID.skill");
		Player.Frame();
		// After the first frame the skill shows a whole-second count, its mask is under half full,
		// and its effect stays hidden until the cooldown ends.
		Assert.Equal("1", skill._CD.text);
		Assert.InRange(skill._Mask.fillAmount, 0.4f, 0.5f);
		Assert.False(skill._Effect.gameObject.activeSelf);
		Text state = Lua<UIStateCountDown>("UID.state")._CD;
		Assert.Equal("1.5", state.text);
		// The state shows one decimal place, and 15 frames take 0.5 off its 1.5.
		Player.RunFrames(15);
		Assert.Equal("1.0", state.text);
		// After 32 frames in all, the skill has run out: the text is blank, the mask is empty and
		// the effect is shown.
		Player.RunFrames(16);
		Assert.Equal("", skill._CD.text);
		Assert.Equal(0f, skill._Mask.fillAmount);
		Assert.True(skill._Effect.gameObject.activeSelf);
		// The state countdown ends later, 47 frames in, and clears both its text and its mask.
		Player.RunFrames(15);
		Assert.Equal("", state.text);
		Assert.Equal(0f, Lua<UIStateCountDown>("UID.state")._Mask.fillAmount);

		// Red text with an orange-to-gold gradient and a black outline at a fifth of full alpha.
		UITitle title = Lua<UITitle>("UID.title");
		Assert.Equal("Hero", title._Title.text);
		Assert.Equal(InGameColor.GetColor(2), title._Title.color);
		Assert.True(title._TitleGradient.enabled);
		Assert.Equal(InGameColor.GetColor(6), title._TitleGradient.topColor);
		Assert.Equal(InGameColor.GetColor(7), title._TitleGradient.bottomColor);
		// Only the outline's red channel and alpha are compared, and alpha only to three decimal
		// places.
		Assert.Equal(InGameColor.GetColor(8).r, title._TitleOutline.effectColor.r);
		Assert.Equal(0.2, title._TitleOutline.effectColor.a, 3);
		// The plain title reports an offset of 24, while the tong title reports none.
		Assert.Equal(24f, title.GetOffset());
		Assert.Equal(0f, Lua<UITongTitle>("UID.tong").GetOffset());

		// The honor title sits half its height to the right, the name after it.
		GameObject honorGo = new GameObject("Honor", typeof(RectTransform));
		// The object stays inactive so that AddComponent doesn't run the component's Awake before
		// reflection fills its fields.
		honorGo.SetActive(false);
		UIHonorTitle honor = honorGo.AddComponent<UIHonorTitle>();
		Text honorText = new GameObject("HonorText", typeof(RectTransform)).AddComponent<Text>();
		Text playerName = new GameObject("Name", typeof(RectTransform)).AddComponent<Text>();
		honorText.rectTransform.sizeDelta = new Vector2(80, 20);
		playerName.rectTransform.sizeDelta = new Vector2(60, 20);
		// Reflection fills three non-public instance fields. A misspelt name makes GetField return
		// null and SetValue throw.
		foreach (var (field, value) in new (string, object)[] { ("_HonorTitle", honorText), ("playerName", playerName), ("FontOutline", honorGo.AddComponent<Shadow>()) })
			typeof(UIHonorTitle).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(honor, value);
		honor.Init(Lua<GameObject>("UID.canvas").transform);
		// The second argument picks the name's colour, here InGameColor 3. The 20-high honor text
		// lands at x 10.
		honor.SetHonorTitle("Champion", "3");
		Assert.Equal(InGameColor.GetColor(3), playerName.color);
		Assert.Equal(new Vector3(10, 0, 0), honorText.transform.localPosition);
		Assert.Equal(new Vector3(40, 0, 0), playerName.transform.localPosition);
		// The two texts were never parented under honorGo, so each is destroyed by itself.
		UnityEngine.Object.Destroy(honorText.gameObject);
		UnityEngine.Object.Destroy(playerName.gameObject);

		// Event 7 is counted from the start; the dot goes out when Lua's count drops, back when 8 rises.
		UIRedPoint dot = Lua<UIRedPoint>("UID.dot");
		Assert.True(dot.RedPoint.activeSelf);
		// The dot's image uses the one sprite shared through ResourceGlobal.
		Assert.Same(ResourceGlobal._RedPointSprite, dot.RedPoint.GetComponent<Image>().sprite);
		LuaModule.luaEnv.DoString("RedPointMgr:SetCount(7, 0)");
		Assert.False(dot.RedPoint.activeSelf);
		LuaModule.luaEnv.DoString("RedPointMgr:SetCount(8, 3)");
		Assert.True(dot.RedPoint.activeSelf);
		// Deactivating the dot must unregister it, so Lua's points[8] then holds no entries. The
		// Lua code counts them with pairs because # counts only sequence keys.
		dot.gameObject.SetActive(false);
		Assert.Equal(0L, Lua<long>("(function() local n = 0 for _ in pairs(RedPointMgr.points[8]) do n = n + 1 end return n end)()"));
	}

	[Fact]
	public void SortingOrdersComeFromTheShippedTable()
	{
		// UISetting is read through Lua's CS bridge. UIBag sorts at 200 and reacts to the system
		// back key, and UIMain doesn't react to it.
		Assert.Equal(200L, Lua<long>("CS.UISetting.GetUISortingOrder('UIBag')"));
		Assert.True(Lua<bool>("CS.UISetting.IsAffectedBySystemBack('UIBag')"));
		Assert.False(Lua<bool>("CS.UISetting.IsAffectedBySystemBack('UIMain')"));
		// An unknown window name gets m_UndefineCode rather than an error, and ContainsKey is
		// false for it.
		Assert.Equal(UISetting.m_UndefineCode, Lua<long>("CS.UISetting.GetUISortingOrder('UINoSuchWindow')"));
		Assert.False(Lua<bool>("CS.UISetting.ContainsKey('UINoSuchWindow')"));
		// Joining with commas also checks the order of the preload table.
		Assert.Equal("UIMain,UIMessageBox", Lua<string>("table.concat(CS.UISetting.GetPreloadTable(), ',')"));

		string opened = null;
		// GotoOutgameWeb is observed through the log message it produces. The handler keeps the
		// last message and is removed straight after the call, so later logs can't overwrite it.
		Application.LogCallback log = (condition, trace, type) => opened = condition;
		Application.logMessageReceived += log;
		LuaModule.luaEnv.DoString("CS.UISetting.GotoOutgameWeb('http://127.0.0.1/notice')");
		Application.logMessageReceived -= log;
		Assert.Equal("Application.OpenURL: http://127.0.0.1/notice", opened);
	}

	[Fact]
	public void StartUpScreenStepsThroughTheUpdaterAndTheBoxCallsBack()
	{
		LuaModule.luaEnv.DoString("UID.StartUp()");
		UIStartUp startUp = Lua<UIStartUp>("UID.startUp");
		Player.Frame();
		startUp.SetUpdateState(SolraVik.UpdaterState.CheckVersion);
		Assert.Equal("Checking the version", startUp._LoadingMainInfo.text);
		Assert.True(startUp._Loading.activeSelf);
		// Download swaps the first loading object for the second.
		startUp.SetUpdateState(SolraVik.UpdaterState.Download);
		Assert.False(startUp._Loading.activeSelf);
		Assert.True(startUp._Loading2.activeSelf);
		// The bar moves toward 60 over several frames rather than jumping. One frame leaves the
		// fill between 0.01 and 0.2, and thirty more bring the label to 60%.
		startUp.OnLoadingProgress(60);
		Player.Frame();
		Assert.InRange(startUp._LoadingImg.fillAmount, 0.01f, 0.2f);
		Player.RunFrames(30);
		Assert.Equal("60%", startUp._LoadingPercent.text);
		startUp.SetUpdateState(SolraVik.UpdaterState.Finish);
		Assert.True(startUp._Loading.activeSelf);
		// Finishing hides the whole start-up screen, not only its loading parts.
		startUp.OnLoadingFinished();
		Assert.False(startUp.gameObject.activeSelf);

		// OK at screen 440, Cancel at 640; no centre button, so a click at 840 does nothing.
		LuaModule.luaEnv.DoString("UID.Ask('Quit?')");
		Assert.Equal("Quit?", UISysMessageBox.instance.textMsg.text);
		Assert.Equal("Cancel", UISysMessageBox.instance.btnLabel[1].text);
		Press(new Vector2(840, 160));
		// UID.Take returns an empty string when no button fired.
		Assert.Equal("", Lua<string>("UID.Take()"));
		Press(new Vector2(640, 160));
		Assert.Equal("cancel", Lua<string>("UID.Take()"));
		// The box hides after a choice, so it is asked again to check the OK button.
		Assert.False(UISysMessageBox.instance.gameObject.activeSelf);
		LuaModule.luaEnv.DoString("UID.Ask('Again?')");
		Press(new Vector2(440, 160));
		Assert.Equal("ok", Lua<string>("UID.Take()"));
	}

	[Fact]
	public void MaskPassesTheHoleAndGlueSetsClipSortingAnchorAndEffects()
	{
		LuaModule.luaEnv.DoString("UID.Masks()");
		Player.Frame();

		// Inside the hole the click reaches the button under the mask; outside the mask takes it.
		Press(new Vector2(840, 460));
		Assert.Equal("under", Lua<string>("UID.Take()"));
		Press(new Vector2(300, 460));
		Assert.Equal("", Lua<string>("UID.Take()"));

		// The renderer clips to the mask's world rectangle.
		MaterialPropertyBlock block = new MaterialPropertyBlock();
		Lua<Renderer>("UID.renderer").GetPropertyBlock(block);
		Assert.Equal(1f, block.GetFloat(Shader.PropertyToID("_EnableClipRect")));
		// The mask's world rectangle, 200 by 100, runs from (40, 110) to (240, 210).
		Assert.Equal(new Vector4(40, 110, 240, 210), block.GetVector(Shader.PropertyToID("_ClipRect")));

		Transform anchor = Lua<GameObject>("UID.anchor").transform;
		// The anchor gets exactly one child, placed at its origin.
		Assert.Equal(1, anchor.childCount);
		Assert.Equal(Vector3.zero, anchor.GetChild(0).localPosition);
		Assert.Equal(15, Lua<RelativeSortingGroup>("UID.sorting").GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder);
		// The highlight canvas overrides its inherited sorting with the Guide layer at order 20.
		Canvas highlight = Lua<GameObject>("UID.highlight").GetComponent<Canvas>();
		Assert.True(highlight.overrideSorting);
		Assert.Equal("Guide", highlight.sortingLayerName);
		Assert.Equal(20, highlight.sortingOrder);
		// 1280x720 is wider than 1920x1200: the height is kept.
		Assert.Equal(1f, Lua<CanvasScaler>("UID.scaler").matchWidthOrHeight);
		// UICameraController hands back the camera the Lua scene created.
		Assert.Same(Lua<Camera>("UID.camera"), UICameraController.GetCamera());

		// One icon a series, water the third.
		GameObject seriesGo = new GameObject("Series");
		seriesGo.transform.SetParent(Lua<GameObject>("UID.canvas").transform);
		UISeriesSetting series = seriesGo.AddComponent<UISeriesSetting>();
		series.seriesList = new System.Collections.Generic.List<GameObject>();
		// Five icons, one for each series, in the order SetSeries indexes them.
		for (int i = 0; i < 5; i++)
			series.seriesList.Add(new GameObject("Icon" + i));
		foreach (GameObject icon in series.seriesList)
			icon.transform.SetParent(seriesGo.transform);
		// GameObject.Find looks the object up by name, so no other active object may be called
		// Series.
		LuaModule.luaEnv.DoString("CS.UnityEngine.GameObject.Find('Series'):GetComponent(typeof(CS.UISeriesSetting)):SetSeries(CS.NpcSeriesType.emSERIES_WATER)");
		Assert.Equal(new[] { false, false, true, false, false }, series.seriesList.ConvertAll(icon => icon.activeSelf).ToArray());

		UIShowEffect effects = Lua<UIShowEffect>("UID.effects");
		GameObject panel = Lua<GameObject>("UID.panel");
		// A scale of 2 becomes the spawned effect's local scale. Count tracks live effects, and
		// recycling removes the child from the panel again.
		effects.ShowEffect("effect/ui/ui_touch", panel, true, 2f);
		Assert.Equal(1, effects.Count);
		Assert.Equal(1, panel.transform.childCount);
		Assert.Equal(new Vector3(2, 2, 2), panel.transform.GetChild(0).localScale);
		effects.RecycleEffectItem();
		Assert.Equal(0, effects.Count);
		Assert.Equal(0, panel.transform.childCount);
	}

	[Fact]
	public void MoviesPlayToTheirEndAndImagesLoadFromTheServerOrCache()
	{
		// The launch CG holds the init for its second; the test game's boot had none and went on.
		string data = Path.Combine(Path.GetTempPath(), "assembly-csharp-movie-" + Environment.ProcessId);
		// The launch movie must sit under StreamingAssets/Data/movie inside the data folder the
		// program is started with.
		Directory.CreateDirectory(Path.Combine(data, "StreamingAssets", "Data", "movie"));
		File.WriteAllBytes(Path.Combine(data, "StreamingAssets", "Data", "movie", "launch.mp4"), Mp4(1000));
		// The same data runs twice, with 20 and then 60. Only the longer run gets past the
		// one-second movie to the end of init.
		string shortRun = TestGame.RunProgram(data, 20);
		Assert.Contains("GameClient: playing launch.mp4", shortRun);
		Assert.DoesNotContain("GameClient: init finished", shortRun);
		Assert.Contains("GameClient: init finished", TestGame.RunProgram(data, 60));
		Directory.Delete(data, true);

		// The PC video of half a second ends and takes its object with it.
		string movies = Path.Combine(Application.streamingAssetsPath, "Data", "movie");
		Directory.CreateDirectory(movies);
		File.WriteAllBytes(Path.Combine(movies, "pc_end.mp4"), Mp4(500));
		LuaModule.luaEnv.DoString("UID.Video('pc_end.mp4')");
		GameObject video = Lua<GameObject>("UID.video");
		Player.RunFrames(10);
		Assert.NotNull(video.GetComponent<RawImage>().texture);
		Player.RunFrames(10);
		// Unity's overloaded == makes a destroyed object equal null, so Assert.Null would not see
		// it as gone.
		Assert.True(video == null);

		// One request for two images of the same url; an unreachable one stays blank.
		int hits = 0;
		string prefix;
		using (TestGame.Serve(context =>
		{
			// Hits are counted with Interlocked because the handler may run off the test thread.
			Interlocked.Increment(ref hits);
			// A PNG's signature and header: 48 by 32.
			byte[] png = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0, 0, 0, 13, 0x49, 0x48, 0x44, 0x52, 0, 0, 0, 48, 0, 0, 0, 32, 8, 6, 0, 0, 0 };
			context.Response.OutputStream.Write(png, 0, png.Length);
		}, out prefix))
		{
			string url = prefix + "icon.png";
			RawImage first = Lua<RawImage>("UID.Remote('First', '" + url + "')");
			TestGame.WaitUntil(() => first.texture != null, "the image did not load");
			Assert.Equal(48, first.texture.width);
			Assert.Equal(32, first.texture.height);
			RawImage second = Lua<RawImage>("UID.Remote('Second', '" + url + "')");
			// The second image gets the very same texture without a second request, so the cache
			// is keyed by url.
			Assert.Same(first.texture, second.texture);
			Assert.Equal(1, hits);
		}
		string failed = null;
		// Once the server is disposed, gone.png can't be reached. The handler keeps only the first
		// message that mentions it and ignores others.
		Application.LogCallback log = (condition, trace, type) => failed = failed ?? (condition.Contains("gone.png") ? condition : null);
		Application.logMessageReceived += log;
		RawImage blank = Lua<RawImage>("UID.Remote('Blank', '" + prefix + "gone.png')");
		TestGame.WaitUntil(() => failed != null, "the unreachable image logged no error");
		Application.logMessageReceived -= log;
		Assert.Null(blank.texture);

		// The path's logic points scaled by 0.1 about the 100x80 minimap's centre.
		LineRenderer line = Lua<LineRenderer>("UID.Path()");
		// The line renderer is filled after two frames.
		Player.RunFrames(2);
		Assert.Equal(3, line.positionCount);
		Assert.Equal(new Vector3(-40, -20, 0), line.GetPosition(0));
		Assert.Equal(new Vector3(0, -20, 0), line.GetPosition(1));
		Assert.Equal(new Vector3(0, 50, 0), line.GetPosition(2));
	}
}
