/*
 * An asynchronous loader from LoaderManager whose AssetType override makes it load AudioClip
 * assets, using the effect load type by default.
 */
using UnityEngine;

public class SoundResourceLoader : AssetLoader
{
	public static SoundResourceLoader Load(string path, LoadObjectType loadType = LoadObjectType.Effect)
	{
		return LoaderManager.GetLoader<SoundResourceLoader>(path, null, LoaderMode.Async, loadType);
	}

	protected override System.Type AssetType
	{
		get { return typeof(AudioClip); }
	}
}
