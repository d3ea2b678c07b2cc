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
    private static List<ResourceTaskAsync> _NormalTaskList = new List<ResourceTaskAsync>(); // 正常异步加载
    private static List<ResourceTaskAsync> _UiTaskList = new List<ResourceTaskAsync>(); // UI异步加载
    /// <summary>
    /// Finished tasks are collected here so they can be removed after the pass, since removing from
    /// a list while iterating it throws.
    /// </summary>
    private static List<ResourceTaskAsync> _TaskToRemoveList = new List<ResourceTaskAsync>(); // 将要移除的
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
        _TaskActive(_NormalTaskList);
    }

    /// <summary>
    /// 异步UI资源加载队列
    /// </summary>
    private static void _UiTaskActive()
    {
        _TaskActive(_UiTaskList);
    }

    /// <summary>
    /// Finishes the queued tasks that are ready, in order, until this pass has taken
    /// _OnceTaskFinishTime; tasks added meanwhile wait for the next pass.
    /// </summary>
    private static void _TaskActive(List<ResourceTaskAsync> taskList)
    {
        float fEndTime = UnityEngine.Time.realtimeSinceStartup + _OnceTaskFinishTime;
        for (int i = 0, nCount = taskList.Count; i < nCount; i++)
        {
            ResourceTaskAsync task = taskList[i];
            if (!task.DoCheck())
                continue;
            task.DoFinish();
            _TaskToRemoveList.Add(task);
            if (UnityEngine.Time.realtimeSinceStartup >= fEndTime)
                break;
        }
        foreach (ResourceTaskAsync task in _TaskToRemoveList)
            taskList.Remove(task);
        _TaskToRemoveList.Clear();
    }

    /// <summary>
    /// 添加加载任务(AssetBundle)
    /// </summary>
    public static void AddNormalTask(object obj, object param, OnResourceFinishEventHandler finish = null, CheckDoneHandler check = null)
    {
        _NormalTaskList.Add(new ResourceTaskAsync { _Object = obj, _Param = param, _FinishHandler = finish, _CheckHandler = check });
    }
    /// <summary>
    /// 添加加载任务(方便使用WWW或者其他C#线程进行操作)
    /// </summary>
    public static void AddNormalTask(object obj, object param, OnResourceFinishEventHandler finish, int nDelayTime)
    {
        // The delay counts passes: the task's own countdown is its check.
        ResourceTaskAsync task = new ResourceTaskAsync { _Object = obj, _Param = param, _FinishHandler = finish, _DelayTime = nDelayTime };
        task._CheckHandler = task.DoCheckTime;
        _NormalTaskList.Add(task);
    }

    /// <summary>
    /// 添加异步UI加载任务(专门用给UI使用)
    /// </summary>
    public static void AddUiTask(object obj, object param, OnResourceFinishEventHandler finish = null, CheckDoneHandler check = null)
    {
        _UiTaskList.Add(new ResourceTaskAsync { _Object = obj, _Param = param, _FinishHandler = finish, _CheckHandler = check });
    }
}
