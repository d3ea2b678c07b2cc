/// <summary>
/// The loader LoaderManager.Load gives for a url: the asset the file holds.
/// </summary>
public class CommonLoader : AssetLoader
{
}
