using HedgehogTeam.EasyTouch;
using UnityEngine;
using XLua;

public partial class InputModule
{
	/// <summary>
	/// The hotkey events; their names are what Lua's input handler receives.
	/// </summary>
	public enum InputHotkeyState
	{
		emHotkeyOn,
		emHotkeyDown,
		emHotkeyUp,
		emHotkeyAxis,
		emForceGoDir
	}

	/// <summary>
	/// The global Lua function that receives every input event: the event's name, then its values.
	/// </summary>
	public const string LuaInputHandler = "OnInputEvent";

	/// <summary>
	/// Touches are picked through the camera; the view is the UI's camera, whose viewport counts as
	/// GUI (none when nil). The hotkeys run from the InputModule component added to the camera.
	/// </summary>
	public static void Init(GameObject camera, GameObject view)
	{
		_EasyTouch = camera.AddComponent<EasyTouch>();
		_EasyTouch.AddCamera(camera.GetComponent<Camera>(), false);
		if (view != null)
		{
			_EasyTouch.AddCamera(view.GetComponent<Camera>(), true);
		}
		SubscribeEvent();
		camera.AddComponent<InputModule>();
	}

	private static void Call_InputEvent(string szEvent, params object[] args)
	{
		LuaFunction handler = LuaModule.luaEnv == null ? null : LuaModule.GetFunction(LuaInputHandler);
		if (handler == null)
		{
			return;
		}
		object[] luaArgs = new object[args.Length + 1];
		luaArgs[0] = szEvent;
		args.CopyTo(luaArgs, 1);
		handler.Call(luaArgs);
	}
}
