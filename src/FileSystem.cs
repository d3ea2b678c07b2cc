/// <summary>
/// Asset paths: a path under the assets folder, as the loaders take it.
/// </summary>
public static class FileSystem
{
	public static string GetAssetPath(string szPath)
	{
		return "Assets/" + szPath;
	}
}
