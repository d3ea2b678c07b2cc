/// <summary>
/// Asks LoaderManager for an asynchronous loader of the asset at path, using the effect load type
/// unless another is given.
/// </summary>
public class ObjectResourceLoader : AssetLoader
{
	public static ObjectResourceLoader Load(string path, LoadObjectType loadType = LoadObjectType.Effect)
	{
		return LoaderManager.GetLoader<ObjectResourceLoader>(path, null, LoaderMode.Async, loadType);
	}
}
