/// <summary>
/// 加载项
/// </summary>
class ResourceTaskAsync
{
    /// <summary>
    /// 加载对象
    /// </summary>
    public object _Object;
    /// <summary>
    /// 参数
    /// </summary>
    public object _Param;
    /* 注意这两个并不能同时使用, 请注意 */
    /// <summary>
    /// 加载结束判断(触发式)
    /// </summary>
    public CheckDoneHandler _CheckHandler;
    /// <summary>
    /// 加载时间延迟(长轮询式)
    /// </summary>
    public long _DelayTime;
    /// <summary>
    /// 加载完成
    /// </summary>
    public OnResourceFinishEventHandler _FinishHandler;
    /// <summary>
    /// 执行check任务
    /// </summary>
    /// <returns></returns>
    public bool DoCheck()
    {
        // With no check handler the task counts as done on the first check.
        if (_CheckHandler != null) return _CheckHandler(_Object, _Param);
        return true;
    }
    /// <summary>
    /// 执行检查函数
    /// </summary>
    public bool DoCheckTime(object obj, object param)
    {
        // Counts down one unit per call, so a delay of 3 returns false three times and true on the
        // fourth call; zero or negative finishes at once.
        if (_DelayTime <= 0) return true;
        _DelayTime--;
        return false;
    }
    /// <summary>
    /// 执行finish任务
    /// </summary>
    public void DoFinish()
    {
        // The handler gets the same object and parameter the task was queued with.
        if (_FinishHandler != null) _FinishHandler(_Object, _Param);
    }
}
