using System.Collections.Generic;

/// <summary>
/// 异步资源处理类
/// </summary>
public static class ResourceTaskAsyncManager
{
    /// <summary>
    /// Seconds of work allowed per queue pass; a larger value finishes loads sooner but spends more
    /// of each frame on them.
    /// </summary>
    public static float _OnceTaskFinishTime = 0.01f; // 每次队列请求的耗时(方便调节)
    /// <summary>
    /// These lists are never created here, so they stay null until something assigns them.
    /// </summary>
    private static List<ResourceTaskAsync> _NormalTaskList; // 正常异步加载
    private static List<ResourceTaskAsync> _UiTaskList; // UI异步加载
    /// <summary>
    /// Finished tasks are collected here so they can be removed after the pass, since removing from
    /// a list while iterating it throws.
    /// </summary>
    private static List<ResourceTaskAsync> _TaskToRemoveList; // 将要移除的
    /// <summary>
    /// 激活API
    /// </summary>
    public static void Activate()
    {
        /* 异步加载资源队列 */
        _NormalTaskActive();
        /* UI异步加载资源队列 */
        _UiTaskActive();
    }
    /// <summary>
    /// 异步资源加载队列
    /// </summary>
    private static void _NormalTaskActive()
    {

    }

    /// <summary>
    /// 异步UI资源加载队列
    /// </summary>
    private static void _UiTaskActive()
    {

    }

    /// <summary>
    /// 添加加载任务(AssetBundle)
    /// </summary>
    public static void AddNormalTask(object obj, object param, OnResourceFinishEventHandler finish = null, CheckDoneHandler check = null)
    {

    }
    /// <summary>
    /// 添加加载任务(方便使用WWW或者其他C#线程进行操作)
    /// </summary>
    public static void AddNormalTask(object obj, object param, OnResourceFinishEventHandler finish, int nDelayTime)
    {
    }

    /// <summary>
    /// 添加异步UI加载任务(专门用给UI使用)
    /// </summary>
    public static void AddUiTask(object obj, object param, OnResourceFinishEventHandler finish = null, CheckDoneHandler check = null)
    {

    }
}
