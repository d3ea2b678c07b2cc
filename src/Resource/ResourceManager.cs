using System;
using System.Collections.Generic;
using UnityEngine;

namespace Resource
{
    /// <summary>
    /// The game's resource manager, which QualityModule calls ResourceMgr and Npc ResourceManager:
    /// it loads assets by path from the assets folder and pools the instances it hands out.
    /// </summary>
    public class ResourceManager
    {
        /// <summary>
        /// Released instances kept for reuse by asset path, at most MAX_CACHE_COUNT of them.
        /// </summary>
        public class ObjectCache
        {
            public int MIN_CACHE_COUNT;
            public int MAX_CACHE_COUNT;
            private readonly Dictionary<string, List<ResourceInfo>> _Pool = new Dictionary<string, List<ResourceInfo>>();
            private int _nCount;

            internal bool Push(ResourceInfo info)
            {
                if (_nCount >= MAX_CACHE_COUNT)
                    return false;
                if (!_Pool.TryGetValue(info.m_szPath, out List<ResourceInfo> list))
                    _Pool[info.m_szPath] = list = new List<ResourceInfo>();
                list.Add(info);
                _nCount++;
                return true;
            }

            internal GameObject Pop(string path)
            {
                if (!_Pool.TryGetValue(path, out List<ResourceInfo> list) || list.Count == 0)
                    return null;
                ResourceInfo info = list[list.Count - 1];
                Remove(info);
                return info.gameObject;
            }

            internal void Remove(ResourceInfo info)
            {
                if (info.m_szPath != null && _Pool.TryGetValue(info.m_szPath, out List<ResourceInfo> list) && list.Remove(info))
                    _nCount--;
            }
        }

        public static readonly ResourceManager Instance = new ResourceManager();

        /// <summary>
        /// Instances preloaded for the next map.
        /// </summary>
        public static readonly List<GameObject> s_ResourceObjects = new List<GameObject>();

        public readonly ObjectCache Cache = new ObjectCache();

        /// <summary>
        /// Loads in flight by path: later requests of a path wait on the same load.
        /// </summary>
        private readonly Dictionary<string, ResourceTask> _LoadingTasks = new Dictionary<string, ResourceTask>();

        public UnityEngine.Object Load(string path, Type type, bool bSync)
        {
            return Resources.Load(path, type);
        }

        public UnityEngine.Object LoadLocalAssetRes(string path)
        {
            return Load(path, typeof(UnityEngine.Object), true);
        }

        /// <summary>
        /// Calls finish(asset, owner, param) once the asset is loaded: now if bSync, else from the
        /// resource task queue.
        /// </summary>
        public void LoadResourceMultiParam<T, P>(string path, T owner, P param, Action<object, T, P> finish, uint nPriority, bool bSync)
        {
            if (bSync)
            {
                finish(LoadLocalAssetRes(path), owner, param);
                return;
            }
            if (!_LoadingTasks.TryGetValue(path, out ResourceTask task))
            {
                _LoadingTasks[path] = task = new ResourceTask();
                ResourceTaskAsyncManager.AddNormalTask(path, null, (obj, p) =>
                {
                    _LoadingTasks.Remove(path);
                    task.FinishTask(path, LoadLocalAssetRes(path));
                });
            }
            task.AddCallBack((asset, p) => finish(asset, owner, param), null);
        }

        public UnityEngine.Object NewObject(string path)
        {
            GameObject pooled = Cache.Pop(path);
            if (pooled != null)
            {
                pooled.SetActive(true);
                return pooled;
            }
            GameObject prefab = Load(path, typeof(GameObject), true) as GameObject;
            return prefab == null ? null : _Instantiate(prefab, path);
        }

        public UnityEngine.Object NewObject(GameObject prefab)
        {
            return _Instantiate(prefab, null);
        }

        /// <summary>
        /// An instance of a path goes back to the pool while there is room; any other is destroyed.
        /// </summary>
        public void ReleaseObject(GameObject obj)
        {
            ResourceInfo info = obj.GetComponent<ResourceInfo>();
            if (info != null && info.m_szPath != null && Cache.Push(info))
            {
                obj.SetActive(false);
                obj.transform.SetParent(null);
                info.OnRecycle?.Invoke();
                return;
            }
            UnityEngine.Object.Destroy(obj);
        }

        /// <summary>
        /// No character art ships: a model is a blank one with the two children its users take,
        /// the shadow slot (child 0) and the shadow (child 1).
        /// </summary>
        public static GameObject LoadCharacterInstance(int nModelID, bool bAsync, bool bShadow, bool bCache, bool bUI)
        {
            GameObject model = new GameObject("Model" + nModelID);
            new GameObject("ShadowSlot").transform.SetParent(model.transform, false);
            new GameObject("Shadow").transform.SetParent(model.transform, false);
            return model;
        }

        /// <summary>
        /// Loads an instance of each path, kept hidden until used.
        /// </summary>
        public static void PreloadInstances(List<string> paths, bool bSync)
        {
            foreach (string path in paths)
            {
                GameObject obj = Instance.NewObject(path) as GameObject;
                if (obj != null)
                {
                    obj.SetActive(false);
                    s_ResourceObjects.Add(obj);
                }
            }
        }

        public static void EnableSceneFx(bool bEnable)
        {
        }

        private GameObject _Instantiate(GameObject prefab, string path)
        {
            GameObject obj = UnityEngine.Object.Instantiate(prefab);
            obj.AddComponent<ResourceInfo>().SetInfo(path, prefab);
            return obj;
        }
    }
}
