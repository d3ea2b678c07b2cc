using UnityEngine;

public static class GameTools
{
	public enum LogColor
	{
		LC_Red,
		LC_Green,
		LC_Orange,
	}

	public static void LOG_ERROR(string szMsg)
	{
		Debug.LogError(szMsg);
	}

	/// <summary>
	/// Wraps the text in a rich-text colour tag for the log console.
	/// </summary>
	public static string colorstr(string szText, LogColor color)
	{
		string hex = color == LogColor.LC_Red ? "ff0000" : color == LogColor.LC_Green ? "00ff00" : "ffa500";
		return "<color=#" + hex + ">" + szText + "</color>";
	}
}
