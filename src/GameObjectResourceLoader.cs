/*
 * An AssetLoader for GameObject assets. Load asks LoaderManager for one asynchronously, with
 * Effect as the default category.
 */
using UnityEngine;

public class GameObjectResourceLoader : AssetLoader
{
	public static GameObjectResourceLoader Load(string path, LoadObjectType loadType = LoadObjectType.Effect)
	{
		return LoaderManager.GetLoader<GameObjectResourceLoader>(path, null, LoaderMode.Async, loadType);
	}

	protected override System.Type AssetType
	{
		get { return typeof(GameObject); }
	}
}
