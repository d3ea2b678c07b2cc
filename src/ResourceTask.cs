using System.Collections.Generic;
using UnityEngine;

public class ResourceTask
{
    // Private
    private List<KeyValuePair<OnResourceFinishEventHandler, object>> _TaskList = null;

    // Exports
    public void AddCallBack(OnResourceFinishEventHandler finish, object param)
    {
    }
    public void FinishTask(string szPath, System.Object obj)
    {
    }
}
