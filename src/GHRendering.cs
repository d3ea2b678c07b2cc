/// <summary>
/// The scene's rendering mode (lights, shadows, effects); the headless player renders none of them.
/// </summary>
public static class GHRendering
{
	public static void SetIsAdvancedRenderingMode(bool bAdvanced)
	{
	}
}
