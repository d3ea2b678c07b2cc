using System;

/// <summary>
/// Counts of the assets and instances a map load asks for and has, for the loading progress.
/// </summary>
public class GHResource
{
	private static readonly GHResource s_Instance = new GHResource();

	public int mTotalAssets;

	public int mTotalInstances;

	public static GHResource GetInstance()
	{
		return s_Instance;
	}

	/// <summary>
	/// Gives back the memory the previous map no longer uses.
	/// </summary>
	public static void TrimMemory()
	{
		GC.Collect();
	}
}
