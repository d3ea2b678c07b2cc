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
        return null;
    }

    private void Update()
    {
        
    }
}
