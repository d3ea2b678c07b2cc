using System.Collections;
using System.IO.Compression;
using DG.Tweening;
using Framework;
using UnityEngine;
using UnityEngine.SceneManagement;
using XLua;
using GPM;
using UnityEngine.Video;

/// <summary>
/// Exposed to Lua through XLua, so Lua scripts can read the static init state.
/// </summary>
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class GameClient : MonoBehaviour
{
    private static bool _viewManual;
    private static GameClient _instance;
    /// <summary>
    /// Public and writable from any caller, unlike _InitFlag, whose setter stays private to this
    /// class.
    /// </summary>
    public static int _InitPercent;

    public static bool _InitFlag { get; private set; }

    /// <summary>
    /// Only this class can assign the instance, because the setter is private.
    /// </summary>
    public static GameClient _Instance { get; private set; }

    private void Awake()
    {
    }

    private void Start()
    {
    }

    private void OnEnable()
    {
    }

    private void OnDisable()
    {
    }

    private void ExitDetection()
    {
    }

    private void OnDestroy()
    {
    }

    private void OnApplicationQuit()
    {
    }

    private IEnumerator InitClient()
    {
     return null;
    }

    private IEnumerator InitModule(IEnumerator module)
    {
     return null;
    }

    private static string LaunchCgPath
    {
        get { return null; }
    }

    private static string LaunchCgPath2
    {
        get { return null; }
    }

    private static string StartCgPath
    {
        get { return null; }
    }

    #region Movie Part
    private IEnumerator ShowMovie()
    {
     return null;
    }
    private void OnLevelFinishedLoading(Scene scene, LoadSceneMode mode)
    {
    }
    #endregion

    /// <summary>
    /// Unity calls this when the app is paused or resumed, with true on pause.
    /// </summary>
    private void OnApplicationPause(bool pauseStatus)
    {
    }

    private void OnApplicationFocus(bool focusStatus)
    {
    }
}
