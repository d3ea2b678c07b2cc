/*
 * Keeps a second client from running on the same data folder, and on Windows asks before quitting.
 * RunOnStart runs at load and takes an exclusive lock file; if another process holds it, a message
 * box is shown on Windows and the app quits. Otherwise WantsToQuit intercepts each quit request:
 * off Windows it releases the lock and lets the quit go, on Windows it refuses it and starts
 * WaitConfirmQuit, whose OK unhooks the handler, releases the lock and quits again.
 */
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
    /// True while the confirm coroutine waits or its dialog is open, so repeated quit requests
    /// don't start a second dialog.
    /// </summary>
    private static bool runningDialog = false;

    [DllImport("user32.dll")]
    public static extern int MessageBox(IntPtr handle, string message, string title, int type);

    /// <summary>
    /// Holds the lock file of the data folder open for this client alone; false if another client
    /// holds it.
    /// </summary>
    public static bool TryLockMutiClient()
    {
        if (lock_file != null)
            return true;
        lock_file_path = Path.Combine(Application.persistentDataPath, "client.lock");
        try
        {
            // FileShare.None makes any other open of this file fail with IOException while this
            // stream lives, and that failure is what signals another client.
            lock_file = new FileStream(lock_file_path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
            return true;
        }
        catch (IOException)
        {
            return false;
        }
    }

    public static void UnlockMutiClient()
    {
        if (lock_file == null)
            return;
        // Closing the stream releases the lock for the next client.
        lock_file.Dispose();
        lock_file = null;
    }

    [RuntimeInitializeOnLoadMethod]
    static void RunOnStart()
    {
        if (!TryLockMutiClient())
        {
            Debug.LogError("WindowsWndHelp: another client is running on " + Application.persistentDataPath);
            if (IsWindows())
                MessageBox(IntPtr.Zero, "游戏已经在运行", "提示", 0);
            Application.Quit();
            return;
        }
        Application.wantsToQuit += WantsToQuit;
    }

    private static bool IsWindows()
    {
        return Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor;
    }

    /// <summary>
    /// Asks with the Windows dialog, a frame after the quit request; OK quits for good.
    /// </summary>
    public static IEnumerator WaitConfirmQuit()
    {
        runningDialog = true;
        yield return null;
        // 1: MB_OKCANCEL; the answer 1 is IDOK.
        int answer = MessageBox(IntPtr.Zero, "确定要退出游戏吗?", "提示", 1);
        runningDialog = false;
        if (answer == 1)
        {
            // Unhooked first, or the Quit below would be intercepted and ask again.
            Application.wantsToQuit -= WantsToQuit;
            UnlockMutiClient();
            Application.Quit();
        }
    }

    /// <summary>
    /// Windows客户端退出游戏前调用Windows系统弹窗提示是否关闭游戏
    /// </summary>
    public static bool WantsToQuit()
    {
        if (!IsWindows())
        {
            UnlockMutiClient();
            return true;
        }
        // With no GameClient to run the coroutine, the quit is still refused and no dialog
        // appears.
        if (!runningDialog && GameClient._Instance != null)
            GameClient._Instance.StartCoroutine(WaitConfirmQuit());
        return false;
    }
}
