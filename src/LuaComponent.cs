/*
 * Forwards Unity's message callbacks to Lua. Handlers registered by name through AddFunc are kept
 * in a dictionary. Each Unity callback looks up its FuncName key and invokes the handler if one is
 * present. Callbacks that carry arguments copy them into public fields first, because the handler
 * delegate takes none.
 */
#region [0] updatestruct
using UnityEngine;
using System.Collections.Generic;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class LuaComponent : MonoBehaviour
{
    /// <summary>
    /// Created lazily by the first AddFunc; while it is null, every callback returns at once.
    /// </summary>
    private Dictionary<string, LuaTables.V_V_EmptyDel> mDictFunc;

    public RenderTexture src1;
    public RenderTexture dest1;
    public bool focus1;
    public bool pauseStatus1;

    /// <summary>
    /// These strings are the keys for both registration and lookup. The dictionary compares
    /// ordinally and case-sensitively, so a name passed to AddFunc must match one of these exactly
    /// to be called.
    /// </summary>
    protected static class FuncName
    {
        public static readonly string Awake = "Awake";
        public static readonly string OnEnable = "OnEnable";
        public static readonly string Start = "Start";
        public static readonly string Update = "Update";
        public static readonly string OnDisable = "OnDisable";
        public static readonly string OnDestroy = "OnDestroy";
        public static readonly string OnGUI = "OnGUI";
        public static readonly string FixedUpdate = "FixedUpdate";
        public static readonly string LateUpdate = "LateUpdate";
        public static readonly string OnPreCull = "OnPreCull";
        public static readonly string OnBecameVisible = "OnBecameVisible";
        public static readonly string OnBecameInvisible = "OnBecameInvisible";
        public static readonly string OnWillRenderObject = "OnWillRenderObject";
        public static readonly string OnPreRender = "OnPreRender";
        public static readonly string OnRenderObject = "OnRenderObject";
        public static readonly string OnPostRender = "OnPostRender";
        public static readonly string OnRenderImage = "OnRenderImage";
        public static readonly string OnDrawGizmos = "OnDrawGizmos";
        public static readonly string OnApplicationQuit = "OnApplicationQuit";
        public static readonly string OnApplicationPause = "OnApplicationPause";
        public static readonly string OnApplicationFocus = "OnApplicationFocus";
    }
#endregion

    public void AddFunc(string name, LuaTables.V_V_EmptyDel func)
    {
        if (mDictFunc == null)
        {
            mDictFunc = new Dictionary<string, LuaTables.V_V_EmptyDel>();
        }
        if (mDictFunc.ContainsKey(name))
        {
            // Registering a second handler under the same name combines the delegates, so both run
            // in registration order; e.g. two AddFunc("Update", ...) calls give one multicast
            // delegate that calls both every frame.
            mDictFunc[name] += func;
        }
        else
        {
            mDictFunc.Add(name, func);
        }
    }

    /// <summary>
    /// This drops every handler under the name at once, not just one delegate, and unknown names
    /// are ignored.
    /// </summary>
    public void RemoteFunc(string name)
    {
        if(mDictFunc != null && mDictFunc.ContainsKey(name))
        {
            mDictFunc.Remove(name);
        }
    }

    void CallLuaFunction(string name)
    {
#region [0] updatestruct
        if (mDictFunc == null)
        {
            return;
        }
        LuaTables.V_V_EmptyDel voidFunction;
        // On a miss, TryGetValue leaves voidFunction null, and the next check skips the call.
        mDictFunc.TryGetValue(name, out voidFunction);
        if (voidFunction != null)
        {
            voidFunction();
        }
#endregion
    }

    /// <summary>
    /// Unity calls Awake and OnEnable while AddComponent is still running on an active object, so
    /// handlers added after AddComponent miss these two calls.
    /// </summary>
    void Awake()
    {
        this.CallLuaFunction(FuncName.Awake);
    }

    void OnEnable()
    {
        this.CallLuaFunction(FuncName.OnEnable);
    }

#region [0] updatestruct
    void OnGUI()
    {
        this.CallLuaFunction(FuncName.OnGUI);
    }
#endregion

    void Start()
    {
        this.CallLuaFunction(FuncName.Start);
    }

    void Update()
    {
        this.CallLuaFunction(FuncName.Update);
    }

    void OnDisable()
    {
        this.CallLuaFunction(FuncName.OnDisable);
    }

    void OnDestroy()
    {
        this.CallLuaFunction(FuncName.OnDestroy);
    }

    void OnPreCull()
    {
        this.CallLuaFunction(FuncName.OnPreCull);
    }

    void OnPreRender()
    {
        this.CallLuaFunction(FuncName.OnPreRender);
    }

    void OnBecameInvisible()
    {
        this.CallLuaFunction(FuncName.OnBecameInvisible);
    }

    void OnWillRenderObject()
    {
        this.CallLuaFunction(FuncName.OnWillRenderObject);
    }

    void OnRenderObject()
    {
        this.CallLuaFunction(FuncName.OnRenderObject);
    }

    void OnPostRender()
    {
        this.CallLuaFunction(FuncName.OnPostRender);
    }

    /// <summary>
    /// The handler delegate takes no arguments, so src and dest are stored in fields for the
    /// handler to read during the call. They keep the last frame's textures afterwards. With no
    /// handler the image is copied through unchanged, as the camera would show it without this.
    /// </summary>
    void OnRenderImage(RenderTexture src, RenderTexture dest)
    {
        src1 = src;
        dest1 = dest;
        // The copy happens only when no entry exists for OnRenderImage; once a handler is
        // registered, writing dest is left entirely to it.
        if (mDictFunc == null || !mDictFunc.ContainsKey(FuncName.OnRenderImage))
        {
            Graphics.Blit(src, dest);
        }
        this.CallLuaFunction(FuncName.OnRenderImage);
    }

    void OnDrawGizmos()
    {
        this.CallLuaFunction(FuncName.OnDrawGizmos);
    }

    void OnApplicationQuit()
    {
        this.CallLuaFunction(FuncName.OnApplicationQuit);
    }

    void OnApplicationFocus(bool focus)
    {
        // Stored before the call so the handler reads the current value from focus1;
        // OnApplicationPause does the same with pauseStatus1.
        focus1 = focus;
        this.CallLuaFunction(FuncName.OnApplicationFocus);
    }

    void OnApplicationPause(bool pauseStatus)
    {
        pauseStatus1 = pauseStatus;
        this.CallLuaFunction(FuncName.OnApplicationPause);
    }
}
