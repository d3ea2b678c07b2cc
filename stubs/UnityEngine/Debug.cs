// Stand-in for the Unity engine (headless): Debug writes to the console and raises Application.logMessageReceived.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Each call prints to standard output and raises Application.RaiseLog; unlike Unity, Log,
	/// LogWarning and LogError hand it an empty stack trace.
	/// </summary>
	public enum LogType
	{
		Error,
		Assert,
		Warning,
		Log,
		Exception,
	}

	public static class Debug
	{
		/// <summary>The headless player counts as a development build.</summary>
		public static bool isDebugBuild
		{
			get { return true; }
		}

		static void Write(LogType type, object message, string stackTrace)
		{
			string text = message == null ? "Null" : message.ToString();
			Console.WriteLine(type == LogType.Log ? text : type + ": " + text);
			Application.RaiseLog(text, stackTrace ?? "", type);
		}

		public static void Log(object message)
		{
			Write(LogType.Log, message, null);
		}

		public static void LogFormat(string format, params object[] args)
		{
			Write(LogType.Log, string.Format(format, args), null);
		}

		public static void LogWarning(object message)
		{
			Write(LogType.Warning, message, null);
		}

		public static void LogWarningFormat(string format, params object[] args)
		{
			Write(LogType.Warning, string.Format(format, args), null);
		}

		public static void LogError(object message)
		{
			Write(LogType.Error, message, null);
		}

		public static void LogException(Exception exception)
		{
			Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace);
		}
	}
}
