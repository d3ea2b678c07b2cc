/*
 * An asynchronous loader from LoaderManager whose AssetType override makes it load Sprite assets,
 * using the effect load type by default.
 */
using UnityEngine;

public class SpriteResourceLoader : AssetLoader
{
	public static SpriteResourceLoader Load(string path, LoadObjectType loadType = LoadObjectType.Effect)
	{
		return LoaderManager.GetLoader<SpriteResourceLoader>(path, null, LoaderMode.Async, loadType);
	}

	protected override System.Type AssetType
	{
		get { return typeof(Sprite); }
	}
}
