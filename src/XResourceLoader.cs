using System;
using UnityEngine;
using ResourceMgr = Resource.ResourceManager;

/// <summary>
/// Loads a data file by path, through the one resources path, as the object its type reads it into.
/// </summary>
public class XResourceLoader
{
	public static readonly XResourceLoader Instance = new XResourceLoader();

	/// <summary>
	/// The asset the last GetObject read.
	/// </summary>
	public static UnityEngine.Object s_restemp;

	/// <summary>
	/// Seconds the last GetObject took.
	/// </summary>
	public static float s_cost;

	/// <summary>
	/// An INIParser is opened on the file's text; a TextAsset is the file itself. onLoaded, when
	/// given, is called with the result too. A missing file gives null.
	/// </summary>
	public T GetObject<T>(string path, bool bAsync, Action<T> onLoaded, bool bCache, ref UnityEngine.Object resTemp, bool bLog, bool bCheck, ref float cost) where T : class
	{
		float start = TimeUtil.PreciseTime;
		TextAsset asset = ResourceMgr.Instance.Load(path, typeof(TextAsset), true) as TextAsset;
		resTemp = asset;
		object result = asset;
		if (asset != null && typeof(T) == typeof(INIParser))
		{
			INIParser ini = new INIParser();
			ini.OpenFromString(asset.text);
			result = ini;
		}
		cost = TimeUtil.PreciseTime - start;
		T obj = result as T;
		if (onLoaded != null)
		{
			onLoaded(obj);
		}
		return obj;
	}
}
