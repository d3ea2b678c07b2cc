/// <summary>
/// The light map that shadows are drawn from, set up per map.
/// </summary>
public static class ShadowController
{
	public static string LightMapPath { get; private set; }

	public static void SetupLightMap(string szMapPath, byte[] mapData, int nLogicDepth)
	{
		LightMapPath = szMapPath;
	}
}
