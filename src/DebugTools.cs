using System.Collections.Generic;
using UnityEngine;

public static class DebugTools
{
	/// <summary>
	/// The last lines printed, kept for a bug report.
	/// </summary>
	public static readonly List<string> History = new List<string>();

	public static void HistoryPrintf(string szFormat, object[] args)
	{
		string line = string.Format(szFormat, args);
		if (History.Count >= 100)
		{
			History.RemoveAt(0);
		}
		History.Add(line);
		Debug.Log(line);
	}
}
