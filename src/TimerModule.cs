using System;
using System.Collections;
using UnityEngine;
using KTV;
using XLua;

[LuaCallCSharp(XLua.GenFlag.No)]
public class TimerModule : MonoBehaviour
{
    /// <summary>
    /// Static, so every TimerModule instance shares one scheduler.
    /// </summary>
    private static KTimerScheduler _TimerScheduler;

    public static IEnumerator Init()
    {
        _TimerScheduler = new KTimerScheduler();
        // Rides on GameClient's object, which outlives scene loads, so Update ticks every frame.
        GameClient._Instance.gameObject.AddComponent<TimerModule>();
        return null;
    }

    /// <summary>
    /// Calls callback every interval seconds, repeat times (0 or less: until removed); gives the
    /// id RemoveTimer takes.
    /// </summary>
    public static int AddTimer(float interval, int repeat, Action callback)
    {
        return _TimerScheduler.AddTimer(interval, repeat, callback);
    }

    public static void RemoveTimer(int id)
    {
        _TimerScheduler.RemoveTimer(id);
    }

    private void Update()
    {
        _TimerScheduler.Update(Time.deltaTime);
    }
}
