/*
 * Queues completion callbacks, each with its own parameter, and FinishTask invokes and clears them
 * when the resource arrives.
 */
using System.Collections.Generic;
using UnityEngine;

public class ResourceTask
{
    // Private
    private List<KeyValuePair<OnResourceFinishEventHandler, object>> _TaskList = null;

    // Exports
    public void AddCallBack(OnResourceFinishEventHandler finish, object param)
    {
        if (_TaskList == null)
            _TaskList = new List<KeyValuePair<OnResourceFinishEventHandler, object>>();
        _TaskList.Add(new KeyValuePair<OnResourceFinishEventHandler, object>(finish, param));
    }
    public void FinishTask(string szPath, System.Object obj)
    {
        if (_TaskList == null)
            return;
        // Each waiting caller gets the asset with its own param, once.
        List<KeyValuePair<OnResourceFinishEventHandler, object>> taskList = _TaskList;
        // Detaching the list first lets a callback register again without changing the list being
        // iterated, which foreach would reject; a second FinishTask then does nothing.
        _TaskList = null;
        foreach (KeyValuePair<OnResourceFinishEventHandler, object> task in taskList)
            task.Key(obj, task.Value);
    }
}
