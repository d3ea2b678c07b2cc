/*
 * Sends messages to the Unity console through one shared instance.
 */
using UnityEngine;

namespace GPMSDK
{
    public class DebugLogger
    {
        public static readonly DebugLogger Instance = new DebugLogger();

        public void Log(string msg)
        {
            Debug.Log(msg);
        }
    }
}
