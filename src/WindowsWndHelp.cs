using System;
using System.Collections;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine;

public class WindowsWndHelp
{
    public static String lock_file_path = "";
    public static FileStream lock_file = null;

    /// <summary>
    /// Keeps a second quit dialog from opening while one is showing.
    /// </summary>
    private static bool runningDialog = false;

    [DllImport("user32.dll")]
    public static extern int MessageBox(IntPtr handle, string message, string title, int type);

    public static bool TryLockMutiClient()
    {
        return default;
    }

    public static void UnlockMutiClient()
    {
    }

    /// <summary>
    /// Unity calls this once after the first scene loads, without any instance.
    /// </summary>
    [RuntimeInitializeOnLoadMethod]
    static void RunOnStart()
    {
    }

    public static IEnumerator WaitConfirmQuit()
    {
        return null;
    }

    /// <summary>
    /// Windows客户端退出游戏前调用Windows系统弹窗提示是否关闭游戏
    /// </summary>
    public static bool WantsToQuit()
    {
        return false;
    }
}
