using System.Diagnostics;

/// <summary>
/// The game's clock in milliseconds since start.
/// </summary>
public class CommTimeManager
{
	private static readonly CommTimeManager s_Instance = new CommTimeManager();

	private readonly Stopwatch m_Watch = Stopwatch.StartNew();

	public static CommTimeManager GetInstance()
	{
		return s_Instance;
	}

	public long GetTime()
	{
		return m_Watch.ElapsedMilliseconds;
	}
}
