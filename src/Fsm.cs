using UnityEngine;

/// <summary>
/// The game's log of what it did and why a step failed.
/// </summary>
public static class Fsm
{
	public static void RespLog(string szMsg)
	{
		Debug.Log(szMsg);
	}

	public static void RespLog(string szFormat, object[] args)
	{
		Debug.Log(string.Format(szFormat, args));
	}
}
