// Stand-in for the Unity engine (headless): Input. No device is here: a try or a test sets the keys, mouse and touches, and each frame they read as the device would; the default axes follow the held keys.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public TouchPhase phase { get; set; }
		public int tapCount { get; set; }
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> s_held = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> s_setHeld = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> s_down = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> s_up = new HashSet<KeyCode>();
		static readonly Dictionary<int, Vector2> s_setFingers = new Dictionary<int, Vector2>();
		static readonly Dictionary<int, Vector2> s_fingers = new Dictionary<int, Vector2>();
		static Touch[] s_touches = new Touch[0];
		static Vector3 s_setMouse;

		public static Vector3 mousePosition { get; private set; }

		public static int touchCount
		{
			get { return s_touches.Length; }
		}

		public static Touch[] touches
		{
			get { return (Touch[])s_touches.Clone(); }
		}

		public static Touch GetTouch(int index)
		{
			return s_touches[index];
		}

		public static bool GetKey(KeyCode key)
		{
			return s_held.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return s_down.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return s_up.Contains(key);
		}

		public static bool GetMouseButtonDown(int button)
		{
			return GetKeyDown(KeyCode.Mouse0 + button);
		}

		public static bool GetMouseButtonUp(int button)
		{
			return GetKeyUp(KeyCode.Mouse0 + button);
		}

		/// <summary>The engine's default axes, unsmoothed: Horizontal from the left and right arrows and A/D, Vertical from the down and up arrows and S/W; no other axis moves.</summary>
		public static float GetAxis(string axisName)
		{
			switch (axisName)
			{
				case "Horizontal":
					return Axis(KeyCode.LeftArrow, KeyCode.A, KeyCode.RightArrow, KeyCode.D);
				case "Vertical":
					return Axis(KeyCode.DownArrow, KeyCode.S, KeyCode.UpArrow, KeyCode.W);
				default:
					return 0f;
			}
		}

		static float Axis(KeyCode negative, KeyCode altNegative, KeyCode positive, KeyCode altPositive)
		{
			return (GetKey(positive) || GetKey(altPositive) ? 1f : 0f) - (GetKey(negative) || GetKey(altNegative) ? 1f : 0f);
		}

		/// <summary>Holds or releases a key (a mouse button is KeyCode.Mouse0 and on) from the next frame on.</summary>
		public static void SetKey(KeyCode key, bool held)
		{
			if (held)
				s_setHeld.Add(key);
			else
				s_setHeld.Remove(key);
		}

		/// <summary>Moves the mouse, and holds or releases its left button, from the next frame on.</summary>
		public static void SetMouse(Vector3 position, bool leftHeld)
		{
			s_setMouse = position;
			SetKey(KeyCode.Mouse0, leftHeld);
		}

		/// <summary>Puts a finger down at a position, or moves it there, from the next frame on.</summary>
		public static void SetTouch(int fingerId, Vector2 position)
		{
			s_setFingers[fingerId] = position;
		}

		/// <summary>Lifts a finger: the next frame reports it Ended, the one after no longer.</summary>
		public static void ReleaseTouch(int fingerId)
		{
			s_setFingers.Remove(fingerId);
		}

		/// <summary>Called by the player at the start of each frame: what was set becomes this frame's state.</summary>
		internal static void NextFrame()
		{
			s_down.Clear();
			s_up.Clear();
			foreach (KeyCode key in s_setHeld)
				if (!s_held.Contains(key))
					s_down.Add(key);
			foreach (KeyCode key in s_held)
				if (!s_setHeld.Contains(key))
					s_up.Add(key);
			s_held.Clear();
			s_held.UnionWith(s_setHeld);
			mousePosition = s_setMouse;

			List<Touch> touches = new List<Touch>();
			foreach (KeyValuePair<int, Vector2> finger in s_fingers)
				if (!s_setFingers.ContainsKey(finger.Key))
					touches.Add(new Touch { fingerId = finger.Key, position = finger.Value, phase = TouchPhase.Ended, tapCount = 1 });
			foreach (KeyValuePair<int, Vector2> finger in s_setFingers)
			{
				Touch touch = new Touch { fingerId = finger.Key, position = finger.Value, tapCount = 1 };
				if (!s_fingers.TryGetValue(finger.Key, out Vector2 last))
					touch.phase = TouchPhase.Began;
				else
				{
					touch.deltaPosition = finger.Value - last;
					touch.phase = touch.deltaPosition == Vector2.zero ? TouchPhase.Stationary : TouchPhase.Moved;
				}
				touches.Add(touch);
			}
			touches.Sort((a, b) => a.fingerId.CompareTo(b.fingerId));
			s_touches = touches.ToArray();
			s_fingers.Clear();
			foreach (KeyValuePair<int, Vector2> finger in s_setFingers)
				s_fingers[finger.Key] = finger.Value;
		}
	}
}
