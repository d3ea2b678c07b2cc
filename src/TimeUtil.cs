using UnityEngine;

public static class TimeUtil
{
	/// <summary>
	/// Seconds of the real clock, unaffected by frames and time scale, for timing work within one frame.
	/// </summary>
	public static float PreciseTime
	{
		get { return Time.realtimeSinceStartup; }
	}
}
