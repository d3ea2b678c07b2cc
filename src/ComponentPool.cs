using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// 组件资源池
/// </summary>
/// <typeparam name="T"></typeparam>
public class ComponentPool<T> where T : MonoBehaviour
{
    /// <summary>
    /// Signature shared by OnConstruct and OnRecycle; the handler receives the pooled component.
    /// </summary>
    public delegate void Handler(T obj);

    /// <summary>
    /// 回收的资源
    /// </summary>
    private LinkedList<T> m_recycleResources = null;

    /// <summary>
    /// 回收资源Flag
    /// </summary>
    private HashSet<T> m_recycleFlag = null;

    /// <summary>
    /// 资源路径
    /// </summary>
    private readonly string m_resPath = null;

    /// <summary>
    /// 优化池中最小数目
    /// </summary>
    public int nMinCount;

    /// <summary>
    /// 优化池中最大数目
    /// </summary>
    public int nMaxCount;

    /// <summary>
    /// 在池在所加载总数
    /// </summary>
    private int nLoadNum;

    /// <summary>
    /// Backing delegate for OnConstruct. The explicit accessors let outside code only subscribe or
    /// unsubscribe, while OnRecycle is a public field anyone can assign.
    /// </summary>
    private Handler m_onConstruct;

    /// <summary>
    /// 构建新的对象
    /// </summary>
    public event Handler OnConstruct
    {
        add { m_onConstruct += value; }
        // Removing a handler that was never added leaves the list unchanged.
        remove { m_onConstruct -= value; }
    }

    /// <summary>
    /// 回收对象
    /// </summary>
    public Handler OnRecycle;

    /// <summary>
    /// 池对象名字
    /// </summary>
    private string tag;

    /// <summary>
    /// 父结点
    /// </summary>
    private Transform root;

    /// <summary>
    /// Read-only view of m_resPath, which is readonly and cannot change after construction.
    /// </summary>
    public string ResPath
    {
        get { return m_resPath; }
    }

    private bool bPreSpawn;

    /// <summary>
    /// Pooled objects live under a root named tag that outlives scene loads.
    /// </summary>
    public ComponentPool(string resPath, string tag)
    {
        m_resPath = resPath;
        this.tag = tag;
        m_recycleResources = new LinkedList<T>();
        m_recycleFlag = new HashSet<T>();
        root = new GameObject(tag).transform;
        Object.DontDestroyOnLoad(root);
    }

    /// <summary>
    /// 从池里面获取对象
    /// </summary>
    public T Spawn()
    {
        ++nLoadNum;
        T com;
        if (m_recycleResources.Count == 0)
        {
            com = Object.Instantiate(Resources.Load<GameObject>(m_resPath), root).GetComponent<T>();
            if (m_onConstruct != null)
            {
                m_onConstruct(com);
            }
        }
        else
        {
            // The latest returned is reused first, as in ClassPool.
            com = m_recycleResources.Last.Value;
            m_recycleResources.RemoveLast();
            m_recycleFlag.Remove(com);
            com.gameObject.SetActive(true);
        }
        return com;
    }

    /// <summary>
    /// 预生成资源
    /// </summary>
    public void PreSpawn(int nCount)
    {
        bPreSpawn = true;
        List<T> spawned = new List<T>();
        while (m_recycleResources.Count + spawned.Count < nCount && m_recycleResources.Count + spawned.Count < nMaxCount)
        {
            spawned.Add(Spawn());
        }
        spawned.ForEach(Despawn);
        bPreSpawn = false;
    }

    /// <summary>
    /// 回收资源
    /// </summary>
    public void Despawn(T com)
    {
        --nLoadNum;
        if (com == null || m_recycleFlag.Contains(com))
        {
            return;
        }
        // Returns beyond nMaxCount are destroyed rather than kept.
        if (m_recycleResources.Count + 1 > nMaxCount)
        {
            Object.Destroy(com.gameObject);
            return;
        }
        if (!bPreSpawn && OnRecycle != null)
        {
            OnRecycle(com);
        }
        com.gameObject.SetActive(false);
        com.transform.SetParent(root, false);
        m_recycleResources.AddLast(com);
        m_recycleFlag.Add(com);
    }

    public void Clear()
    {
        foreach (T com in m_recycleResources)
        {
            Object.Destroy(com.gameObject);
        }
        m_recycleResources.Clear();
        m_recycleFlag.Clear();
    }

    public void Adjust2MinCount()
    {
        while (m_recycleResources.Count > nMinCount)
        {
            DestroyFirst();
        }
    }

    public void Adjust()
    {
        if (m_recycleResources.Count > nMaxCount)
        {
            // Drops the oldest half, stopping early after 0.5 s of work, as ClassPool does.
            int dropCount = m_recycleResources.Count / 2;
            float preciseTime = TimeUtil.PreciseTime;
            for (int i = 0; i < dropCount && TimeUtil.PreciseTime - preciseTime <= 0.5f; i++)
            {
                DestroyFirst();
            }
        }
    }

    private void DestroyFirst()
    {
        T com = m_recycleResources.First.Value;
        m_recycleResources.RemoveFirst();
        m_recycleFlag.Remove(com);
        Object.Destroy(com.gameObject);
    }
}
