using System;
using System.Collections.Concurrent;
using UnityEngine;

namespace GPMSDK
{
    /// <summary>
    /// Runs what the SDK's threads hand in on the main thread, in the next Update of its GameObject.
    /// </summary>
    public class MainThread : MonoBehaviour
    {
        private static readonly ConcurrentQueue<Action> s_actions = new ConcurrentQueue<Action>();

        public static void runOnMainThread(Action action)
        {
            s_actions.Enqueue(action);
        }

        private void Update()
        {
            Action action;
            while (s_actions.TryDequeue(out action))
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }
    }
}
