/*
 * Formats a message and sends it to Unity's log. Only the Error level exists, and it goes to
 * LogError.
 */
using UnityEngine;

/// <summary>
/// Formatted logging by level.
/// </summary>
public static class PrintHelp
{
	public enum LogType
	{
		Error,
	}

	public static void LogFormat(LogType type, string format, params object[] args)
	{
		// With no args the format string is logged as it is, so stray braces in it do not throw.
		string text = args.Length == 0 ? format : string.Format(format, args);
		if (type == LogType.Error)
			Debug.LogError(text);
	}
}
