// Stand-in for the Loom helper (a community script, not on NuGet): actions queued from any thread run on the main thread in the next frame.
using System;
using System.Collections.Generic;
using UnityEngine;

public class Loom : MonoBehaviour
{
	static readonly List<Action> s_queue = new List<Action>();
	static Loom s_current;

	/// <summary>The runner object is made by the first call, which must come from the main thread.</summary>
	public static void QueueOnMainThread(Action<object> action)
	{
		if (s_current == null)
		{
			GameObject go = new GameObject("Loom");
			DontDestroyOnLoad(go);
			s_current = go.AddComponent<Loom>();
		}
		lock (s_queue)
			s_queue.Add(() => action(null));
	}

	void Update()
	{
		Action[] actions;
		lock (s_queue)
		{
			actions = s_queue.ToArray();
			s_queue.Clear();
		}
		foreach (Action action in actions)
			action();
	}
}
