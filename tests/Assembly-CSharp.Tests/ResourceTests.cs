/*
 * These tests boot the shared game once per process and check three parts of the resource code:
 * the assets ResourceGlobal preloads and its NPC select effects, LoaderManager's one loader per
 * path with a hold for each request, and ResourceTaskAsyncManager's queue that finishes tasks over
 * later frames. Every test calls TestGame.Boot first, so all of them see the same game state.
 * Where a test changes static fields, it puts them back in a finally block so later tests are not
 * affected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class ResourceTests
{
	[Fact]
	public void InitPreloadsTheGlobalResourcesAndHandsOutLiveSelectEffects()
	{
		TestGame.Boot();
		// The loads finish on the resource queue after init, the last one queued last.
		Assert.True(Player.RunUntil(() => ResourceGlobal._MissileCollider2 != null, 30));

		Assert.Equal("PIC_UNKOWN", ResourceGlobal._UnknownSprite.name);
		Assert.Equal("RED_POINT", ResourceGlobal._RedPointSprite.name);
		Assert.Equal("missle_collider1", ResourceGlobal._MissileCollider1.name);
		Assert.NotNull(ResourceGlobal._PlayerFootStepSound);
		Assert.NotNull(ResourceGlobal._PlayerFootStepRideSound);
		Assert.NotNull(ResourceGlobal._PlayerJumpSound);
		Assert.NotNull(ResourceGlobal._ClickMapEffect);
		Assert.False(ResourceGlobal._SceneFightFlag.gameObject.activeSelf);

		GameObject effect = ResourceGlobal.GetNpcSelectEffect(1);
		Assert.True(effect);
		Assert.Equal("NpcSelectEffect1", effect.name);
		// Resetting destroys the handed-out effect, so Unity's bool check on the old reference
		// becomes false, and the next Get makes a fresh one with the same name.
		ResourceGlobal.ResetNpcSelectEffect(1);
		Assert.False(effect);
		Assert.True(ResourceGlobal.GetNpcSelectEffect(1));
		Assert.Equal("NpcSelectEffect1", ResourceGlobal.GetNpcSelectEffect(1).name);

		// Before the effect has loaded, or with no GameRoot, there is none to hand out or reset.
		GameObject template = ResourceGlobal._NpcSelectEffectTemplate;
		GameObject[] pool = ResourceGlobal._NpcSelectEffectList;
		// Clearing both the template and the pool stands for the state before the effect has
		// loaded.
		ResourceGlobal._NpcSelectEffectTemplate = null;
		ResourceGlobal._NpcSelectEffectList = null;
		try
		{
			Assert.Null(ResourceGlobal.GetNpcSelectEffect(0));
			Assert.Null(ResourceGlobal.GetNpcSelectEffect(5));
			// With nothing loaded, the reset must simply return without throwing.
			ResourceGlobal.ResetNpcSelectEffect(0);
		}
		finally
		{
			ResourceGlobal._NpcSelectEffectTemplate = template;
			ResourceGlobal._NpcSelectEffectList = pool;
		}
	}

	[Fact]
	public void LoaderManagerKeepsOneLoaderPerUrlAndCallsBackWithTheAsset()
	{
		TestGame.Boot();
		// The file is written under Assets/Resources, so the path "loader_test" without an
		// extension finds it.
		File.WriteAllText(Path.Combine(AppContext.BaseDirectory, "Assets", "Resources", "loader_test.txt"), "loaded text");
		List<object> results = new List<object>(), others = new List<object>();

		// Each Load call adds a hold, null callback included. The calls here and two lines on,
		// plus the one after loading, make four holds.
		CommonLoader loader = LoaderManager.Load("loader_test", LoaderMode.Async, (ok, asset) => results.Add(asset));
		Assert.Same(loader, LoaderManager.Load("loader_test", LoaderMode.Async, null));
		Assert.Same(loader, LoaderManager.Load("loader_test", LoaderMode.Async, (ok, asset) => others.Add(asset)));
		Assert.Empty(results);
		Assert.True(Player.RunUntil(() => results.Count > 0, 30));
		Assert.Equal("loaded text", Assert.IsType<TextAsset>(Assert.Single(results)).text);
		Assert.Same(results[0], Assert.Single(others));
		// A request after the load is called back at once.
		LoaderManager.Load("loader_test", LoaderMode.Async, (ok, asset) => others.Add(asset));
		Assert.Equal(2, others.Count);
		// Three releases leave one hold of the four, so the asset is still there. The fourth
		// release frees it.
		LoaderManager.ReleaseLoader(loader);
		LoaderManager.ReleaseLoader(loader);

		// Each request holds the loader; the last release frees its asset.
		LoaderManager.ReleaseLoader(loader);
		Assert.NotNull(loader.AssetObj);
		LoaderManager.ReleaseLoader(loader);
		Assert.Null(loader.AssetObj);
		// A request after that loads anew and calls back just its own caller.
		LoaderManager.Load("loader_test", LoaderMode.Sync, (ok, asset) => others.Add(asset));
		Assert.Equal(3, others.Count);
		Assert.Single(results);
		LoaderManager.ReleaseLoader(loader);
	}

	[Fact]
	public void QueuedTasksFinishInOrderOnLaterFrames()
	{
		TestGame.Boot();
		List<object> finished = new List<object>();
		bool ready = false;
		// A full second per pass means the time budget does not cut the first passes short.
		ResourceTaskAsyncManager._OnceTaskFinishTime = 1f;
		try
		{
			ResourceTaskAsyncManager.AddNormalTask("delayed", null, (obj, p) => finished.Add(obj), 2);
			ResourceTaskAsyncManager.AddNormalTask("checked", null, (obj, p) => finished.Add(obj), (obj, p) => ready);
			ResourceTaskAsyncManager.AddUiTask("ui", null, (obj, p) => finished.Add(obj));
			// On the first frame only the UI task finishes. The checked task's predicate is still
			// false, and the delayed task is expected on the third frame.
			Player.Frame();
			Assert.Equal(new object[] { "ui" }, finished);
			ready = true;
			Player.Frame();
			Assert.Equal(new object[] { "ui", "checked" }, finished);
			Player.Frame();
			Assert.Equal(new object[] { "ui", "checked", "delayed" }, finished);

			// A pass ends once it has used its time, so with none it finishes one task a frame.
			ResourceTaskAsyncManager._OnceTaskFinishTime = 0f;
			ResourceTaskAsyncManager.AddUiTask("first", null, (obj, p) => finished.Add(obj));
			ResourceTaskAsyncManager.AddUiTask("second", null, (obj, p) => finished.Add(obj));
			Player.Frame();
			Assert.Equal("first", finished[^1]);
			Player.Frame();
			Assert.Equal("second", finished[^1]);
		}
		finally
		{
			// Restores a 0.01 s budget per pass for the other tests in the shared game.
			ResourceTaskAsyncManager._OnceTaskFinishTime = 0.01f;
		}
	}
}
