using System;

public static class TimeHelper
{
	/// <summary>
	/// Milliseconds of the system's tick counter, for measuring spans.
	/// </summary>
	public static long Milliseconds
	{
		get { return Environment.TickCount64; }
	}
}
