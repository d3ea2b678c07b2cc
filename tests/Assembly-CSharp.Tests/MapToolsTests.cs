/*
 * Runs map tool scenarios written in Lua and checks their effects from C#. Each Lua function
 * returns a table of what it built, which the asserts read by name. Gizmos are checked on every
 * registered view, along with the minimap's material pick and marker positions. The IPOT tree's
 * paint order is read from RenderManager.Painted, and a region's objects from its cell lists and
 * the preload queue. MapGizmoManager, the render object list and the preload queue outlive a test,
 * so tests clean up in finally blocks or compare only what they added.
 */
using System.Collections.Generic;
using System.Linq;
using Game.Common;
using Game.Common.IpotTree;
using UnityEngine;
using UnityEngine.UI;
using XLua;
using Xunit;

/// <summary>
/// The map tools, driven from Lua/MapTools.lua: gizmos on map views, the minimap, the IPOT
/// draw-order tree and a region's scenery cells.
/// </summary>
public class MapToolsTests
{
	public MapToolsTests()
	{
		TestGame.Boot();
	}

	/// <summary>
	/// Loads MapTools through require, which caches the module after the first call. Calls the
	/// named function with the given arguments and returns its first result as a table.
	/// </summary>
	static LuaTable Run(string function, params object[] args)
	{
		LuaTable module = TestGame.Lua<LuaTable>("require('MapTools')");
		return (LuaTable)module.Get<LuaFunction>(function).Call(args)[0];
	}

	static T Only<T>(GameObject view) where T : Component
	{
		// Single throws unless exactly one such component sits under the view, inactive ones
		// included, so each gizmo must exist once per view.
		return view.GetComponentsInChildren<T>(true).Single();
	}

	static string[] Painted()
	{
		// Sprite names in the order RenderManager.Painted recorded them.
		return RenderManager.Painted.Select(p => p.sprite.name).ToArray();
	}

	[Fact]
	public void GizmosShowOnEveryViewMoveAndGo()
	{
		LuaTable r = Run("Gizmos");
		GameObject[] views = { r.Get<GameObject>("view1"), r.Get<GameObject>("view2"), r.Get<GameObject>("view3") };
		try
		{
			// The third view was registered after the Set* calls and replays where they moved to;
			// the first, turned off and on, has its objects made anew.
			views[0].SetActive(false);
			views[0].SetActive(true);
			Player.RunFrames(1);
			foreach (GameObject view in views)
			{
				MiniMapLine line = Only<MiniMapLine>(view);
				Assert.True(line.visible);
				Assert.Equal(new Vector2(0, 0), line.begin);
				Assert.Equal(new Vector2(10, 10), line.end);
				MiniMapArea area = Only<MiniMapArea>(view);
				Assert.True(area.visible);
				Assert.Equal(new Vector3(30, 1, 80), area.transform.localPosition);
				Assert.Equal(new Vector3(10, 10, 1), area.transform.localScale);
				MiniMapPoint point = Only<MiniMapPoint>(view);
				Assert.True(point.visible);
				Assert.Equal(new Vector3(20, 1, 10), point.transform.localPosition);
			}
			// Removing one gizmo by its id takes its object off every view and leaves the others.
			MapGizmoManager.RemoveGizmo(r.Get<int>("line"));
			Player.RunFrames(1);
			Assert.All(views, v => Assert.Empty(v.GetComponentsInChildren<MiniMapLine>(true)));
			Assert.All(views, v => Assert.Single(v.GetComponentsInChildren<MiniMapArea>(true)));
			MapGizmoManager.RemoveAll();
			Player.RunFrames(1);
			// The views end with no children at all, so gizmos are their only children here.
			Assert.All(views, v => Assert.Equal(0, v.transform.childCount));
		}
		finally
		{
			// Runs on success too, so no gizmo or view is left for the next test; Destroy takes
			// effect on the following frame.
			MapGizmoManager.RemoveAll();
			foreach (GameObject view in views)
				Object.Destroy(view);
			Player.RunFrames(1);
		}
	}

	[Fact]
	public void MiniMapPicksItsMaterialAndPlacesMarkers()
	{
		LuaTable r = Run("MiniMap", 2);
		try
		{
			MiniMap map = r.Get<MiniMap>("map");
			Image image = r.Get<Image>("image");
			// Scene 2 has MiniMap2 (odds 30) and MiniMap3 (odds 70): every pick is one of them, and both come up.
			HashSet<string> picks = new HashSet<string> { image.material.name };
			// A hundred picks make it very likely that both materials come up, and the set must
			// never gain a third name.
			for (int i = 0; i < 100; i++)
			{
				map.SetUIPanel(r.Get<Game.UI.UIPanel>("panel"), "MiniMapPoint", 3);
				picks.Add(image.material.name);
			}
			Assert.Equal(new HashSet<string> { "MiniMap2", "MiniMap3" }, picks);
			Assert.Equal(48 + 10, map.templateRectTrans.childCount);

			// Start takes the panel's 200 x 100; the map is drawn at scale 2 and logic maps at 2 per unit.
			Player.RunFrames(1);
			Run("MiniMapMarkers", r);
			Assert.Equal(new Vector2(0.5f, -0.5f), map.MapPoint.anchoredPosition);
			Assert.Equal("true true false", r.Get<string>("twoActive"));
			Assert.False(map.GetTeamObjPoint(0).activeSelf);
			Assert.True(map.GetTeamObjPoint(1).activeSelf);
			Assert.Equal(new Vector2(0.25f, -0.5f), map.GetTeamObjPoint(1).GetComponent<RectTransform>().anchoredPosition);

			LuaTable icon = Run("PlayerIcon");
			Object.Destroy(icon.Get<GameObject>("go"));
			Assert.Equal("MapPlayer_Mainrole", icon.Get<string>("main"));
			// Compared to five decimal places, as the scale arrives from Lua as a double.
			Assert.Equal(1.0, icon.Get<double>("mainScale"), 5);
			Assert.Equal("MapPlayer_CampTwo1", icon.Get<string>("enemy"));
			Assert.Equal(0.8, icon.Get<double>("enemyScale"), 5);
			Assert.Null(icon.Get<Sprite>("disabled"));
		}
		finally
		{
			Object.Destroy(r.Get<GameObject>("go"));
			Player.RunFrames(1);
		}
	}

	[Fact]
	public void IpotTreePaintsEachObjectOnceInDrawOrderThenPlucksAndClears()
	{
		LuaTable r = Run("Tree");
		ObjElem role = r.Get<ObjElem>("role");
		// The role goes into the map manager's shared render list; the pluck below is expected to
		// take it out again.
		List<ObjElem> roles = ManagedSingleton<GameManager.MapManager>.Instance.RenderObjects;
		roles.Add(role);

		Run("TreePaint", r);
		// The role hangs on the main branch, the region's lines on its quarter, newest first.
		Assert.Equal(new[] { "obj20", "obj13", "obj12", "obj11" }, Painted());

		Run("TreePluckAndClear", r);
		Assert.DoesNotContain(role, roles);
		Assert.Equal(3, r.Get<int>("afterPluck"));
		Assert.Equal(0, r.Get<int>("afterClear"));
		// Only obj30 is painted after the clear, so nothing from before the clear remains in the
		// tree.
		Assert.Equal(new[] { "obj30" }, Painted());
	}

	[Fact]
	public void IpotTreePaintsARoleAddedBeforeTheSceneryOnceAndPlucksJustTheLastRole()
	{
		Run("TreeRolesAroundScenery");
		// obj4 comes once and the three scenery objects twice, in the same order each time.
		Assert.Equal(new[] { "obj4", "obj1", "obj2", "obj3", "obj1", "obj2", "obj3" }, Painted());
	}

	[Fact]
	public void IpotTreeWalksEachChainOnceAndLetsRolesLeaveInAnyOrder()
	{
		Assert.Equal("obj1 obj4", Run("TreeRolesLeave").Get<string>("painted"));
		LuaTable r = Run("TreeChains");
		// Each chain entry is printed once, each followed by a carriage return.
		Assert.Equal("13\r12\r11\r", r.Get<string>("printed"));
		Assert.Equal("obj3 obj2 obj1 obj23 obj22 obj21", r.Get<string>("layer"));
		Assert.Equal("obj3 obj2 obj1 obj23 obj22 obj21", r.Get<string>("strip"));
		Assert.Equal("obj2 obj23 obj22 obj21", r.Get<string>("removed"));
		Assert.Equal("obj23 obj22 obj21", r.Get<string>("cleared"));
	}

	[Fact]
	public void IpotTreePaintsACutTreesCloneShadowAndAShadowlessTreeInOnePlace()
	{
		// Two rows at y 10 and -10; the per-row arrays have yNum entries and the X fix arrays one
		// more.
		Area_poly cut = new Area_poly { CutTree = true, yNum = 2, Xs = new float[2], Ys = new[] { 10f, -10f }, LineLimit = new bool[2], YFix = new float[2], XLeftFix = new float[3], XRightFix = new float[3] };
		TreeElem shadowed = new TreeElem { Props = (uint)SceneBuildinObjProp.eTree, Layer = 6, NodicalY = 1, CurSprite = new Sprite() };
		shadowed.ObjPos1.x = shadowed.ObjPos1.y = 100;
		shadowed.MapObjElem.sprey = 10;
		shadowed.Area[0, 0] = new Area_poly { IsTree = true, AreaPolys = { cut } };
		IpotBuildinObj leaf = shadowed.ConvertToIpotObj();
		leaf.ISPosition = 7;
		leaf.CloneFlag = true;
		IpoTree tree = new IpoTree();
		tree.AddLeafLine(leaf);
		tree.AddLeafLine(new TreeElem { Props = (uint)SceneBuildinObjProp.eTree, Layer = 6, NodicalProportion = 0.5f, OffsetXY = new GameLogicPoint(40, 40), CurSprite = new Sprite() }.ConvertToIpotObj());
		// A square MAPHEIGHT on a side from the origin, so both trees fall inside the painted
		// rectangle.
		GameRect whole = new GameRect(0, 0, GameDefine.MAPHEIGHT, GameDefine.MAPHEIGHT);
		RenderManager.Painted.Clear();
		tree.Paint(whole);
		// Copied to an array before the list is cleared, so the first paint can be compared with
		// the second.
		var first = RenderManager.Painted.ToArray();
		RenderManager.Painted.Clear();
		tree.Paint(whole);
		// Shadow sprite 7 for the cut tree's clone; the shadowless tree paints where it did.
		Assert.Contains(first, p => p.sprite.name == "7");
		// Both paints must match exactly, so painting leaves no state that moves either tree.
		Assert.Equal(first, RenderManager.Painted);
	}

	[Fact]
	public void RegionObjectsLandInTheirCellsAndAreQueuedForPreload()
	{
		List<BuildinObj> queue = ManagedSingleton<LoadResourceHelper>.Instance.MapStaticElemLoadList;
		// The preload queue is shared and may already hold entries, so only what is queued after
		// this count is checked.
		int queued = queue.Count;
		LuaTable r = Run("Region");
		BuildinObj point = r.Get<BuildinObj>("point"), line = r.Get<BuildinObj>("line"), tree = r.Get<BuildinObj>("tree");

		IpotBuildinObj leaf = r.Get<List<IpotBuildinObj>>("points").Single();
		Assert.Same(point, leaf.BuildinObj);
		Assert.Equal(IpotLeafType.PointLeaf, leaf.Type);
		leaf = r.Get<List<IpotBuildinObj>>("lines").Single();
		Assert.Same(line, leaf.BuildinObj);
		Assert.Equal(IpotLeafType.BranchLeaf, leaf.Type);
		// The tree lands only in trees2, not in trees.
		Assert.Empty(r.Get<List<IpotBuildinObj>>("trees"));
		Assert.Same(tree, r.Get<List<IpotBuildinObj>>("trees2").Single().BuildinObj);
		Assert.Empty(r.Get<List<IpotBuildinObj>>("points2"));
		Assert.Equal(0, r.Get<int>("sourceLeft"));

		// above is queued too, between line and tree, though none of the lists checked here hold
		// it.
		Assert.Equal(new[] { point, line, r.Get<BuildinObj>("above"), tree }, queue.Skip(queued));
	}
}
