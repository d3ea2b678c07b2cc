/*
 * Loads shared game assets into static fields, keeps debug GameObject trees that mirror asset
 * keys, and defines a loader that fetches one asset from Resources. ResourceGlobal.Init only
 * requests the loads and registers handlers, and each handler writes its asset into a static
 * field, so those fields read null until their handler has run. The NPC select effect is kept as a
 * template plus a pool of three hidden instances, which GetNpcSelectEffect hands out and
 * ResetNpcSelectEffect rebuilds. AssetLoader counts repeat Init calls in RefCount, so only the
 * first call starts a load, either at once or through ResourceTaskAsyncManager's queue.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 游戏通用资源管理器
/// 只在游戏中使用，不用在预处理工具
/// </summary>
public class ResourceGlobal
{
    /// <summary>
    /// Set by PreloadNpcSelectEffect; if no object named GameRoot exists, that method returns early
    /// and the NPC select pool is never built.
    /// </summary>
    private static GameObject _RootObj = null;
    public static GameObject _NpcSelectEffectTemplate = null;
    /// <summary>
    /// Three hidden copies of the template, filled in by the load handler; entry i is named
    /// NpcSelectEffect plus i.
    /// </summary>
    public static GameObject[] _NpcSelectEffectList = null;
    public static GameObject _ClickMapEffect = null;
    public static AudioClip _PlayerFootStepSound = null;
    public static AudioClip _PlayerFootStepRideSound = null;
    public static AudioClip _PlayerJumpSound = null;
    public static Sprite _UnknownSprite = null;
    public static Sprite _RedPointSprite = null;
    public static Sprite _MissileCollider1 = null;
    public static Sprite _MissileCollider2 = null;
    /// <summary>
    /// Component taken from an instance that PreloadSceneFightFlag creates and leaves inactive;
    /// null until that load finishes.
    /// </summary>
    public static SceneFightFlag _SceneFightFlag = null;

    /// <summary>
    /// The order of these calls only sets the order in which loads are requested; each field is set
    /// whenever its own handler runs.
    /// </summary>
    public static void Init()
    {
        PreloadNpcSelectEffect();
        PreloadClickMapEffect();
        PreloadPlayerFootStepAndJumpSound();
        PreloadSceneFightFlag();

        // Each sprite handler also renames the loaded asset, so later code sees the name set here
        // rather than the asset's own name.
        SpriteResourceLoader.Load("effect/common_mat/texture/icon").AssetLoadFinishEvent += (prefab, param) =>
        {
            ResourceGlobal._UnknownSprite = (Sprite)prefab;
            ResourceGlobal._UnknownSprite.name = "PIC_UNKOWN";
        };
        SpriteResourceLoader.Load("effect/common_mat/texture/redpoint").AssetLoadFinishEvent += (prefab, param) =>
        {
            ResourceGlobal._RedPointSprite = (Sprite)prefab;
            ResourceGlobal._RedPointSprite.name = "RED_POINT";
        };
        SpriteResourceLoader.Load("effect/common_mat/texture/missle_collider1").AssetLoadFinishEvent += (prefab, param) =>
        {
            ResourceGlobal._MissileCollider1 = (Sprite)prefab;
            ResourceGlobal._MissileCollider1.name = "missle_collider1";
        };
        SpriteResourceLoader.Load("effect/common_mat/texture/missle_collider2").AssetLoadFinishEvent += (prefab, param)=>
        {
            ResourceGlobal._MissileCollider2 = (Sprite)prefab;
            ResourceGlobal._MissileCollider2.name = "missle_collider2";
        };
    }

    static void PreloadNpcSelectEffect()
    {
        _RootObj = GameObject.Find("GameRoot");
        if (_RootObj == null)
            return;

        // Created before the load is requested and destroyed only inside the finish handler below.
        GameObject tempParent = new GameObject("NpcSelectEffectRoot");
        GameObjectResourceLoader loader = GameObjectResourceLoader.Load("effect/ui/ui_selnpc", LoadObjectType.Effect);
        loader.AssetLoadFinishEvent += (prefab, param) =>
        {
            ResourceGlobal._NpcSelectEffectTemplate = (GameObject)prefab;
            // A fresh array of three replaces any earlier list each time this handler runs.
            ResourceGlobal._NpcSelectEffectList = new GameObject[3];
            for (int i = 0; i < 3; i++)
            {
                ResourceGlobal._NpcSelectEffectList[i] = GameObject.Instantiate((GameObject)prefab);
                ResourceGlobal._NpcSelectEffectList[i].name = "NpcSelectEffect" + i.ToString();
                // Kept inactive; GetNpcSelectEffect returns it as it is, without activating it.
                ResourceGlobal._NpcSelectEffectList[i].SetActive(false);
                ResourceGlobal._NpcSelectEffectList[i].transform.SetParent(tempParent.transform);
            }

            // The pooled effects outlive their temporary parent.
            tempParent.transform.DetachChildren();
            UnityEngine.Object.DestroyImmediate(tempParent);
        };
    }

    /// <summary>
    /// Example: index 1 returns the pooled NpcSelectEffect1 or null, while index 3 or -1 makes a
    /// new copy of the template.
    /// </summary>
    public static GameObject GetNpcSelectEffect(int index)
    {
        if (index >= 0 && index < 3)
        {
            // Indices 0 to 2 hand out the shared pooled instance, so every caller with the same
            // index gets the same object; null until the pool is loaded.
            if (ResourceGlobal._NpcSelectEffectList != null && ResourceGlobal._NpcSelectEffectList[index] != null)
            {
                return ResourceGlobal._NpcSelectEffectList[index];
            }
            return null;
        }

        // Outside 0 to 2 a new instance is made from the template, none before it is loaded. It is
        // handed back only when a main camera exists.
        if (ResourceGlobal._NpcSelectEffectTemplate == null)
            return null;
        GameObject effNode = GameObject.Instantiate(ResourceGlobal._NpcSelectEffectTemplate);
        Camera cam = Camera.main;
        if (cam == null)
            return null;

        return effNode;
    }

    /// <summary>
    /// Swaps the pooled instance for a new inactive copy of the template under the same name;
    /// out-of-range indices or an unloaded pool do nothing. Any reference a caller kept from
    /// GetNpcSelectEffect now points to a destroyed object, and the new copy is given no parent.
    /// </summary>
    public static void ResetNpcSelectEffect(int index)
    {
        if (index < 0 || index >= 3)
        {
            return;
        }

        if (ResourceGlobal._NpcSelectEffectList == null || ResourceGlobal._NpcSelectEffectList[index] == null)
        {
            return;
        }

        GameObject.DestroyImmediate(ResourceGlobal._NpcSelectEffectList[index]);
        // The template is set here because the load handler assigns the template and the list
        // together.
        ResourceGlobal._NpcSelectEffectList[index] = GameObject.Instantiate(ResourceGlobal._NpcSelectEffectTemplate);
        ResourceGlobal._NpcSelectEffectList[index].name = "NpcSelectEffect" + index.ToString();
        ResourceGlobal._NpcSelectEffectList[index].SetActive(false);
    }

    static void PreloadClickMapEffect()
    {
        ObjectResourceLoader loader = ObjectResourceLoader.Load("effect/ui/ui_touch", LoadObjectType.Effect);
        loader.AssetLoadFinishEvent += (prefab, param) =>
        {
            // Stores the prefab itself; no instance is made here.
            ResourceGlobal._ClickMapEffect = (GameObject)prefab;
        };
    }

    static void PreloadPlayerFootStepAndJumpSound()
    {
        // Three separate loads; each handler fills only its own clip field.
        SoundResourceLoader loader = SoundResourceLoader.Load("effect/common_mat/texture/playerfootstep", LoadObjectType.Effect);
        loader.AssetLoadFinishEvent += (prefab, param) =>
        {
            ResourceGlobal._PlayerFootStepSound = (AudioClip)prefab;
        };
        SoundResourceLoader loader1 = SoundResourceLoader.Load("effect/common_mat/texture/ride_playerfootstep", LoadObjectType.Effect);
        loader1.AssetLoadFinishEvent += (prefab, param) =>
        {
            ResourceGlobal._PlayerFootStepRideSound = (AudioClip)prefab;
        };
        SoundResourceLoader loader2 = SoundResourceLoader.Load("effect/common_mat/texture/playerjump", LoadObjectType.Effect);
        loader2.AssetLoadFinishEvent += (prefab, param) =>
        {
            ResourceGlobal._PlayerJumpSound = (AudioClip)prefab;
        };
    }

    static void PreloadSceneFightFlag()
    {
        ObjectResourceLoader loader = ObjectResourceLoader.Load("effect/ui/ui_mainlineduiwu", LoadObjectType.Effect);
        loader.AssetLoadFinishEvent += (prefab, param) =>
        {
            GameObject effect = GameObject.Instantiate((GameObject)prefab);
            // Null if the instance's root has no SceneFightFlag component.
            _SceneFightFlag = effect.GetComponent<SceneFightFlag>();
            effect.SetActive(false);

            // The loader is released once the instance exists; the instance stays in the scene and
            // _SceneFightFlag keeps hold of it.
            loader.Dispose();
        };
    }
}

/// <summary>
/// 为了Profile方便记录住，不使用匿名方法
/// </summary>
public class BundleDebug
{
    /// <summary>
    /// Maps each key to one debug GameObject under BundleRefDebug, whose ProfileAssetDebugObj shows
    /// the latest reference count.
    /// </summary>
    private static Dictionary<string, GameObject> _ObjMap = new Dictionary<string, GameObject>();
    private static GameObject _DebugRootObj = null;

    /// <summary>
    /// Runs before the class is first used, so the root object appears when any member is first
    /// touched.
    /// </summary>
    static BundleDebug()
    {
        _DebugRootObj = new GameObject("BundleRefDebug");
    }

    /// <summary>
    /// Adding a key that is already present makes no second object; it only overwrites the stored
    /// count.
    /// </summary>
    public static void Add(string szKey, int nRefCount)
    {
        GameObject obj = null;
        if (_ObjMap.TryGetValue(szKey, out obj) == false)
        {
            GameObject debugAsset = new GameObject(szKey);
            debugAsset.transform.SetParent(_DebugRootObj.transform);
            ProfileAssetDebugObj debugObj = debugAsset.AddComponent<ProfileAssetDebugObj>();
            debugObj._ProfileAsset = szKey;
            debugObj._nRefCount = nRefCount;

            _ObjMap[szKey] = debugAsset;
        }
        else
        {
            ProfileAssetDebugObj debugObj = obj.GetComponent<ProfileAssetDebugObj>();
            debugObj._nRefCount = nRefCount;
        }
    }

    /// <summary>
    /// The object is not destroyed: it stays under the root with eight exclamation marks put before
    /// its name, and a later Add with the same key makes a new object next to it.
    /// </summary>
    public static void Remove(string szKey)
    {
        GameObject obj = null;
        if (_ObjMap.TryGetValue(szKey, out obj))
        {
            obj.name = "!!!!!!!!" + obj.name;
            _ObjMap.Remove(szKey);
        }
    }

    /// <summary>
    /// Unknown keys are ignored here, whereas Add would create an entry.
    /// </summary>
    public static void SetRefCount(string szKey, int nRefCount)
    {
        GameObject obj = null;
        if (_ObjMap.TryGetValue(szKey, out obj) == true)
        {
            ProfileAssetDebugObj debugObj = obj.GetComponent<ProfileAssetDebugObj>();
            debugObj._nRefCount = nRefCount;
        }
    }
}

/// <summary>
/// 为了Profile方便记录住，不使用匿名方法
/// </summary>
public class ResourceCacheDebug
{
    /// <summary>
    /// Works like BundleDebug but stores no count, so an object's presence under ResourceCacheDebug
    /// is its only information.
    /// </summary>
    private static Dictionary<string, GameObject> _ObjMap = new Dictionary<string, GameObject>();
    private static GameObject _DebugRootObj = null;

    static ResourceCacheDebug()
    {
        _DebugRootObj = new GameObject("ResourceCacheDebug");
    }

    /// <summary>
    /// A key that is already present is ignored.
    /// </summary>
    public static void Add(string szKey)
    {
        GameObject obj = null;
        if (_ObjMap.TryGetValue(szKey, out obj) == false)
        {
            GameObject debugAsset = new GameObject(szKey);
            debugAsset.transform.SetParent(_DebugRootObj.transform);

            _ObjMap[szKey] = debugAsset;
        }
    }

    /// <summary>
    /// Marks the object by renaming it and forgets the key, as BundleDebug.Remove does.
    /// </summary>
    public static void Remove(string szKey)
    {
        GameObject obj = null;
        if (_ObjMap.TryGetValue(szKey, out obj))
        {
            obj.name = "!!!!!!!!" + obj.name;
            _ObjMap.Remove(szKey);
        }
    }
}

/// <summary>
/// 资源载入加载器
/// </summary>
public class AssetLoader : BaseLoader
{
    /// <summary>
    /// Stays null until _OnLoad finds the asset, and a failed load leaves it null.
    /// </summary>
    public UnityEngine.Object AssetObj { get; private set; }
    /// <summary>
    /// Holds the args array from the first Init call only; args passed to ReInit go to _OnLoad but
    /// are not stored.
    /// </summary>
    private object _Param;
    private OnResourceFinishEventHandler _FinishEvent;

    /// <summary>
    /// Fires once the asset is there, with the loader's args as param; a handler added after that
    /// is called at once.
    /// </summary>
    public event OnResourceFinishEventHandler AssetLoadFinishEvent
    {
        add { if (AssetObj != null) value(AssetObj, _Param); else _FinishEvent += value; }
        remove { _FinishEvent -= value; }
    }

    /// <summary>
    /// An override narrows the type Resources.Load looks for at Url.
    /// </summary>
    protected virtual Type AssetType
    {
        get { return typeof(UnityEngine.Object); }
    }

    public static AssetLoader Load(string url)
    {
        // Always requests an async loader with no args.
        return LoaderManager.GetLoader<AssetLoader>(url, null, LoaderMode.Async);
    }

    public override void Init(string url, LoaderMode loaderMode, params object[] args)
    {
        // Post-increment: the first call sees 0 and does the full setup, while each later call
        // only adds a reference and goes to ReInit. Example: a third Init sees 2 and leaves
        // RefCount at 3.
        if (RefCount++ > 0)
        {
            ReInit(loaderMode, args);
            return;
        }
        Url = url;
        _Param = args;
        // In async mode, the queue calls _OnLoad later with this loader and the args.
        if (loaderMode == LoaderMode.Sync)
            _OnLoad(this, args);
        else
            ResourceTaskAsyncManager.AddNormalTask(this, args, _OnLoad);
    }

    public override void ReInit(LoaderMode loaderMode, params object[] args)
    {
        // A synchronous request doesn't wait for the queued load.
        if (loaderMode == LoaderMode.Sync)
            _OnLoad(this, args);
    }

    /// <summary>
    /// A request that comes after the load is called back at once, as AssetLoadFinishEvent does.
    /// </summary>
    public override void SetLoaderCallback(LoaderCallBack callBack)
    {
        if (AssetObj != null)
            callBack?.Invoke(true, AssetObj);
        else
            base.SetLoaderCallback(callBack);
    }

    /// <summary>
    /// Drops the asset and every pending handler, so handlers still waiting for a load that never
    /// completed are never called.
    /// </summary>
    public override void DoDispose()
    {
        AssetObj = null;
        _FinishEvent = null;
        _LoaderCallBack = null;
    }

    /// <summary>
    /// Releases this loader through LoaderManager rather than calling DoDispose directly.
    /// </summary>
    public void Dispose()
    {
        LoaderManager.ReleaseLoader(this);
    }

    private void _OnLoad(object obj, object param)
    {
        // Already loaded by a synchronous request, or released before the queue came to it.
        if (AssetObj != null || RefCount == 0)
            return;
        // Url is used as a Resources path, so it is relative to a Resources folder and has no file
        // extension.
        AssetObj = Resources.Load(Url, AssetType);
        if (AssetObj == null)
            Debug.LogError("AssetLoader: no asset at " + Url);
        // The callback gets false and null when the load fails, but _FinishEvent fires only on
        // success, so its handlers are never told about a failure.
        _LoaderCallBack?.Invoke(AssetObj != null, AssetObj);
        if (AssetObj != null)
            _FinishEvent?.Invoke(AssetObj, _Param);
    }
}
