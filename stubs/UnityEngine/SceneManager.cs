// Stand-in for the Unity engine (headless): scenes are empty and loaded by name; a load replaces every object not kept by DontDestroyOnLoad.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single,
		Additive,
	}

	public struct Scene
	{
		public string name { get; internal set; }

		public int buildIndex { get; internal set; }

	}

	public static class SceneManager
	{
		static Scene s_active;
		static int s_sceneCount;
		static readonly List<KeyValuePair<AsyncOperation, LoadSceneMode>> s_pending = new List<KeyValuePair<AsyncOperation, LoadSceneMode>>();

		public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

		public static event UnityAction<Scene> sceneUnloaded;

		internal static void SetActive(string name, int buildIndex)
		{
			s_active = new Scene { name = name, buildIndex = buildIndex };
		}

		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			return LoadSceneAsync(sceneName, LoadSceneMode.Single);
		}

		/// <summary>
		/// Any scene name loads here, as an empty scene, whereas Unity logs an error and returns
		/// null for a scene not in the build settings.
		/// </summary>
		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
		{
			AsyncOperation op = new AsyncOperation();
			op.m_onDone = () => Load(sceneName, mode);
			s_pending.Add(new KeyValuePair<AsyncOperation, LoadSceneMode>(op, mode));
			return op;
		}

		internal static void ProcessPendingLoads()
		{
			foreach (KeyValuePair<AsyncOperation, LoadSceneMode> entry in s_pending.ToArray())
			{
				if (!entry.Key.allowSceneActivation)
					continue;
				s_pending.Remove(entry);
				entry.Key.Complete();
			}
		}

		static void Load(string sceneName, LoadSceneMode mode)
		{
			// Each load takes the next number as its build index, so reloading a scene gives it a
			// new one, whereas Unity keeps the index from the build settings.
			Scene loaded = new Scene { name = sceneName, buildIndex = ++s_sceneCount };
			if (mode == LoadSceneMode.Single)
			{
				Scene old = s_active;
				foreach (GameObject go in Player.LiveObjects())
					if (go && go.transform.parent == null && !go.m_dontDestroyOnLoad)
						Player.DestroyNow(go);
				sceneUnloaded?.Invoke(old);
				SetActive(loaded.name, loaded.buildIndex);
			}
			sceneLoaded?.Invoke(loaded, mode);
		}
	}
}
