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
    /// 从池里面获取对象
    /// </summary>
    public T Spawn()
    {
        return null;
    }

    /// <summary>
    /// 预生成资源
    /// </summary>
    public void PreSpawn(int nCount)
    {
    }

    /// <summary>
    /// 回收资源
    /// </summary>
    public void Despawn(T com)
    {
    }

    public void Clear()
    {
    }

    public void Adjust2MinCount()
    {
    }

    public void Adjust()
    {
    }
}
