/*
 * Loads maps on request from native code and tracks whether a load is running. Init registers
 * LoadMap, BindPlayerObj and IsLoadScene as native callbacks. LoadMap, when idle, starts
 * UnloadResourceThenLoadScene, which fades out, frees assets and loads the Unity scene while
 * loadState moves from StartLoad to LoadScene and back to Idle. _LoadScene rebuilds the level
 * under MapObject and stamps a start time; _OnLoadSceneFinished, reached through OnLevelWasLoaded,
 * sets up rendering and stamps the end time, which IsLoading compares. Map settings parsed from an
 * INI file feed a per-path table of download progress.
 */
using DG.Tweening;
using Game.Common;
using Game.CommonMath;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ResManager = Resource.ResourceManager;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class SceneModule : MonoBehaviour
{
	public static bool IsLoading()
	{
		// _LoadScene stamps the start and zeroes the end, and _OnLoadSceneFinished stamps the end.
		// E.g. start 5000 with end 0 gives true until end becomes 5300; before any load both are
		// 0, giving false.
		return SceneModule.s_StartLoadTime > SceneModule.s_EndLoadTime;
	}

	public static IEnumerator Init()
	{
		// Registration waits one frame.
		yield return null;
		// The delegates are kept in static fields so the garbage collector keeps them alive while
		// native code holds the callback pointers.
		SceneModule.m_fnLoadMap = new CppApi.SubWorldCallback(SceneModule.LoadMap);
		CppApi.SetCSharpCallback(SceneModule.m_fnLoadMap);
		SceneModule.m_fnBindPlayerObj = new CppApi.SubWorldCallback(SceneModule.BindPlayerObj);
		CppApi.SetCSharpCallback(SceneModule.m_fnBindPlayerObj);
		SceneModule.m_fnIsLoadSceneCallback = new CppApi.IsLoadSceneCallback(SceneModule.IsLoadScene);
		CppApi.SetCSharpCallback(SceneModule.m_fnIsLoadSceneCallback);
		// This fires for every scene load in any mode and runs the finish step through
		// OnLevelWasLoaded.
		SceneManager.sceneLoaded += (scene, mode) => SceneModule.OnLevelWasLoaded();
		SceneModule.MapObject = new GameObject("MapRoot");
		// -1 matches no map, so the first LoadMap's CheckReload marks no reload.
		SceneModule.s_nMapTemplateID = -1;
		SceneModule.LoadMapSetting();
		yield break;
	}

	public static Vector2 MapPos2LogicPos(float fPosX, float fPosY)
	{
		// There are 64 logic units per map unit and y is flipped: (2, 3) gives (128, -192), and
		// Logic2MapX and Logic2MapY undo this.
		return new Vector2(fPosX * 64f, -fPosY * 64f);
	}

	public static Vector3 MapPosToLogicPos3D(float fPosX, float fPosY, float fPosZ)
	{
		Vector3 result;
		// Map y goes to logic z with a sign flip, and map z goes to logic y: (1, 2, 3) gives (64,
		// 192, -128).
		result.x = fPosX * 64f;
		result.z = -fPosY * 64f;
		result.y = fPosZ * 64f;
		return result;
	}

	public static Vector3 GetMapPos3D(float fLogicPosX, float fLogicPosY, bool bQGLayer = false)
	{
		// The float coordinates are cast to int, truncating toward zero, so 10.9 and -10.9 become
		// 10 and -10.
		return BaseTools.LogicToUnityPos((int)fLogicPosX, (int)fLogicPosY, bQGLayer);
	}

	public static Vector3 LogicPos2MapPos(float fLogicPosX, float fLogicPosY, float fLogicPosZ)
	{
		// fLogicPosZ is ignored, so this gives the same result as GetMapPos3D without the layer
		// flag.
		return BaseTools.LogicToUnityPos((int)fLogicPosX, (int)fLogicPosY, false);
	}

	public static float Logic2MapX(int nX)
	{
		return nX / 64f;
	}

	public static float Logic2MapY(int nY)
	{
		// Negated as well: -192 gives 3.
		return (float)(-(float)nY / 64.0);
	}

	public static float Logic2MapZ(int nZ)
	{
		return (float)(-(float)nZ / 64.0);
	}

	public static bool IsLogicPointValid(int nLogicX, int nLogicY, int nLogicZ)
	{
		// Only X and Y reach the passability check; nLogicZ is ignored.
		return SceneModel.Instance.IsPassable(new GameLogicPoint(nLogicX, nLogicY));
	}

	[AOT.MonoPInvokeCallback(typeof(CppApi.IsLoadSceneCallback))]
	public static bool IsLoadScene()
	{
		// Also true between LoadMap clearing s_isLoadSceneFinished and _LoadScene stamping the
		// start time, while the timestamps alone still read idle.
		return SceneModule.IsLoading() || !SceneModule.s_isLoadSceneFinished;
	}

	public static bool IsLoad3DSceneFinished()
	{
		return !SceneModule.IsLoading();
	}

	[AOT.MonoPInvokeCallback(typeof(CppApi.SubWorldCallback))]
	public static void BindPlayerObj(string szParam1, string szParam2, int nPlayerID)
	{
		// From LoadMap until _LoadScene completes, the call is dropped, not queued.
		if (!SceneModule.s_isLoadSceneFinished)
		{
			GameTools.LOG_ERROR(GameTools.colorstr("Unknow Scene", GameTools.LogColor.LC_Orange));
			return;
		}
		Character entityByID = CharacterManager.GetEntityByID<Character>(nPlayerID);
		if (CharacterManager.GetEntityByID<Character>(nPlayerID) == null)
		{
			Fsm.RespLog("绑定玩家对象:{0}[{1}] 踪迹查找失败", new object[]
			{
				szParam1,
				nPlayerID
			});
			return;
		}
		// A matching name literal together with the ride player id reuses Root's existing human
		// object. Any other call loads a fresh instance from the id in szParam2, and int.Parse
		// throws if that is not a number.
		if (szParam1 == "自己" && nPlayerID == Root.DYRidePlayerId)
		{
			entityByID._ResObject = Root.Instance.DYHumanObj;
		}
		else
		{
			entityByID._ResObject = ResManager.LoadCharacterInstance(int.Parse(szParam2), false, true, false, false);
		}
		entityByID.BindObject(false);
		GameObject charRoot = entityByID.GetCharRoot();
		charRoot.name = szParam1;
		SceneScroll sceneScroll = entityByID._ResObject.AddComponent<SceneScroll>();
		sceneScroll.SetScroll(SceneModule.s_nMapTemplateID);
		// Child 0 of the resource object is the shadow's slot and child 1 is the shadow; kind 1
		// with isMe true puts it under the MeShadow root.
		NpcShadowSet.Add(entityByID._ResObject.transform.GetChild(0), entityByID._ResObject.transform.GetChild(1).gameObject, 1, true);
		entityByID.WithMeDoIt();
		// The scene's scroll follows the player bound to it.
		ModelManager._SceneScroll.SetPlayer(entityByID._ResObject.transform);
		if (entityByID.MaxHP == 0)
		{
			entityByID.MaxHP = 100;
		}
		entityByID.EnableTransform(true);
	}

	[AOT.MonoPInvokeCallback(typeof(CppApi.SubWorldCallback))]
	public static void LoadMap(string szMapName, string szParam2, int nMapTemplateID)
	{
		Fsm.RespLog("[LoadMap 功能函数 示例函数] 地图名称:" + szMapName + " 地图TemplateID" + nMapTemplateID);
		// A request for the current map loads nothing and is only flagged as ignored.
		if (SceneModel.Instance.SceneDef.MapId != nMapTemplateID)
		{
			SceneModule.s_needIgnoreAfterLoadScene = false;
			// Only an idle module starts a new load. Otherwise the running load is sped up and the
			// new request is not queued.
			if (SceneModule.loadState == SceneModule.LoadState.Idle)
			{
				// CheckReload compares with the previous id, so it must run before
				// s_nMapTemplateID is overwritten. A reload results when the id equals the stored
				// one while SceneDef.MapId differs, as after the -1 reset below.
				SceneModule.CheckReload(nMapTemplateID);
				SceneModule.s_nMapTemplateID = nMapTemplateID;
				SceneModel.Instance.SceneDef.MapId = nMapTemplateID;
				SceneModel.Instance.ClearResource();
				// Download entries of the previous map are dropped.
				SceneModule.mapDownloadInfos.Clear();
				SceneModule.s_mapName = szMapName;
				SceneModule.s_isLoadSceneFinished = false;
				BaseTools.CallLuaFun<GameObject, int, bool>(Root.rootLua, "SwitchScene", SceneModule.MapObject, 30, false);
				SceneModule.loadState = SceneModule.LoadState.StartLoad;
				// StartCoroutine needs a MonoBehaviour instance, so the enumerator is kept and run
				// on GameClient's.
				SceneModule.s_unloadResourceThenLoadSceneEnumer = SceneModule.UnloadResourceThenLoadScene().GetEnumerator();
				GameClient._Instance.StartCoroutine(SceneModule.s_unloadResourceThenLoadSceneEnumer);
			}
			else
			{
				SceneModule.s_needIgnoreAfterLoadScene = true;
				if (SceneModule.loadState == SceneModule.LoadState.LoadScene || SceneModule.loadState == SceneModule.LoadState.StartLoad)
				{
					// During StartLoad the operation stays null until the coroutine creates it, so
					// only the ignore flag changes then.
					if (SceneModule.s_LoadMapAsyncOperation != null)
					{
						// Past half way the operation's priority rises from 1 to 10, so Unity
						// finishes it ahead of lower-priority async loads.
						if (SceneModule.s_LoadMapAsyncOperation.progress > 0.5f)
						{
							SceneModule.s_LoadMapAsyncOperation.priority = 10;
						}
						// -1 differs from any real id, so a repeat request is not taken as the
						// current map; _OnLoadSceneFinished restores the id.
						SceneModel.Instance.SceneDef.MapId = -1;
					}
				}
				else if (SceneModule.loadState == SceneModule.LoadState.LoadLevelModels)
				{
					if (SceneModule.s_SceneLoader)
					{
						if (SceneModule.s_SceneLoader.Progress > 0.5f)
						{
							SceneModule.s_SceneLoader.SetHighPriority();
						}
						SceneModel.Instance.SceneDef.MapId = -1;
					}
				}
			}
		}
		else
		{
			SceneModule.s_needIgnoreAfterLoadScene = true;
		}
	}

	private static void CheckReload(int nMapTemplateID)
	{
		// A reload makes the coroutine load a fixed scene name and skip the requester handling.
		if (nMapTemplateID == SceneModule.s_nMapTemplateID)
		{
			SceneModule.s_isReloadMap = true;
		}
		else
		{
			SceneModule.s_isReloadMap = false;
		}
	}

	private static void PreloadNextSceneResource()
	{
		// Looks up the MapDef of the map just loaded; a missing def or an empty preload list does
		// nothing.
		MapDef mapDef = XMapData.Instance.Get(SceneModule.s_nMapTemplateID) as MapDef;
		if (mapDef == null)
		{
			return;
		}
		if (mapDef.preload != null && mapDef.preload.Count > 0)
		{
			ResManager.PreloadInstances(mapDef.preload, true);
		}
	}

	private static IEnumerable UnloadResourceThenLoadScene()
	{
		// Two RendererSetFade layers found under CommonCanvas drive the fade that hides the
		// switch.
		RendererSetFade layerEff = UITool.FindCameraObj<RendererSetFade>("ChuanSongEffectCamera", "CommonCanvas/LayerNotEffect", new Type[0]);
		RendererSetFade layerMask = UITool.FindCameraObj<RendererSetFade>("ChuanSongEffectCamera", "CommonCanvas/LayerMask", new Type[0]);
		Root.GLView().SetVisible(false);
		ResManager.EnableSceneFx(false);
		ResManager.s_ResourceObjects.Clear();
		SceneModel.Instance.ClearResource();
		ImageEffectXray.EnableXrayEffect(false);
		ManagedResourceRequester requester = null;
		// For a new map, a requester with concurrent operations is taken; _LoadScene turns
		// concurrency off again at its end.
		if (!SceneModule.s_isReloadMap)
		{
			requester = ManagedResourceLoader.instance.GetRequester();
			requester.enableConcurrentOperations = true;
		}
		layerEff.FadeOut();
		layerMask.FadeOut();
		// Each wait yields one frame at a time until the fades finish, so the unload happens
		// behind the fade.
		while (layerMask.IsFading || layerEff.IsFading)
		{
			yield return null;
		}
		// The fade values are pinned at their end points before the Lua release and the asset
		// unload.
		layerEff.Fade01 = 0f;
		layerMask.Fade01 = 1f;
		Root.CallLuaFun<int>(Root.rootLua, "ReleaseAll");
		AsyncOperation op = Resources.UnloadUnusedAssets();
		// The unload operation is polled until done; a null operation passes at once.
		while (op != null && !op.isDone)
		{
			yield return null;
		}
		layerEff.ResetColor();
		layerMask.FadeOut();
		while (layerMask.IsFading)
		{
			yield return null;
		}
		if (!SceneModule.s_isReloadMap)
		{
			// Releases the request for the map's sceneinfo file. E.g. "town" or "town.unity" gives
			// "data3/configs/sceneinfo/town.sceneinfo".
			ResourceRecord resRecord = ManagedResourceLoader.instance.GetResRecord("data3/configs/sceneinfo/" + Path.ChangeExtension(SceneModule.s_mapName, "sceneinfo"));
			if (resRecord != null)
			{
				resRecord.HandleRequestDispose(requester);
			}
		}
		yield return null;
		SceneLoader.Begin(SceneModule.s_mapName);
		// An empty map name loads no Unity scene.
		if (SceneModule.s_mapName.Length > 0)
		{
			if (!SceneModule.s_isReloadMap)
			{
				SceneModule.s_LoadMapAsyncOperation = SceneManager.LoadSceneAsync(SceneModule.s_mapName);
			}
			else
			{
				// A reload loads the fixed "test_0" scene instead of the map by name.
				SceneModule.s_LoadMapAsyncOperation = SceneManager.LoadSceneAsync("test_0");
			}
			// Priority 1 leaves room for LoadMap to raise it to 10. loadState changes to LoadScene
			// only now, once the operation exists.
			SceneModule.s_LoadMapAsyncOperation.priority = 1;
			SceneModule.loadState = SceneModule.LoadState.LoadScene;
			while (!SceneModule.s_LoadMapAsyncOperation.isDone)
			{
				yield return null;
			}
			// Cleared so a later LoadMap finds no operation to raise.
			SceneModule.s_LoadMapAsyncOperation = null;
		}
		GHResource.TrimMemory();
		yield return null;
		// A loaded scene had its level built by GameClient.OnLevelFinishedLoading, before the
		// load-done step; with no scene, both run here.
		if (SceneModule.s_mapName.Length == 0)
		{
			SceneModule._LoadScene(SceneModule.s_mapName);
			SceneModule.OnLevelWasLoaded();
		}
		// Idle is reached only after the whole sequence, so LoadMap requests during it never start
		// a second load.
		SceneModule.loadState = SceneModule.LoadState.Idle;
		yield break;
	}

	public static void OnLevelWasLoaded()
	{
		// An exception in the finish step is logged, not thrown, so the ambient mode is still set
		// to Flat.
		try
		{
			SceneModule._OnLoadSceneFinished();
		}
		catch (Exception ex)
		{
			Debug.LogError(" execute SceneModule._OnLoadSceneFinished fail :" + Environment.NewLine + ex.ToString());
		}
		RenderSettings.ambientMode = UnityEngine.Rendering.AmbientMode.Flat;
	}

	internal static void _LoadScene(string sceneName)
	{
		// Zeroing the end time and stamping the start makes IsLoading true until
		// _OnLoadSceneFinished stamps the end.
		SceneModule.s_LoadTime = 0L;
		SceneModule.s_StartLoadTime = 0L;
		SceneModule.s_EndLoadTime = 0L;
		SceneModule.s_StartLoadTime = CommTimeManager.GetInstance().GetTime();
		SceneModule.s_isLoadSceneFinished = false;
		Root.CallLuaFun<bool, bool>(Root.rootLua, "CallDoGC", false, true);
		DebugTools.HistoryPrintf("Test[loadingscene]:{0}_{1}", new object[]
		{
			SceneModule.s_nMapTemplateID,
			sceneName
		});
		// MapObject is kept inactive while its old children are destroyed and the new level root
		// is attached. It is reactivated before the nav data loads.
		NGUITools.SetActive(SceneModule.MapObject, false);
		NGUITools.DestroyChildren(SceneModule.MapObject.transform);
		Transform levelRoot = new GameObject("levelRoot").transform;
		levelRoot.SetParent(SceneModule.MapObject.transform);
		// GameObject.Find looks through the loaded scenes for an active object named sceneRoot and
		// moves it under levelRoot; an empty one is made when the scene has none.
		GameObject sceneRoot = GameObject.Find("sceneRoot");
		if (sceneRoot == null)
		{
			Debug.LogWarning("Scene file not contain sceneRoot");
			sceneRoot = new GameObject("sceneRoot");
		}
		sceneRoot.transform.parent = levelRoot;
		SceneModule.MapObject.transform.localPosition = new Vector3(0f, 0f, 0f);
		// The scroll goes on sceneRoot and is shared through ModelManager._SceneScroll. It follows
		// the local character's Player child until BindPlayerObj switches it; a missing child is
		// logged, and SetPlayer with null leaves the scroll disabled.
		SceneScroll sceneScroll = ModelManager._SceneScroll = sceneRoot.AddComponent<SceneScroll>();
		Transform player = CharacterManager.MEInstance().GetChild("Player");
		if (player == null)
		{
			Debug.LogError("错误: 当前角色对象 Player 为空");
		}
		sceneScroll.SetPlayer(player);
		SceneRepresent sceneRepresent = levelRoot.gameObject.AddComponent<SceneRepresent>();
		sceneRepresent.MapName = sceneName;
		ManagedResourceRequester requestTracker = ManagedResourceLoader.instance.GetRequestTracker(sceneName);
		ResourceRecord managedResource = ManagedResourceLoader.instance.GetResRecord(sceneName);
		// The scene's own request is released. On a reload the bundle's child bundle is unloaded,
		// and a negative child index is only logged.
		if (managedResource != null)
		{
			managedResource.HandleRequestDispose(requestTracker);
			int children = managedResource.bundle.GetChildren();
			if (managedResource.bundle.child >= 0)
			{
				if (SceneModule.s_isReloadMap)
				{
					ManagedResourceLoader.instance.UnloadResource(managedResource.bundle.child);
				}
			}
			else
			{
				Fsm.RespLog(string.Format("pResource.m_nChildBundle[{0}:{1}] = {2}", managedResource.resourceName, managedResource.bundle.name, managedResource.bundle.child));
			}
		}
		NGUITools.SetActive(SceneModule.MapObject, true);
		SceneModel.Instance.LoadNavData(sceneName);
		// Pairs with the requester enabled in UnloadResourceThenLoadScene for a new map.
		if (!SceneModule.s_isReloadMap)
		{
			ManagedResourceLoader.instance.GetRequester().enableConcurrentOperations = false;
		}
		// Set last, so BindPlayerObj and IsLoadScene see a finished load only once the level,
		// scroll and nav data are in place.
		SceneModule.s_isLoadSceneFinished = true;
	}

	private static void _OnLoadSceneFinished()
	{
		GHRenderingPath.SetRenderPath(Root.Instance.managedRes.renderPath);
		// Restores the template id, undoing the -1 that LoadMap sets when a request arrives
		// mid-load.
		SceneModel.Instance.SceneDef.MapId = SceneModule.s_nMapTemplateID;
		GameObject mapObject = SceneModule.MapObject;
		SceneModel.Instance.Init();
		Root.G_RDriver.WorldRender();
		ResManager.EnableSceneFx(true);
		LandForm landForm = ScriptableObject.CreateInstance<LandForm>();
		ShadowController.SetupLightMap(SceneModel.Instance.SceneDef.MapPath, landForm.MapData, landForm.LogicDepth);
		DisplayObject.SetupLayers("Top", "Player");
		XrayTable.SetGroundGroupID(XrayTable.GetXrayGroupID("地面"));
		if (SceneModel.Instance.SceneDef.bXray)
		{
			ImageEffectXray.EnableXrayEffect(true);
		}
		else
		{
			ImageEffectXray.EnableXrayEffect(false);
		}
		GHRendering.SetIsAdvancedRenderingMode(true);
		SceneModule.PreloadNextSceneResource();
		// Passes the SceneRepresent read from MapObject's first child; _LoadScene adds that
		// component to levelRoot under MapObject.
		BaseTools.CallLuaFun<SceneRepresent>(Root.rootLua, "GroundMaskCheck", mapObject.transform.GetChild(0).gameObject.GetComponent<SceneRepresent>());
		DebugTools.HistoryPrintf("Test[loadSceneFinished]:{0}_{1}_{2}", new object[]
		{
			SceneModule.s_nMapTemplateID,
			SceneModule.s_mapName,
			XrayTable.InActiveLayer
		});
		// Stamping the end time turns IsLoading false, and the log shows now minus the start
		// stamp.
		SceneModule.s_EndLoadTime = CommTimeManager.GetInstance().GetTime();
		Debug.Log(string.Format("地图加载时间：{0}", CommTimeManager.GetInstance().GetTime() - SceneModule.s_StartLoadTime));
	}

	public static float GetLoadingProgress()
	{
		// Float division of the asset count by the instance count: 30 of 120 gives 0.25.
		return (float)GHResource.GetInstance().mTotalAssets / GHResource.GetInstance().mTotalInstances;
	}

	public static void LoadMapSetting()
	{
		// After PackIniFile, the text holds entries split by ';', each "key=maps", with maps split
		// by '|' and each map "mapName,sInfoPath[,scrollPath]". E.g.
		// "3=town,town_info,town_scroll" sets ms_MapSetting[3] to those three and adds a download
		// entry for "town_info".
		INIParser parser = XResourceLoader.Instance.GetObject<INIParser>("data3/Scp/MapSettings.txt", false, null, false, ref XResourceLoader.s_restemp, false, false, ref XResourceLoader.s_cost);
		string[] entries = parser.PackIniFile().Split(new char[]
		{
			';'
		});
		foreach (string entry in entries)
		{
			if (entry.Length != 0)
			{
				string[] keyAndMaps = entry.Split(new char[]
				{
					'='
				});
				// Entries without exactly one '=' are skipped, and Convert.ToInt32 throws on a
				// non-numeric key.
				if (keyAndMaps.Length == 2)
				{
					int key = Convert.ToInt32(keyAndMaps[0]);
					string maps = keyAndMaps[1];
					string[] mapList = maps.Split(new char[]
					{
						'|'
					});
					foreach (string map in mapList)
					{
						if (map.Length != 0)
						{
							string[] fields = map.Split(new char[]
							{
								','
							});
							if (fields.Length < 2)
							{
								Fsm.RespLog(string.Format("地图信息配置行解析失败：{0}", maps));
							}
							else
							{
								SceneModule.MapInfo mapInfo = new SceneModule.MapInfo();
								mapInfo.mapName = fields[0];
								mapInfo.sInfoPath = fields[1];
								// Only exactly three fields set scrollPath; with four or more it
								// stays null.
								if (fields.Length == 3)
								{
									mapInfo.scrollPath = fields[2];
								}
								// Several maps under one key overwrite each other, so the last one
								// stays.
								SceneModule.ms_MapSetting[key] = mapInfo;
								SceneModule.CreateMapInfoIfNeed(fields[1]);
							}
						}
					}
				}
			}
		}
	}

	public static void UpdateMapDownloadProgress(string fixedPath, bool needDownloaded, float progress, int tryCount)
	{
		SceneModule.CreateMapInfoIfNeed(fixedPath);
		// MapDownloadInfo is a class, so changing the fetched object updates the stored entry;
		// size keeps its value.
		SceneModule.MapDownloadInfo mapDownloadInfo = SceneModule.mapDownloadInfos[fixedPath];
		mapDownloadInfo.needDownloaded = needDownloaded;
		mapDownloadInfo.progress = progress;
		mapDownloadInfo.tryCount = tryCount;
	}

	private static void CreateMapInfoIfNeed(string fixedPath)
	{
		if (SceneModule.mapDownloadInfos == null)
		{
			SceneModule.mapDownloadInfos = new Dictionary<string, SceneModule.MapDownloadInfo>();
		}
		// A path already present keeps its entry; a new one starts as needing download, with size
		// 0 and no progress.
		if (!SceneModule.mapDownloadInfos.ContainsKey(fixedPath))
		{
			SceneModule.MapDownloadInfo mapDownloadInfo = new SceneModule.MapDownloadInfo();
			mapDownloadInfo.needDownloaded = true;
			mapDownloadInfo.size = 0;
			mapDownloadInfo.progress = 0f;
			mapDownloadInfo.tryCount = 0;
			SceneModule.mapDownloadInfos.Add(fixedPath, mapDownloadInfo);
		}
	}

	public static void InitMapDownloadInfo(string mapName)
	{
		// Rebuilds the table for the current map: first the mapName entry found through
		// SceneDef.MapId, then the sInfoPath and scrollPath of s_nMapTemplateID's setting. That
		// indexer throws if the id has no setting.
		SceneModule.mapDownloadInfos.Clear();
		string fixedPathFromMapName = SceneModule.GetFixedPathFromMapName(mapName);
		if (fixedPathFromMapName != null)
		{
			SceneModule.CreateMapInfoIfNeed(fixedPathFromMapName);
		}
		SceneModule.MapInfo mapInfo = SceneModule.ms_MapSetting[SceneModule.s_nMapTemplateID];
		if (!string.IsNullOrEmpty(mapInfo.sInfoPath))
		{
			SceneModule.CreateMapInfoIfNeed(mapInfo.sInfoPath);
		}
		if (!string.IsNullOrEmpty(mapInfo.scrollPath))
		{
			SceneModule.CreateMapInfoIfNeed(mapInfo.scrollPath);
		}
	}

	private static string GetFixedPathFromMapName(string mapName)
	{
		// The key comes from SceneDef.MapId, not from mapName, which appears only in the log;
		// returns null when the id has no setting.
		int mapId = SceneModel.Instance.SceneDef.MapId;
		if (!SceneModule.ms_MapSetting.ContainsKey(mapId))
		{
			Fsm.RespLog(string.Format("地图配置中找不到id为{0}的地图信息:{1}", mapId, mapName));
			return null;
		}
		return SceneModule.ms_MapSetting[mapId].mapName;
	}

	public static bool NeedDownloadMap(string mapName)
	{
		string fixedPathFromMapName = SceneModule.GetFixedPathFromMapName(mapName);
		if (string.IsNullOrEmpty(fixedPathFromMapName))
		{
			Fsm.RespLog("地图NeedDownloadMap参数为空");
			return false;
		}
		// Also false when the path has no entry.
		return SceneModule.mapDownloadInfos.ContainsKey(fixedPathFromMapName) && SceneModule.mapDownloadInfos[fixedPathFromMapName].needDownloaded;
	}

	public static int GetMapTotalSize(string mapName)
	{
		string fixedPathFromMapName = SceneModule.GetFixedPathFromMapName(mapName);
		if (string.IsNullOrEmpty(fixedPathFromMapName))
		{
			Fsm.RespLog("地图NeedDownloadMap参数为空");
			return 0;
		}
		if (SceneModule.mapDownloadInfos.ContainsKey(fixedPathFromMapName))
		{
			return SceneModule.mapDownloadInfos[fixedPathFromMapName].size;
		}
		return 0;
	}

	public static int GetDownloadedSize(string mapName)
	{
		string fixedPathFromMapName = SceneModule.GetFixedPathFromMapName(mapName);
		if (string.IsNullOrEmpty(fixedPathFromMapName))
		{
			Fsm.RespLog("地图NeedDownloadMap参数为空");
			return 0;
		}
		// While a download is pending, the size is scaled by progress and truncated, so 2000 at
		// 0.35 gives 700. Otherwise the whole size counts as downloaded.
		if (SceneModule.mapDownloadInfos.ContainsKey(fixedPathFromMapName) && SceneModule.mapDownloadInfos[fixedPathFromMapName].needDownloaded)
		{
			return (int)(SceneModule.mapDownloadInfos[fixedPathFromMapName].size * SceneModule.mapDownloadInfos[fixedPathFromMapName].progress);
		}
		return SceneModule.GetMapTotalSize(mapName);
	}

	/// <summary>
	/// Held for the whole run so native code never calls a collected delegate.
	/// </summary>
	private static CppApi.SubWorldCallback m_fnLoadMap;

	private static CppApi.SubWorldCallback m_fnBindPlayerObj;

	private static CppApi.IsLoadSceneCallback m_fnIsLoadSceneCallback;

	/// <summary>
	/// Stays -1 from Init until the first LoadMap.
	/// </summary>
	public static int s_nMapTemplateID;

	public static int s_nCurMapRegionWidth;

	public static int s_nCurMapRegionHeight;

	public static bool s_bOnLoadingScene;

	/// <summary>
	/// False from a started LoadMap until _LoadScene ends.
	/// </summary>
	public static bool s_isLoadSceneFinished;

	public static GameObject MapObject;

	/// <summary>
	/// Non-null only while the coroutine waits for the Unity scene.
	/// </summary>
	public static AsyncOperation s_LoadMapAsyncOperation;

	public static SceneLoader s_SceneLoader;

	public static long s_LoadTime;

	public static long s_StartLoadTime;

	public static long s_EndLoadTime;

	/// <summary>
	/// An empty name means no Unity scene is loaded.
	/// </summary>
	public static string s_mapName;

	/// <summary>
	/// Keyed by map template id and filled by LoadMapSetting.
	/// </summary>
	public static Dictionary<int, SceneModule.MapInfo> ms_MapSetting = new Dictionary<int, SceneModule.MapInfo>();

	public static SceneModule.LoadState loadState;

	/// <summary>
	/// Set by CheckReload; it chooses the scene name and the requester handling.
	/// </summary>
	private static bool s_isReloadMap;

	private static IEnumerator s_unloadResourceThenLoadSceneEnumer;

	private static IEnumerator s_loadLevelModelEnumer;

	private static bool s_needIgnoreAfterLoadScene;

	/// <summary>
	/// Keyed by resource path; entries are created with defaults on first use.
	/// </summary>
	public static Dictionary<string, SceneModule.MapDownloadInfo> mapDownloadInfos = new Dictionary<string, SceneModule.MapDownloadInfo>();

	/// <summary>
	/// A struct, so each stored value is a copy.
	/// </summary>
	public struct MapInfo
	{
		public string mapName;

		public string sInfoPath;

		public string scrollPath;
	}

	public enum LoadState
	{
		Idle,
		StartLoad,
		LoadScene,
		LoadLevelModels,
		LoadFinish
	}

	public class MapDownloadInfo
	{
		public bool needDownloaded;

		public int size;

		public float progress;

		public int tryCount;
	}
}
