/// <summary>
/// Shadows drawn from a map's light map; the headless player draws none.
/// </summary>
public static class ShadowController
{
	public static void SetupLightMap(string szMapPath, byte[] mapData, int nLogicDepth)
	{
	}
}
