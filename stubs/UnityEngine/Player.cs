// Stand-in for the Unity player (headless): Main loads the boot scene and runs the frame loop that sends the engine's messages.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Player
	{
		public const int FrameRate = 30;

		static readonly List<GameObject> s_objects = new List<GameObject>();
		static readonly List<KeyValuePair<Object, float>> s_destroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<(Type, string), MethodInfo> s_methods = new Dictionary<(Type, string), MethodInfo>();
		static bool s_booted;
		internal static bool s_quitRequested;

		/// <summary>Runs the game: --frames N stops after N frames, else it runs until Application.Quit; --service-server starts the maker's services stand-in beside it.</summary>
		public static int Main(string[] args)
		{
			if (Array.IndexOf(args, "--service-server") >= 0)
				ServiceServer.ServiceServer.StartFromSettings();
			int frames = -1;
			for (int i = 0; i + 1 < args.Length; i++)
				if (args[i] == "--frames")
					frames = int.Parse(args[i + 1]);
			Boot();
			Stopwatch clock = Stopwatch.StartNew();
			for (int frame = 0; !s_quitRequested && (frames < 0 || frame < frames); frame++)
			{
				Frame();
				long wait = (frame + 1) * 1000L / FrameRate - clock.ElapsedMilliseconds;
				if (wait > 0)
					Thread.Sleep((int)wait);
			}
			Quit();
			return 0;
		}

		/// <summary>Loads the boot scene, as the game's first scene holds it: GameRoot with GameStart, and the EventSystem that UI input goes through (kept across loads).</summary>
		public static void Boot()
		{
			if (s_booted)
				return;
			s_booted = true;
			SceneManager.SetActive("Boot", 0);
			new GameObject("GameRoot").AddComponent<GameStart>();
			// Every static method marked RuntimeInitializeOnLoadMethod runs here, after GameRoot
			// is made, whatever load type its attribute names; Unity runs BeforeSceneLoad methods
			// before the scene's Awake calls.
			foreach (Type type in typeof(Player).Assembly.GetTypes())
				foreach (MethodInfo m in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.IsDefined(typeof(RuntimeInitializeOnLoadMethodAttribute)))
						m.Invoke(null, null);
			GameObject eventSystem = new GameObject("EventSystem");
			Object.DontDestroyOnLoad(eventSystem);
			eventSystem.AddComponent<EventSystems.EventSystem>();
		}

		public static void RunFrames(int count)
		{
			for (int i = 0; i < count; i++)
				Frame();
		}

		/// <summary>Runs frames until the condition holds; false if it still fails after maxFrames.</summary>
		public static bool RunUntil(Func<bool> condition, int maxFrames = 1000)
		{
			for (int i = 0; i < maxFrames; i++)
			{
				if (condition())
					return true;
				Frame();
			}
			return condition();
		}

		public static void Frame()
		{
			Time.Advance();
			Input.NextFrame();
			SceneManager.ProcessPendingLoads();
			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.m_started || !b.m_awoken || !b.isActiveAndEnabled)
					continue;
				b.m_started = true;
				Send(b, "Start");
			}
			// FixedUpdate is sent exactly once per frame here, whereas Unity sends it on a fixed
			// timestep, so a Unity frame may get none or several.
			SendToStarted("FixedUpdate");
			SendToStarted("Update");
			foreach (MonoBehaviour b in Behaviours())
				foreach (Coroutine co in b.m_coroutines.ToArray())
					if (co.m_lastStepFrame != Time.frameCount && !co.WaitsForEndOfFrame)
						co.Step();
			SendToStarted("LateUpdate");
			foreach (MonoBehaviour b in Behaviours())
				foreach (Coroutine co in b.m_coroutines.ToArray())
					if (co.WaitsForEndOfFrame)
						co.Step();
			foreach (KeyValuePair<Object, float> entry in s_destroyQueue.ToArray())
			{
				if (entry.Value > Time.time)
					continue;
				s_destroyQueue.Remove(entry);
				if (entry.Key)
					DestroyNow(entry.Key);
			}
		}

		/// <summary>
		/// Sends OnApplicationQuit, then destroys every object, as the player does when it closes: the
		/// last made first, so that what the boot made (GameClient, holding the Lua env) goes last.
		/// </summary>
		public static void Quit()
		{
			foreach (MonoBehaviour b in Behaviours())
				Send(b, "OnApplicationQuit");
			List<GameObject> objects = LiveObjects();
			objects.Reverse();
			foreach (GameObject go in objects)
				if (go && go.transform.parent == null)
					DestroyNow(go);
		}

		public static void SendApplicationPause(bool pauseStatus)
		{
			foreach (MonoBehaviour b in Behaviours())
				Send(b, "OnApplicationPause", pauseStatus);
		}

		static void SendToStarted(string message)
		{
			foreach (MonoBehaviour b in Behaviours())
				if (b.m_started && b.isActiveAndEnabled)
					Send(b, message);
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			foreach (GameObject go in LiveObjects())
			{
				if (!go.activeInHierarchy)
					continue;
				foreach (Component c in go.m_components.ToArray())
					if (c is MonoBehaviour b && !b.m_destroyed && go.activeInHierarchy)
						yield return b;
			}
		}

		internal static MethodInfo FindMethod(Type type, string name)
		{
			lock (s_methods)
			{
				if (s_methods.TryGetValue((type, name), out MethodInfo found))
					return found;
				for (Type t = type; t != null && found == null; t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (m.Name == name && (found == null || m.GetParameters().Length < found.GetParameters().Length))
							found = m;
				return s_methods[(type, name)] = found;
			}
		}

		/// <summary>Calls a message by name; a message written as a coroutine is started as one. Exceptions are logged, as the engine does.</summary>
		internal static void Send(MonoBehaviour b, string message, params object[] args)
		{
			MethodInfo method = FindMethod(b.GetType(), message);
			if (method == null || b.m_destroyed)
				return;
			try
			{
				ParameterInfo[] ps = method.GetParameters();
				object result = method.Invoke(b, ps.Length == 0 ? null : args);
				// Any message that returns an IEnumerator is started as a coroutine here, whereas
				// Unity allows that for Start and rejects it for Awake and Update.
				if (result is System.Collections.IEnumerator routine && b.gameObject.activeInHierarchy)
					b.StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
		}

		internal static void Register(GameObject go)
		{
			s_objects.Add(go);
		}

		internal static List<GameObject> LiveObjects()
		{
			s_objects.RemoveAll(go => go.m_destroyed);
			return s_objects.FindAll(go => !go.m_isAsset);
		}

		internal static IEnumerable<Object> FindObjects(Type type)
		{
			foreach (GameObject go in LiveObjects())
			{
				if (!go.activeInHierarchy)
					continue;
				if (type.IsInstanceOfType(go))
					yield return go;
				foreach (Component c in go.AllComponents())
					if (type.IsInstanceOfType(c))
						yield return c;
			}
		}

		/// <summary>Awake once, then OnEnable if enabled, for a behaviour whose object is active.</summary>
		internal static void Activate(Behaviour behaviour)
		{
			if (!(behaviour is MonoBehaviour b) || b.m_destroyed)
				return;
			if (!b.m_awoken)
			{
				b.m_awoken = true;
				Send(b, "Awake");
			}
			if (b.m_enabled && !b.m_onEnableCalled && !b.m_destroyed && b.gameObject.activeInHierarchy)
			{
				b.m_onEnableCalled = true;
				Send(b, "OnEnable");
			}
		}

		static void Deactivate(MonoBehaviour b, bool stopCoroutines)
		{
			if (b.m_onEnableCalled)
			{
				b.m_onEnableCalled = false;
				Send(b, "OnDisable");
			}
			if (stopCoroutines)
				b.StopAllCoroutines();
		}

		internal static void OnEnabledChanged(Behaviour behaviour)
		{
			if (behaviour.enabled)
				Activate(behaviour);
			else if (behaviour is MonoBehaviour b)
				Deactivate(b, false);
		}

		internal static void OnHierarchyActiveChanged(GameObject go, bool nowActive)
		{
			foreach (Component c in go.m_components.ToArray())
			{
				if (!(c is MonoBehaviour b) || b.m_destroyed)
					continue;
				if (nowActive)
					Activate(b);
				else
					Deactivate(b, true);
			}
			foreach (Transform child in go.transform.ChildList())
				if (child.gameObject.m_activeSelf)
					OnHierarchyActiveChanged(child.gameObject, nowActive);
		}

		internal static void QueueDestroy(Object obj, float time)
		{
			s_destroyQueue.Add(new KeyValuePair<Object, float>(obj, time));
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj is GameObject go)
			{
				foreach (Component c in go.m_components.ToArray())
					DestroyComponent(c);
				foreach (Transform child in go.transform.ChildList())
					DestroyNow(child.gameObject);
				go.transform.Detach();
				go.transform.m_destroyed = true;
				go.m_destroyed = true;
			}
			else if (obj is Transform t)
				DestroyNow(t.gameObject);
			else if (obj is Component c)
			{
				DestroyComponent(c);
				c.gameObject.m_components.Remove(c);
			}
			else
				obj.m_destroyed = true;
		}

		static void DestroyComponent(Component c)
		{
			if (c.m_destroyed)
				return;
			if (c is MonoBehaviour b)
			{
				Deactivate(b, true);
				if (b.m_awoken)
					Send(b, "OnDestroy");
			}
			c.m_destroyed = true;
		}
	}
}
