/// <summary>
/// The rendering path the cameras use.
/// </summary>
public static class GHRenderingPath
{
	public static int Current { get; private set; }

	public static void SetRenderPath(int nPath)
	{
		Current = nPath;
	}
}
