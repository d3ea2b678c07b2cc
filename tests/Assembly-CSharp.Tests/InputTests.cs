/*
 * Drives InputModule with simulated keys and touches and reads back, as newline-joined text, what
 * the Lua recorder captured between frames. The constructor boots the game and starts the
 * recorder. Dispose releases every key and touch used here and runs two frames before stopping it,
 * so no held input leaks into the next test.
 */
using System;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>
/// InputModule from Lua: hotkeys and touch gestures set on the Input stand-in reach Lua's input
/// handler (Lua/Input.lua) through the player loop.
/// </summary>
public class InputTests : IDisposable
{
	public InputTests()
	{
		TestGame.Boot();
		LuaModule.luaEnv.DoString("require 'Input' InputTest.Start()");
	}

	public void Dispose()
	{
		foreach (KeyCode key in new[] { KeyCode.Space, KeyCode.S, KeyCode.RightControl, KeyCode.RightArrow })
			Input.SetKey(key, false);
		Input.ReleaseTouch(0);
		Input.ReleaseTouch(1);
		Player.RunFrames(2);
		LuaModule.luaEnv.DoString("InputTest.Stop()");
	}

	static string Take()
	{
		return TestGame.Lua<string>("InputTest.Take()");
	}

	/// <summary>
	/// Holds the key for three frames, then gives two release frames, so a down hotkey has to fire
	/// once per press rather than once per frame held.
	/// </summary>
	static void Press(KeyCode key)
	{
		Input.SetKey(key, true);
		Player.RunFrames(3);
		Input.SetKey(key, false);
		Player.RunFrames(2);
	}

	[Fact]
	public void HotkeysSendTheirDownEventOncePerPress()
	{
		LuaModule.luaEnv.DoString(@"
			CS.InputModule.RegisterHotKey('jump', 'space', '', 0, 0, 0, true, false, false, false)
			CS.InputModule.RegisterHotKey('save', 'S', '', 1, 0, 0, true, false, false, false)");
		Press(KeyCode.Space);
		Press(KeyCode.Space);
		Assert.Equal("emHotkeyDown jump\nemHotkeyDown jump", Take());

		Press(KeyCode.S);
		// S alone does not trigger save; the same press with RightControl held does.
		Assert.Equal("", Take());
		Input.SetKey(KeyCode.RightControl, true);
		Press(KeyCode.S);
		Assert.Equal("emHotkeyDown save", Take());

		LuaModule.luaEnv.DoString("CS.InputModule.ClearHotKey()");
		Press(KeyCode.S);
		Press(KeyCode.Space);
		Assert.Equal("", Take());
	}

	[Fact]
	public void AnAxisHotkeyFiresWhileItsKeyIsHeld()
	{
		LuaModule.luaEnv.DoString("CS.InputModule.RegisterHotKey('walk', 'none', 'Horizontal', 0, 0, 0, false, false, false, true)");
		Press(KeyCode.RightArrow);
		// One axis event for each frame the key was down, and Press holds it for three.
		Assert.Equal("emHotkeyAxis walk\nemHotkeyAxis walk\nemHotkeyAxis walk", Take());
	}

	static void Tap(Vector2 at, Vector2 releasedAt)
	{
		Input.SetTouch(0, at);
		Player.RunFrames(1);
		Input.SetTouch(0, releasedAt);
		Player.RunFrames(1);
		Input.ReleaseTouch(0);
		Player.RunFrames(1);
	}

	[Fact]
	public void TouchGesturesReachLuaWithTheirOffsets()
	{
		Tap(new Vector2(100, 400), new Vector2(103, 396));
		// The move from (100, 400) to (103, 396) shows up as the offset 3 4 in the tap event.
		Assert.Equal("OnEasyTouchStart 0 0 t 1 nil\nOnEasyTouchTap 3 4 t nil", Take());
		// Fifteen idle frames keep the next tap from being taken as the second half of a double
		// tap.
		Player.RunFrames(15);

		Tap(new Vector2(200, 400), new Vector2(200, 400));
		Tap(new Vector2(202, 401), new Vector2(202, 401));
		Assert.Equal("OnEasyTouchStart 0 0 t 1 nil\nOnEasyTouchTap 0 0 t nil\nOnEasyTouchStart 0 0 t 1 nil\nOnEasyTouchDoubleTap 0 0 t nil", Take());
		Player.RunFrames(15);

		Input.SetTouch(0, new Vector2(300, 400));
		// Forty frames held in place give a long tap; releasing afterwards adds no tap event.
		Player.RunFrames(40);
		Input.ReleaseTouch(0);
		Player.RunFrames(2);
		Assert.Equal("OnEasyTouchStart 0 0 t 1 nil\nOnEasyTouchLongTapStart 0 0 t nil", Take());

		Input.SetTouch(0, new Vector2(500, 400));
		Input.SetTouch(1, new Vector2(700, 400));
		Player.RunFrames(1);
		Input.SetTouch(0, new Vector2(480, 400));
		Input.SetTouch(1, new Vector2(720, 410));
		Player.RunFrames(1);
		Input.ReleaseTouch(0);
		Input.ReleaseTouch(1);
		Player.RunFrames(2);
		Assert.Equal("OnEasyTouchTouchStart2Fingers 0 0 t nil\nOnEasyTouchTouchDown2Fingers 0 5 t nil\nOnEasyTouchPinch 0 5 t nil", Take());

		// The bottom quarter of the screen is the UI's.
		Tap(new Vector2(100, 100), new Vector2(100, 100));
		Assert.Equal("", Take());
		Player.RunFrames(15);
		LuaModule.luaEnv.DoString("CS.InputModule.SetForceTouch(true)");
		Tap(new Vector2(100, 100), new Vector2(100, 100));
		Assert.Equal("OnEasyTouchStart 0 0 t 1 InputView", Take());
	}

	[Fact]
	public void IdleTimeCountsFromTheLastTouchAndForceGoDirSendsItsEvent()
	{
		LuaModule.luaEnv.DoString("CS.InputModule.MarkTouch()");
		Thread.Sleep(200);
		double idle = TestGame.Lua<double>("CS.InputModule.GetDeltaTimeFromLastTouch()");
		Assert.InRange(idle, 0.2, 5);

		LuaModule.luaEnv.DoString("CS.InputModule.ForceGoDir()");
		Assert.Equal("emForceGoDir ", Take());
		Assert.Equal(true, LuaModule.luaEnv.DoString("local on = CS.InputModule.bForceGoDir CS.InputModule.bForceGoDir = false return on")[0]);
	}
}
