using System.Collections;
using System.IO.Compression;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using XLua;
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
        _Instance = this;
    }

    private void Start()
    {
        StartCoroutine(InitClient());
    }

    private void Update()
    {
        ResourceTaskAsyncManager.Activate();
        KCoroutine.Update();
    }

    private void OnEnable()
    {
        SceneManager.sceneLoaded += OnLevelFinishedLoading;
    }

    private void OnDisable()
    {
        SceneManager.sceneLoaded -= OnLevelFinishedLoading;
    }

    private void ExitDetection()
    {
    }

    private void OnDestroy()
    {
        if (_Instance == this)
            _Instance = null;
        // The Lua env goes with the client, after the Lua handlers of quit and destroy have run.
        LuaTables.UnInit();
        LuaModule.Dispose();
    }

    private void OnApplicationQuit()
    {
    }

    private IEnumerator InitClient()
    {
        _InitPercent = 0;
        yield return ShowMovie();
        ResourceGlobal.Init();
        UISetting.Init();
        QualityEffectSet.Init();
        DebugModule.Init();
        // QualityModule's Update follows the screen's orientation.
        gameObject.AddComponent<QualityModule>();
        // The core sends its represent events (NPCs, missiles, effects) through these three.
        CppApi.SetCSharpCallback(new CppApi.RepresentEventDelegate(RepresentEvent.OnEevent));
        CppApi.SetCSharpCallback(new CppApi.RepresentEventDelegate64(RepresentEvent.OnEevent64));
        CppApi.SetCSharpCallback(new CppApi.RepresentEventStrDelegate(RepresentEvent.OnEeventStr));
        IEnumerator[] modules =
        {
            TimerModule.Init(),
            LuaModule.Init(),
            VoiceModule.Init(),
            QualityModule.Init(),
            SceneModule.Init(),
            ChannelModule.Init(),
        };
        for (int i = 0; i < modules.Length; i++)
        {
            yield return InitModule(modules[i]);
            _InitPercent = (i + 1) * 100 / modules.Length;
        }
        LuaTables.Init();
        _InitPercent = 100;
        _InitFlag = true;
        Debug.Log("GameClient: init finished");
    }

    /// <summary>
    /// Runs one module's Init to its end; a module whose Init gives null has nothing to wait for,
    /// and one that fails is logged and left, so the others still start.
    /// </summary>
    private IEnumerator InitModule(IEnumerator module)
    {
        if (module == null)
            yield break;
        while (true)
        {
            try
            {
                if (!module.MoveNext())
                    yield break;
            }
            catch (System.Exception e)
            {
                Debug.LogException(e);
                yield break;
            }
            yield return module.Current;
        }
    }

    private static string LaunchCgPath
    {
        get { return Application.streamingAssetsPath + "/Data/movie/launch.mp4"; }
    }

    private static string LaunchCgPath2
    {
        get { return Application.streamingAssetsPath + "/Data/movie/launch2.mp4"; }
    }

    private static string StartCgPath
    {
        get { return Application.streamingAssetsPath + "/Data/movie/start.mp4"; }
    }

    #region Movie Part
    /// <summary>
    /// Plays the launch CGs and the start CG in turn over the screen, each to its end; one that
    /// isn't shipped or can't be played is passed over.
    /// </summary>
    private IEnumerator ShowMovie()
    {
        string[] paths = { LaunchCgPath, LaunchCgPath2, StartCgPath };
        foreach (string path in paths)
        {
            if (!System.IO.File.Exists(path))
                continue;
            GameObject movie = new GameObject("Movie");
            Canvas canvas = movie.AddComponent<Canvas>();
            canvas.sortingOrder = short.MaxValue;
            RawImage image = movie.AddComponent<RawImage>();
            VideoPlayer player = movie.AddComponent<VideoPlayer>();
            RenderTexture texture = new RenderTexture(Screen.width, Screen.height, 0);
            image.texture = texture;
            player.targetTexture = texture;
            player.source = VideoSource.Url;
            player.url = path;
            player.isLooping = false;
            bool finished = false;
            player.loopPointReached += source => finished = true;
            player.errorReceived += (source, message) => finished = true;
            player.Play();
            Debug.Log("GameClient: playing " + System.IO.Path.GetFileName(path));
            while (!finished)
                yield return null;
            Destroy(movie);
            texture.Release();
        }
    }
    /// <summary>
    /// Registered before SceneModule's own sceneLoaded handler, so a scene that SceneModule asked
    /// for has its level built before the load-done step runs.
    /// </summary>
    private void OnLevelFinishedLoading(Scene scene, LoadSceneMode mode)
    {
        if (SceneModule.loadState == SceneModule.LoadState.LoadScene)
            SceneModule._LoadScene(SceneModule.s_mapName);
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
