/// <summary>
/// Whether the scene renders in the advanced mode (lights, shadows, effects).
/// </summary>
public static class GHRendering
{
	public static bool IsAdvancedRenderingMode { get; private set; }

	public static void SetIsAdvancedRenderingMode(bool bAdvanced)
	{
		IsAdvancedRenderingMode = bAdvanced;
	}
}
