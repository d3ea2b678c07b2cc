/// <summary>
/// Paths of the assets the client loads through ResourceMgr.
/// </summary>
public static class ResPrefabPath
{
	public const string QuaityModuleIni = "Config/QualityModule";
	public const string QuaitySafeAreaIni = "Config/QualitySafeArea";
}
