using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// UI part 1: the pointer set on the Input stand-in reaches the game's UI components and Lua through
/// the EventSystem, frame by frame. The UI of each job is built by Lua/UIInteraction.lua.
/// </summary>
public class UIInteractionTests : IDisposable
{
	public UIInteractionTests()
	{
		TestGame.Boot();
		LuaModule.luaEnv.DoString("require 'UIInteraction'");
	}

	public void Dispose()
	{
		Input.SetMouse(Vector3.zero, false);
		LuaModule.luaEnv.DoString("UIT.Destroy()");
		Player.RunFrames(2);
	}

	static string Take()
	{
		return (string)LuaModule.luaEnv.DoString("return UIT.Take()")[0];
	}

	/// <summary>Holds the mouse at each point for a frame, pressed, then lets go at the last.</summary>
	static void Press(params Vector2[] path)
	{
		foreach (Vector2 point in path)
		{
			Input.SetMouse(point, true);
			Player.Frame();
		}
		Input.SetMouse(path[path.Length - 1], false);
		Player.Frame();
	}

	[Fact]
	public void PointerEventsReachLuaWithTheirParameter()
	{
		LuaModule.luaEnv.DoString("UIT.PointerEvents()");
		Input.SetMouse(new Vector2(440, 360), true);
		Player.RunFrames(3);
		Input.SetMouse(new Vector2(440, 360), false);
		Player.Frame();
		Assert.Equal("down:A:seven press:A press:A press:A up:A click:A:seven", Take());

		// A drag from A onto B: B is entered, gets the drop, and the drag ends on A without a click.
		Press(new Vector2(440, 360), new Vector2(460, 360), new Vector2(840, 360));
		Assert.Equal("down:A:seven press:A begindrag:A press:A enter:B press:A up:A drop:B:bee:A enddrag:A", Take());

		// The cover passes its click to C beneath it; the button's click reaches Lua through UIHelper.
		Press(new Vector2(640, 160));
		Press(new Vector2(640, 560));
		Assert.Equal("click:C button:Button", Take());
	}

	[Fact]
	public void LongPressCallsLuaRepeatedlyUntilReleased()
	{
		LuaModule.luaEnv.DoString("UIT.LongPress()");
		Input.SetMouse(new Vector2(640, 360), true);
		Player.RunFrames(15);
		Assert.Equal(0L, (long)LuaModule.luaEnv.DoString("return UIT.loops")[0]);
		Player.RunFrames(15);
		Input.SetMouse(new Vector2(640, 360), false);
		Player.Frame();
		// Calls from 0.6s on, every 0.1s, over the second held.
		long held = (long)LuaModule.luaEnv.DoString("return UIT.loops")[0];
		Assert.InRange(held, 4L, 5L);
		Player.RunFrames(15);
		Assert.Equal(held, (long)LuaModule.luaEnv.DoString("return UIT.loops")[0]);
	}

	[Fact]
	public void DragMovesTheTargetBetweenContainersAndLuaTakesTheDrop()
	{
		LuaModule.luaEnv.DoString("UIT.Drag(true)");
		RectTransform item = (RectTransform)LuaModule.luaEnv.DoString("return UIT.item")[0];

		// Outside every container the target stays; at the edge of B (scaled by half: 850 to 950) it
		// comes out onto the canvas and moves; the drop there puts it in B.
		Input.SetMouse(new Vector2(300, 360), true);
		Player.Frame();
		Input.SetMouse(new Vector2(640, 600), true);
		Player.Frame();
		Assert.Equal("ContainerA", item.parent.name);
		Assert.Equal(Vector3.zero, item.localPosition);
		Input.SetMouse(new Vector2(940, 360), true);
		Player.Frame();
		Assert.Equal("Drag", item.parent.name);
		Assert.NotEqual(new Vector3(300, 360, 0), item.position);
		Press(new Vector2(940, 360));
		Assert.Equal("begin:ContainerA end:ContainerB", Take());
		Assert.Equal(new Vector3(900, 360, 0), item.position);

		// Dropped outside, it goes back to A.
		Press(new Vector2(900, 360), new Vector2(640, 600));
		Assert.Equal("begin:ContainerB end:ContainerA", Take());
		Assert.Equal(new Vector3(300, 360, 0), item.position);
	}
}
