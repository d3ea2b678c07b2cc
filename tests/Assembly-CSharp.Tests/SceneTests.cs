using System.Collections.Generic;
using System.Reflection;
using Game.Common;
using Resource;
using UnityEngine;
using UnityEngine.SceneManagement;
using XLua;
using Xunit;

/// <summary>
/// Scene loading: the native core's calls into SceneModule (joined by GameClient's init), the
/// scene scripts of Lua/Scene.lua, and the frames of the player loop.
/// </summary>
public class SceneTests
{
	public SceneTests()
	{
		TestGame.Boot();
		LuaModule.luaEnv.DoString("require 'Scene'");
	}

	static LuaTable Lua
	{
		get { return LuaModule.GetNS("Scene"); }
	}

	/// <summary>
	/// The core asks for a map; the load runs over frames until the core's question says it is
	/// done. Gives the Unity scene that came in.
	/// </summary>
	static string LoadMap(string name, int id)
	{
		KeepOthersObjects();
		List<string> scenes = new List<string>();
		UnityEngine.Events.UnityAction<Scene, LoadSceneMode> onLoaded = (scene, mode) => scenes.Add(scene.name);
		SceneManager.sceneLoaded += onLoaded;
		CppApi.LoadMap(name, "", id);
		int busyFrames = 0;
		Assert.True(Player.RunUntil(() => !CppApi.IsLoadScene() || ++busyFrames < 0, 200), "the load of " + name + " did not end");
		Assert.True(busyFrames > 1, "the load took no frames");
		// The core's next request is taken once the loading steps are through.
		Assert.True(Player.RunUntil(() => SceneModule.loadState == SceneModule.LoadState.Idle, 10));
		SceneManager.sceneLoaded -= onLoaded;
		return Assert.Single(scenes);
	}

	/// <summary>
	/// The tests share one game: a map load here must not destroy what the boot and the other
	/// tests made, so those objects are kept as DontDestroyOnLoad ones are.
	/// </summary>
	static void KeepOthersObjects()
	{
		MethodInfo live = typeof(Player).GetMethod("LiveObjects", BindingFlags.NonPublic | BindingFlags.Static);
		foreach (GameObject go in (List<GameObject>)live.Invoke(null, null))
			if (go.transform.parent == null)
				Object.DontDestroyOnLoad(go);
	}

	static void EnsureMap(string name, int id)
	{
		if (SceneModel.Instance.SceneDef.MapId != id)
			LoadMap(name, id);
	}

	/// <summary>The core binds a new character of its own to the loaded map as the player.</summary>
	static Character BindPlayer(int id)
	{
		Character character = new Character(id);
		CppApi.BindPlayerObj("自己", "1001", id);
		return character;
	}

	[Fact]
	public void CoreLoadsMapsOneAfterAnotherAndReloads()
	{
		if (SceneModel.Instance.SceneDef.MapId == 1)
			LoadMap("map_b", 2);
		int switches = Lua.Get<int>("switches");
		Assert.Equal("map_a", LoadMap("map_a", 1));
		Assert.Equal(switches + 1, Lua.Get<int>("switches"));
		Assert.True(Lua.Get<bool>("loadingDuringSwitch"));
		// The load-done step hands the new level to Lua and takes the map's definition.
		Assert.Equal("map_a", Lua.Get<string>("mapName"));
		Assert.Equal("map_a", SceneModel.Instance.SceneDef.MapPath);
		Assert.Same(SceneModule.MapObject.transform.GetChild(0).gameObject, Lua.Get<SceneRepresent>("represent").gameObject);
		Assert.Equal(1, SceneModule.MapObject.transform.childCount);
		Assert.Equal(1, SceneModel.Instance.SceneDef.MapId);

		Assert.Equal("map_b", LoadMap("map_b", 2));
		Assert.Equal("map_b", Lua.Get<string>("mapName"));
		Assert.Equal(2, SceneModel.Instance.SceneDef.MapId);

		// Asked again for the map in place, the game loads nothing.
		CppApi.LoadMap("map_b", "", 2);
		Assert.False(CppApi.IsLoadScene());

		// The core asks for another map as map_a's scene comes in: that request is dropped and
		// leaves the map unset, so asking for map_a again reloads it through the scene "test_0".
		UnityEngine.Events.UnityAction<Scene, LoadSceneMode> askAgain = (scene, mode) => CppApi.LoadMap("map_b", "", 2);
		SceneManager.sceneLoaded += askAgain;
		CppApi.LoadMap("map_a", "", 1);
		Player.RunUntil(() => SceneModule.loadState == SceneModule.LoadState.Idle, 200);
		SceneManager.sceneLoaded -= askAgain;
		Assert.Equal(-1, SceneModel.Instance.SceneDef.MapId);
		Assert.Equal("test_0", LoadMap("map_a", 1));
		Assert.Equal("map_a", Lua.Get<string>("mapName"));
		Assert.Equal(1, SceneModel.Instance.SceneDef.MapId);

		// A map name no scene file knows still comes in, as an empty scene of that name.
		Assert.Equal("no_such_map", LoadMap("no_such_map", 99));
		Assert.Equal(99, SceneModel.Instance.SceneDef.MapId);
		Assert.Null(SceneModel.Instance.SceneDef.MapPath);
	}

	[Fact]
	public void LuaQueriesMapSettingsAndDownloadProgress()
	{
		EnsureMap("map_a", 1);
		LuaModule.luaEnv.DoString(@"
			local M = CS.SceneModule
			M.InitMapDownloadInfo('map_a')
			Dl = { need = M.NeedDownloadMap('map_a') }");
		// The map's name, scene info and scroll paths come from MapSettings.txt.
		Assert.Equal(new[] { "map_a", "data3/configs/sceneinfo/map_a.sceneinfo", "data3/configs/scroll/map_a.scroll" }, SceneModule.mapDownloadInfos.Keys);
		SceneModule.mapDownloadInfos["map_a"].size = 2000;
		LuaModule.luaEnv.DoString(@"
			local M = CS.SceneModule
			M.UpdateMapDownloadProgress('map_a', true, 0.25, 1)
			Dl.part, Dl.total = M.GetDownloadedSize('map_a'), M.GetMapTotalSize('map_a')
			M.UpdateMapDownloadProgress('map_a', false, 1, 1)
			Dl.needAfter, Dl.done = M.NeedDownloadMap('map_a'), M.GetDownloadedSize('map_a')");
		LuaTable dl = LuaModule.GetNS("Dl");
		Assert.True(dl.Get<bool>("need"));
		Assert.Equal(500, dl.Get<int>("part"));
		Assert.Equal(2000, dl.Get<int>("total"));
		Assert.False(dl.Get<bool>("needAfter"));
		Assert.Equal(2000, dl.Get<int>("done"));
		Assert.Equal("map_b", SceneModule.ms_MapSetting[2].mapName);
		Assert.Null(SceneModule.ms_MapSetting[2].scrollPath);
	}

	[Fact]
	public void SceneScrollsFollowTheBoundPlayer()
	{
		EnsureMap("map_a", 1);
		int sliders = Lua.Get<int>("sliders");
		Character character = BindPlayer(7);
		Assert.Equal(sliders + 1, Lua.Get<int>("sliders"));
		Assert.Equal(100, character.MaxHP);
		Assert.Equal("自己", character.GetCharRoot().name);

		GameObject layerGO = new GameObject("ScrollLayers");
		GameObject cover = new GameObject("Cover");
		ScrollCtrl ctrl = layerGO.AddComponent<ScrollCtrl>();
		ScrollCoverLayer layer = new ScrollCoverLayer
		{
			Datas = new List<ScrollCoverData> { new ScrollCoverData { ScrollGO = cover, XSpeed = 0.5f, YSpeed = 0.25f } },
			Range = new Vector2Int { x = 4, y = 4 },
		};
		ctrl.ScrollCoverLayer = new List<ScrollCoverLayer> { layer };
		ctrl.ScrollCoverDistantLayer = new List<ScrollCoverLayer>();

		Transform sceneRoot = ModelManager._SceneScroll.transform;
		Vector3 target = new Vector3(10f, 5f, 0f);
		character.GetCharRoot().transform.position = target;
		float distance = (sceneRoot.position - target).magnitude;
		for (int i = 0; i < 5; i++)
		{
			Player.RunFrames(1);
			float next = (sceneRoot.position - target).magnitude;
			Assert.True(next < distance, "the scene scroll moved away from the player");
			distance = next;
		}
		Assert.True(Player.RunUntil(() => (sceneRoot.position - target).magnitude < 0.01f, 200));
		// The layer scrolls by the player's distance from its centre, within its range.
		Assert.Equal(new Vector3(4f, 4f, 0f), layer.offset);
		Assert.Equal(new Vector3(2f, 1f, 0f), cover.transform.position);

		Object.Destroy(layerGO);
		Object.Destroy(cover);
	}

	[Fact]
	public void EachLevelGetsItsOwnSceneRootAndAnEmptyNameEndsItsLoad()
	{
		if (SceneModel.Instance.SceneDef.MapId == 1)
			LoadMap("map_b", 2);
		List<GameObject> roots = new List<GameObject>();
		foreach ((string name, int id) in new[] { ("map_a", 1), ("map_b", 2), ("map_a", 1) })
		{
			LoadMap(name, id);
			GameObject sceneRoot = ModelManager._SceneScroll.gameObject;
			Assert.DoesNotContain(sceneRoot, roots);
			roots.Add(sceneRoot);
			Assert.Single(sceneRoot.GetComponents<SceneScroll>());
			// A bound player's view moves a tenth of the way to it a frame.
			Transform player = BindPlayer(20 + roots.Count).GetCharRoot().transform;
			player.position = sceneRoot.transform.position + new Vector3(10f, 0f, 0f);
			Player.RunFrames(1);
			Assert.Equal(9f, (player.position - sceneRoot.transform.position).x, 3);
		}

		CppApi.LoadMap("", "", 4);
		Assert.True(Player.RunUntil(() => SceneModule.loadState == SceneModule.LoadState.Idle, 200));
		Assert.False(CppApi.IsLoadScene());
	}

	[Fact]
	public void MapsPreloadWhatTheirTableEntryLists()
	{
		if (SceneModel.Instance.SceneDef.MapId == 1)
			LoadMap("map_b", 2);
		LoadMap("map_a", 1);
		Assert.Equal(new[] { "effect/ui/ui_selnpc", "effect/ui/ui_touch" }, ResourceManager.s_ResourceObjects.ConvertAll(o => o.GetComponent<ResourceInfo>().m_szPath));
		LoadMap("map_b", 2);
		Assert.Empty(ResourceManager.s_ResourceObjects);
	}

	[Fact]
	public void LevelKeepsItsRegionsAndShadowsGoUnderTheirRoots()
	{
		EnsureMap("map_b", 2);
		SceneRepresent represent = Lua.Get<SceneRepresent>("represent");
		GameObject region = new GameObject("R");
		represent.RegionIdList = new List<int> { 20001, 30012 };
		represent.RegionList = new List<GameObject> { new GameObject("Q"), region };
		LuaModule.luaEnv.DoString(@"
			local P = CS.Game.Common.GameLogicPoint
			local go = CS.UnityEngine.GameObject('tree')
			Scene.represent:AddRegionObject(go, P(3, 12))
			Scene.regionIdx, Scene.noRegion = Scene.represent:GetRegionIdx(P(2, 1)), Scene.represent:GetRegionIdx(P(1, 2))
			CS.UnityEngine.Object.Destroy(go)");
		Assert.Equal("RRegion3_12_tree", region.name);
		Assert.Equal(0, Lua.Get<int>("regionIdx"));
		Assert.Equal(-1, Lua.Get<int>("noRegion"));

		// The bound player's shadow leaves its slot for MeShadow; other players' shadows and kind 0 go elsewhere.
		Character character = BindPlayer(8);
		Transform model = character._ResObject.transform;
		Transform shadow = NpcShadowSet._MeRoot.GetChild(NpcShadowSet._MeRoot.childCount - 1);
		Assert.Equal("Shadow", shadow.name);
		Assert.Equal(1, model.childCount);
		Assert.Same(NpcShadowSet._NpcRoot, NpcShadowSet._MeRoot.parent);
		GameObject other = new GameObject("OtherShadow");
		NpcShadowSet.Add(model.GetChild(0), other, 1, false);
		Assert.Same(NpcShadowSet._PlayerRoot, other.transform.parent);
		NpcShadowSet.Add(model.GetChild(0), other, 0, false);
		Assert.Same(NpcShadowSet._NpcRoot, other.transform.parent);
		Object.Destroy(other);
		Object.Destroy(represent.RegionList[0]);
		Object.Destroy(region);
	}
}
