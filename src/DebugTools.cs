/*
 * Formats a message with string.Format and logs it; a placeholder index beyond args throws
 * FormatException.
 */
using UnityEngine;

public static class DebugTools
{
	public static void HistoryPrintf(string szFormat, object[] args)
	{
		Debug.Log(string.Format(szFormat, args));
	}
}
