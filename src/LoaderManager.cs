/*
 * Caches one loader per loader type and url in a two-level dictionary, so repeated requests for
 * the same type and url return the same BaseLoader instance. Load is a CommonLoader shortcut that
 * returns null for a null or empty url. GetLoader creates a loader on the first request and
 * re-initialises it on every call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LoaderManager
{
	private static readonly Dictionary<Type, Dictionary<string, BaseLoader>> _LoaderPool;

	public static CommonLoader Load(string url, LoaderMode loaderMode, BaseLoader.LoaderCallBack callBack)
	{
		if (url == null || url.Length == 0)
		{
			return null;
		}
		return LoaderManager.GetLoader<CommonLoader>(url, callBack, loaderMode, Array.Empty<object>());
	}

	public static T GetLoader<T>(string url, BaseLoader.LoaderCallBack loaderCallBack, LoaderMode loaderMode, params object[] initArgs) where T : BaseLoader, new()
	{
		Dictionary<string, BaseLoader> dictionary;
		if (!LoaderManager._LoaderPool.TryGetValue(typeof(T), out dictionary))
		{
			dictionary = new Dictionary<string, BaseLoader>();
			LoaderManager._LoaderPool[typeof(T)] = dictionary;
		}
		BaseLoader baseLoader;
		if (!dictionary.TryGetValue(url, out baseLoader))
		{
			baseLoader = new T();
			dictionary[url] = baseLoader;
		}
		// Every caller's callback is added, so each one hears of the load, not just the first.
		baseLoader.SetLoaderCallback(loaderCallBack);
		// Init runs on every request, including when the loader came from the cache.
		baseLoader.Init(url, loaderMode, initArgs);
		return baseLoader as T;
	}

	public static void ReleaseLoader(BaseLoader loader)
	{
		// Only calls Release; the loader's entry stays in _LoaderPool.
		loader.Release();
	}

	static LoaderManager()
	{
		LoaderManager._LoaderPool = new Dictionary<Type, Dictionary<string, BaseLoader>>();
	}
}
