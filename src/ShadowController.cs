/// <summary>
/// The light map that shadows are drawn from, set up per map; the headless build draws no shadows.
/// </summary>
public static class ShadowController
{
	public static void SetupLightMap(string szMapPath, byte[] mapData, int nLogicDepth)
	{
	}
}
