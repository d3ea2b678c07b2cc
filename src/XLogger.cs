/*
 * Forwards messages to Unity's Debug.Log, or to LogError for Error. The context object is never
 * passed on.
 */
using UnityEngine;

namespace Seasun
{
	public static class XLogger
	{
		public static void Debug(string msg, Object context)
		{
			UnityEngine.Debug.Log(msg);
		}

		public static void Info(string msg, Object context)
		{
			UnityEngine.Debug.Log(msg);
		}

		public static void Error(string msg, Object context)
		{
			UnityEngine.Debug.LogError(msg);
		}
	}
}
