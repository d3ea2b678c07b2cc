/*
 * Turns keyboard polling and EasyTouch gestures into named input events passed to Call_InputEvent.
 * RegisterHotKey adds bindings to a static list. Each frame, Update checks every binding for held,
 * pressed, released and axis activity, applying its Shift, Ctrl and Alt rules, and dispatches one
 * event per passing check along with the binding's szKey. Gesture handlers attached by
 * SubscribeEvent work out how far the finger moved from its start and forward that with a
 * timestamp; OnDestroy detaches them. All state is static, so every instance and caller shares the
 * same hotkey list, touch time and force-touch flag.
 */
using System;
using System.Collections.Generic;
using HedgehogTeam.EasyTouch;
using UnityEngine;
using Seasun.Logging;
using XLua;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public partial class InputModule : MonoBehaviour
{
	private class TouchHotKeyParser
	{
		private object[] arrParam;

		/// <summary>
		/// Flattens the given bindings into one array holding one GetHKParam result per binding, in
		/// list order; an empty list yields null rather than an empty array.
		/// </summary>
		public object[] ParseHotKey2LuaParam(List<TouchHotKey> lstHotKey)
		{
			if (lstHotKey.Count > 0)
			{
				// A new array is built on each call and also stored in arrParam, so a later call
				// replaces what that field holds but leaves arrays already returned alone.
				arrParam = new object[lstHotKey.Count];
				for (int i = 0; i < lstHotKey.Count; i++)
				{
					TouchHotKey touchHotKey = lstHotKey[i];
					arrParam[i] = touchHotKey.GetHKParam();
				}
			}
			else
			{
				arrParam = null;
			}
			return arrParam;
		}
	}

	/// <summary>
	/// One registered binding: a key code polled for held, pressed and released states, an optional
	/// named input axis, and a required, forbidden or ignored state for each of Shift, Ctrl and
	/// Alt.
	/// </summary>
	private class TouchHotKey
	{
		/// <summary>
		/// The numeric values matter because RegisterHotKey casts plain ints straight into this
		/// type: 1 means the modifier must be held, 2 means it must not be, and 0 or any other
		/// number skips the check through the default branch.
		/// </summary>
		public enum KE_HOTKEY_CONTROL_TYPE
		{
			emIgnore = 0,
			emOn = 1,
			emOff = 2
		}

		/// <summary>
		/// Selects which IsPass* test runs; Update asks for all four, every frame, for each
		/// binding.
		/// </summary>
		public enum KE_HOTKEY_KEYCODE_CHECK_TYPE
		{
			emDown = 0,
			emUp = 1,
			emOn = 2,
			emGetAxis = 3
		}

		public string szKey;

		public KeyCode eKeyCode;

		public string szAxis;

		public bool bUseOn;

		public bool bUseDown;

		public bool bUseUp;

		public bool bUseAxis;

		private float fAxisValue;

		public KE_HOTKEY_CONTROL_TYPE emShiftState;

		public KE_HOTKEY_CONTROL_TYPE emCtrlState;

		public KE_HOTKEY_CONTROL_TYPE emAltState;

		/// <summary>
		/// emOn passes when any listed key is held, so either Shift key meets a Shift requirement.
		/// emOff passes only when none of them is held.
		/// </summary>
		private bool IsPassControlCheck(KE_HOTKEY_CONTROL_TYPE eType, params KeyCode[] aryKeys)
		{
			switch (eType)
			{
			case KE_HOTKEY_CONTROL_TYPE.emOn:
				foreach (KeyCode kc in aryKeys)
				{
					if (Input.GetKey(kc))
					{
						return true;
					}
				}
				return false;
			case KE_HOTKEY_CONTROL_TYPE.emOff:
				foreach (KeyCode kc in aryKeys)
				{
					if (Input.GetKey(kc))
					{
						return false;
					}
				}
				return true;
			default:
				return true;
			}
		}

		/// <summary>
		/// All three modifier rules must hold, and the first failing one ends the check. Example:
		/// with Ctrl emOn and Shift emOff, holding Ctrl and Shift together fails.
		/// </summary>
		private bool IsPassControlCheck()
		{
			if (!IsPassControlCheck(emShiftState, KeyCode.LeftShift, KeyCode.RightShift))
			{
				return false;
			}
			if (!IsPassControlCheck(emCtrlState, KeyCode.LeftControl, KeyCode.RightControl))
			{
				return false;
			}
			if (!IsPassControlCheck(emAltState, KeyCode.LeftAlt, KeyCode.RightAlt))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Each IsPass* check fails when its flag is off, so a hotkey fires only the events it was
		/// registered for.
		/// </summary>
		private bool IsPassOn()
		{
			if (!bUseOn)
			{
				return false;
			}
			if (!Input.GetKey(eKeyCode))
			{
				return false;
			}
			return IsPassControlCheck();
		}

		private bool IsPassDown()
		{
			if (!bUseDown)
			{
				return false;
			}
			if (!Input.GetKeyDown(eKeyCode))
			{
				return false;
			}
			return IsPassControlCheck();
		}

		private bool IsPassUp()
		{
			if (!bUseUp)
			{
				return false;
			}
			if (!Input.GetKeyUp(eKeyCode))
			{
				return false;
			}
			// Besides a release this frame, the key must also not read as held at the moment of
			// the check.
			if (Input.GetKey(eKeyCode))
			{
				return false;
			}
			return IsPassControlCheck();
		}

		/// <summary>
		/// Axis checks skip the modifier rules entirely and pass on any nonzero reading, negative
		/// ones included; the reading is kept in fAxisValue.
		/// </summary>
		private bool IsPassAxis()
		{
			if (!bUseAxis)
			{
				return false;
			}
			fAxisValue = Input.GetAxis(szAxis);
			return fAxisValue != 0f;
		}

		/// <summary>
		/// A check type outside the four cases returns false.
		/// </summary>
		public bool IsPass(KE_HOTKEY_KEYCODE_CHECK_TYPE eCheckType)
		{
			bool result = false;
			switch (eCheckType)
			{
			case KE_HOTKEY_KEYCODE_CHECK_TYPE.emDown:
				result = IsPassDown();
				break;
			case KE_HOTKEY_KEYCODE_CHECK_TYPE.emUp:
				result = IsPassUp();
				break;
			case KE_HOTKEY_KEYCODE_CHECK_TYPE.emOn:
				result = IsPassOn();
				break;
			case KE_HOTKEY_KEYCODE_CHECK_TYPE.emGetAxis:
				result = IsPassAxis();
				break;
			}
			return result;
		}

		/// <summary>
		/// Returns a one-element list wrapping a dictionary of the binding's settings; the key code
		/// and modifier states are cast to int so they leave as plain numbers, and fAxisValue is
		/// not included.
		/// </summary>
		public object GetHKParam()
		{
			List<object> lstParam = new List<object>();
			Dictionary<string, object> dicParam = new Dictionary<string, object>();
			dicParam["szKey"] = szKey;
			dicParam["bUseDown"] = bUseDown;
			dicParam["eKeyCode"] = (int)eKeyCode;
			dicParam["bUseUp"] = bUseUp;
			dicParam["bUseOn"] = bUseOn;
			dicParam["bUseAxis"] = bUseAxis;
			dicParam["szAxis"] = szAxis;
			dicParam["emShiftState"] = (int)emShiftState;
			dicParam["emCtrlState"] = (int)emCtrlState;
			dicParam["emAltState"] = (int)emAltState;
			lstParam.Add(dicParam);
			return lstParam;
		}
	}

	/// <summary>
	/// Set by On_TouchStart to the picked object only when the touch was not over GUI and
	/// force-touch was off; cleared in the other cases.
	/// </summary>
	private static GameObject s_lastClickedNpcObj;

	/// <summary>
	/// Written by MarkTouch; it starts at 0, so before any MarkTouch the delta is the full time
	/// since startup.
	/// </summary>
	private static float s_fLastTouchTime;

	private static int s_nHotKeyTypeState;

	public static bool bForceGoDir;

	/// <summary>
	/// When true, On_TouchStart forwards every touch, ignoring GUI hits and picked objects.
	/// </summary>
	private static bool forceTouch;

	private static List<TouchHotKey> s_lstHotKey = new List<TouchHotKey>();

	private static TouchHotKeyParser s_HotKeyParser = new TouchHotKeyParser();

	private static EasyTouch _EasyTouch;

	private void OnDestroy()
	{
		UnsubscribeEvent();
	}

	/// <summary>
	/// Checks run in the order On, Down, Up, Axis, so a key pressed this frame on a binding with
	/// both bUseOn and bUseDown sends the held event before the pressed one. A binding registered
	/// twice fires twice. Bindings must not be registered or cleared from inside a dispatched
	/// event, because changing a List while foreach walks it throws.
	/// </summary>
	private void Update()
	{
		if (s_lstHotKey.Count > 0)
		{
			foreach (TouchHotKey item in s_lstHotKey)
			{
				if (item.IsPass(TouchHotKey.KE_HOTKEY_KEYCODE_CHECK_TYPE.emOn))
				{
					Call_InputEvent(InputHotkeyState.emHotkeyOn.ToString(), item.szKey);
				}
				if (item.IsPass(TouchHotKey.KE_HOTKEY_KEYCODE_CHECK_TYPE.emDown))
				{
					Call_InputEvent(InputHotkeyState.emHotkeyDown.ToString(), item.szKey);
				}
				if (item.IsPass(TouchHotKey.KE_HOTKEY_KEYCODE_CHECK_TYPE.emUp))
				{
					Call_InputEvent(InputHotkeyState.emHotkeyUp.ToString(), item.szKey);
				}
				if (item.IsPass(TouchHotKey.KE_HOTKEY_KEYCODE_CHECK_TYPE.emGetAxis))
				{
					Call_InputEvent(InputHotkeyState.emHotkeyAxis.ToString(), item.szKey);
				}
			}
		}
	}

	/// <summary>
	/// The events are static and these handlers are static methods, so a handler stays attached
	/// regardless of component lifetime. Calling this twice without an unsubscribe attaches each
	/// handler twice, and each gesture is then forwarded twice.
	/// </summary>
	private static void SubscribeEvent()
	{
		EasyTouch.On_TouchStart += On_TouchStart;
		EasyTouch.On_TouchDown += On_TouchDown;
		EasyTouch.On_TouchUp += On_TouchUp;
		EasyTouch.On_PinchIn += On_PinchIn;
		EasyTouch.On_PinchOut += On_PinchOut;
		EasyTouch.On_PinchEnd += On_PinchEnd;
		EasyTouch.On_SimpleTap += On_SimpleTap;
		EasyTouch.On_DoubleTap += On_DoubleTap;
		EasyTouch.On_LongTapStart += On_LongTapStart;
		EasyTouch.On_TouchStart2Fingers += On_TouchStart2Fingers;
		EasyTouch.On_TouchDown2Fingers += On_TouchDown2Fingers;
	}

	private static void UnsubscribeEvent()
	{
		EasyTouch.On_TouchStart -= On_TouchStart;
		EasyTouch.On_TouchDown -= On_TouchDown;
		EasyTouch.On_TouchUp -= On_TouchUp;
		EasyTouch.On_PinchIn -= On_PinchIn;
		EasyTouch.On_PinchOut -= On_PinchOut;
		EasyTouch.On_PinchEnd -= On_PinchEnd;
		EasyTouch.On_SimpleTap -= On_SimpleTap;
		EasyTouch.On_DoubleTap -= On_DoubleTap;
		EasyTouch.On_LongTapStart -= On_LongTapStart;
		EasyTouch.On_TouchStart2Fingers -= On_TouchStart2Fingers;
		EasyTouch.On_TouchDown2Fingers -= On_TouchDown2Fingers;
	}

	/// <summary>
	/// Logs which check type was passed; the first placeholder is filled with the case's own name,
	/// so both placeholders show the same value.
	/// </summary>
	private static void KeyboardHotkeyDebug(TouchHotKey.KE_HOTKEY_KEYCODE_CHECK_TYPE eCheckType)
	{
		switch (eCheckType)
		{
		case TouchHotKey.KE_HOTKEY_KEYCODE_CHECK_TYPE.emDown:
			Debuger.LogInModule(LogLevel.LEVEL_INFO, "Device", "down:{0}, {1}", TouchHotKey.KE_HOTKEY_KEYCODE_CHECK_TYPE.emDown.ToString(), eCheckType.ToString());
			break;
		case TouchHotKey.KE_HOTKEY_KEYCODE_CHECK_TYPE.emOn:
			Debuger.LogInModule(LogLevel.LEVEL_INFO, "Device", "on:{0}, {1}", TouchHotKey.KE_HOTKEY_KEYCODE_CHECK_TYPE.emOn.ToString(), eCheckType.ToString());
			break;
		case TouchHotKey.KE_HOTKEY_KEYCODE_CHECK_TYPE.emUp:
			Debuger.LogInModule(LogLevel.LEVEL_INFO, "Device", "up:{0}, {1}", TouchHotKey.KE_HOTKEY_KEYCODE_CHECK_TYPE.emUp.ToString(), eCheckType.ToString());
			break;
		case TouchHotKey.KE_HOTKEY_KEYCODE_CHECK_TYPE.emGetAxis:
			Debuger.LogInModule(LogLevel.LEVEL_INFO, "Device", "axis:{0}, {1}", TouchHotKey.KE_HOTKEY_KEYCODE_CHECK_TYPE.emGetAxis.ToString(), eCheckType.ToString());
			break;
		}
	}

	/// <summary>
	/// Logs held modifiers, then polls each KeyCode value from 322 through 678 inclusive and logs
	/// any held key with unscaled and real-time timestamps.
	/// </summary>
	private static void KeyboardDebug()
	{
		if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl))
		{
			Debuger.LogInModule(LogLevel.LEVEL_INFO, "Device", "KeyboardDebug: ctrl");
		}
		if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
		{
			Debuger.LogInModule(LogLevel.LEVEL_INFO, "Device", "KeyboardDebug: shift");
		}
		if (Input.GetKey(KeyCode.LeftAlt) || Input.GetKey(KeyCode.RightAlt))
		{
			Debuger.LogInModule(LogLevel.LEVEL_INFO, "Device", "KeyboardDebug: Alt");
		}
		int code = 322;
		while (true)
		{
			if (Input.GetKey((KeyCode)code))
			{
				Debuger.LogInModule(LogLevel.LEVEL_INFO, "Device", "KeyboardDebug: " + ((KeyCode)code).ToString() + "!! AddTime:" + Time.unscaledTime + ", KeyTime:" + Time.realtimeSinceStartup);
			}
			if (code == 678)
			{
				break;
			}
			code++;
		}
	}

	/// <summary>
	/// Enum.Parse matches the key name case-insensitively and throws for a name KeyCode lacks. This
	/// happens before the Add, so a bad name leaves the list unchanged. The three state ints are
	/// cast without range checks, and duplicate szKey values are not detected.
	/// </summary>
	public static void RegisterHotKey(string szKey, string szKeyCode, string szAxis, int nCtrlState, int nShiftState, int nAltState, bool bUseDown, bool bUseUp, bool bUseOn, bool bUseAxis)
	{
		TouchHotKey touchHotKey = new TouchHotKey();
		touchHotKey.szKey = szKey;
		touchHotKey.szAxis = szAxis;
		touchHotKey.eKeyCode = (KeyCode)Enum.Parse(typeof(KeyCode), szKeyCode, true);
		touchHotKey.emCtrlState = (TouchHotKey.KE_HOTKEY_CONTROL_TYPE)nCtrlState;
		touchHotKey.emShiftState = (TouchHotKey.KE_HOTKEY_CONTROL_TYPE)nShiftState;
		touchHotKey.emAltState = (TouchHotKey.KE_HOTKEY_CONTROL_TYPE)nAltState;
		touchHotKey.bUseDown = bUseDown;
		touchHotKey.bUseUp = bUseUp;
		touchHotKey.bUseOn = bUseOn;
		touchHotKey.bUseAxis = bUseAxis;
		s_lstHotKey.Add(touchHotKey);
	}

	/// <summary>
	/// The public flag is set before the event is sent, so anything reading bForceGoDir during that
	/// call already sees true.
	/// </summary>
	public static void ForceGoDir()
	{
		bForceGoDir = true;
		Call_InputEvent(InputHotkeyState.emForceGoDir.ToString(), "");
	}

	/// <summary>
	/// Drops every binding; Update then sends no hotkey events until more are registered.
	/// </summary>
	public static void ClearHotKey()
	{
		s_lstHotKey.Clear();
	}

	public static void MarkTouch()
	{
		s_fLastTouchTime = Time.realtimeSinceStartup;
	}

	/// <summary>
	/// A zero or negative delta, as when MarkTouch ran at this same instant, gives 0. Example:
	/// MarkTouch at 10.0 s and a call at 12.5 s give 2.5.
	/// </summary>
	public static float GetDeltaTimeFromLastTouch()
	{
		float delta = Time.realtimeSinceStartup - s_fLastTouchTime;
		if (!(delta <= 0f))
		{
			return delta;
		}
		return 0f;
	}

	public static void SetForceTouch(bool ft)
	{
		forceTouch = ft;
	}

	/// <summary>
	/// There are three cases. A touch over GUI, or one on a picked object, only updates
	/// s_lastClickedNpcObj and sends nothing. Any other touch, and every touch while force-touch is
	/// on, clears that object and is forwarded with its per-axis offset and finger count. Example:
	/// a start at (200, 340) and a current position of (220, 300) give offsets 20 and 40.
	/// </summary>
	public static void On_TouchStart(Gesture gesture)
	{
		if (gesture.isOverGui && !forceTouch)
		{
			s_lastClickedNpcObj = null;
		}
		else if (gesture.pickedObject != null && !forceTouch)
		{
			s_lastClickedNpcObj = gesture.pickedObject;
		}
		else
		{
			s_lastClickedNpcObj = null;
			Vector2 position = new Vector2(gesture.position.x, gesture.position.y);
			Vector2 startPosition = new Vector2(gesture.startPosition.x, gesture.startPosition.y);
			float offsetX = Mathf.Abs(position.x - startPosition.x);
			float offsetY = Mathf.Abs(position.y - startPosition.y);
			Call_InputEvent("OnEasyTouchStart", offsetX, offsetY, Time.realtimeSinceStartup, gesture.fingerCount, gesture.pickedUIElement);
		}
	}

	/// <summary>
	/// Subscribed alongside the others but takes no action.
	/// </summary>
	public static void On_TouchDown(Gesture gesture)
	{
	}

	public static void On_TouchUp(Gesture gesture)
	{
	}

	/// <summary>
	/// Dropped over GUI. Pinch in and pinch out send the same event name, so a receiver cannot tell
	/// them apart by name.
	/// </summary>
	private static void On_PinchIn(Gesture gesture)
	{
		if (!gesture.isOverGui)
		{
			Vector2 position = new Vector2(gesture.position.x, gesture.position.y);
			Vector2 startPosition = new Vector2(gesture.startPosition.x, gesture.startPosition.y);
			float offsetX = Mathf.Abs(position.x - startPosition.x);
			float offsetY = Mathf.Abs(position.y - startPosition.y);
			Call_InputEvent("OnEasyTouchPinch", offsetX, offsetY, Time.realtimeSinceStartup, gesture.pickedUIElement);
		}
	}

	private static void On_PinchOut(Gesture gesture)
	{
		if (!gesture.isOverGui)
		{
			Vector2 position = new Vector2(gesture.position.x, gesture.position.y);
			Vector2 startPosition = new Vector2(gesture.startPosition.x, gesture.startPosition.y);
			float offsetX = Mathf.Abs(position.x - startPosition.x);
			float offsetY = Mathf.Abs(position.y - startPosition.y);
			Call_InputEvent("OnEasyTouchPinch", offsetX, offsetY, Time.realtimeSinceStartup, gesture.pickedUIElement);
		}
	}

	private static void On_PinchEnd(Gesture gesture)
	{
	}

	/// <summary>
	/// Like the other gesture handlers, this drops gestures over GUI and sends the absolute x and y
	/// distances from the start point, the real time, and the UI element EasyTouch reported.
	/// </summary>
	public static void On_SimpleTap(Gesture gesture)
	{
		if (!gesture.isOverGui)
		{
			Vector2 position = new Vector2(gesture.position.x, gesture.position.y);
			Vector2 startPosition = new Vector2(gesture.startPosition.x, gesture.startPosition.y);
			float offsetX = Mathf.Abs(position.x - startPosition.x);
			float offsetY = Mathf.Abs(position.y - startPosition.y);
			Call_InputEvent("OnEasyTouchTap", offsetX, offsetY, Time.realtimeSinceStartup, gesture.pickedUIElement);
		}
	}

	public static void On_DoubleTap(Gesture gesture)
	{
		if (!gesture.isOverGui)
		{
			Vector2 position = new Vector2(gesture.position.x, gesture.position.y);
			Vector2 startPosition = new Vector2(gesture.startPosition.x, gesture.startPosition.y);
			float offsetX = Mathf.Abs(position.x - startPosition.x);
			float offsetY = Mathf.Abs(position.y - startPosition.y);
			Call_InputEvent("OnEasyTouchDoubleTap", offsetX, offsetY, Time.realtimeSinceStartup, gesture.pickedUIElement);
		}
	}

	public static void On_LongTapStart(Gesture gesture)
	{
		if (!gesture.isOverGui)
		{
			Vector2 position = new Vector2(gesture.position.x, gesture.position.y);
			Vector2 startPosition = new Vector2(gesture.startPosition.x, gesture.startPosition.y);
			float offsetX = Mathf.Abs(position.x - startPosition.x);
			float offsetY = Mathf.Abs(position.y - startPosition.y);
			Call_InputEvent("OnEasyTouchLongTapStart", offsetX, offsetY, Time.realtimeSinceStartup, gesture.pickedUIElement);
		}
	}

	/// <summary>
	/// Two-finger starts go through the same GUI filter and offset math, but unlike On_TouchStart
	/// they ignore force-touch and send no finger count.
	/// </summary>
	public static void On_TouchStart2Fingers(Gesture gesture)
	{
		if (!gesture.isOverGui)
		{
			Vector2 position = new Vector2(gesture.position.x, gesture.position.y);
			Vector2 startPosition = new Vector2(gesture.startPosition.x, gesture.startPosition.y);
			float offsetX = Mathf.Abs(position.x - startPosition.x);
			float offsetY = Mathf.Abs(position.y - startPosition.y);
			Call_InputEvent("OnEasyTouchTouchStart2Fingers", offsetX, offsetY, Time.realtimeSinceStartup, gesture.pickedUIElement);
		}
	}

	public static void On_TouchDown2Fingers(Gesture gesture)
	{
		if (!gesture.isOverGui)
		{
			Vector2 position = new Vector2(gesture.position.x, gesture.position.y);
			Vector2 startPosition = new Vector2(gesture.startPosition.x, gesture.startPosition.y);
			float offsetX = Mathf.Abs(position.x - startPosition.x);
			float offsetY = Mathf.Abs(position.y - startPosition.y);
			Call_InputEvent("OnEasyTouchTouchDown2Fingers", offsetX, offsetY, Time.realtimeSinceStartup, gesture.pickedUIElement);
		}
	}
}
