/*
 * Holds static C# delegates and LuaTable references bound to Lua globals, so C# can call Lua
 * scripts through typed signatures. Init fires InitLuaInterfaceStart, looks up each namespace
 * table and function through LuaModule, then fires InitLuaInterfaceEnd. UnInit sets the fields it
 * touches back to null. Each delegate type is marked CSharpCallLua, which xLua needs before it can
 * convert a Lua function to that type. Calling one of these delegates before Init, or after
 * UnInit, throws a NullReferenceException.
 */
#region [0] updatestruct
using UnityEngine;
using XLua;
#endregion

using Evt = GM.Event.EventManager;

public class LuaTables
{
    #region [0] updatestruct
    /// <summary>
    /// GetLuaMem takes a Lua table and returns a double from the Lua side; like the others, it is
    /// bound in Init and cleared in UnInit.
    /// </summary>
    [CSharpCallLua]
    public delegate double V_D_Del(LuaTable lt);
    public static V_D_Del GetLuaMem;

    [CSharpCallLua]
    public delegate void S_VDel(LuaTable lt, string s1);

    [CSharpCallLua]
    public delegate void I_Del(LuaTable lt, int i1, bool b2);

    [CSharpCallLua]
    public delegate string V_S_Del(LuaTable lt);

    [CSharpCallLua]
    public delegate void V_V_EmptyDel();

    [CSharpCallLua]
    public delegate string I_SDel(int i);
    #endregion

    #region CommonInfo

    #region Fuben
    public static XLua.LuaTable fubenTable;
    #endregion

    #region SyncClientObjState
    [CSharpCallLua]
    public delegate void II_VDel(LuaTable lt, int n1, int n2);
    public static II_VDel SyncClientObjState;
    #endregion

    #region NPC
    public static XLua.LuaTable npcTable;

    [CSharpCallLua]
    public delegate string StrIntDel(LuaTable lt, int n);
    public static StrIntDel GetNpcClassName;

    [CSharpCallLua]
    public delegate int II_IDel(LuaTable lt, int n1, int n2);

    [CSharpCallLua]
    public delegate int IntIntDel(LuaTable lt, int n);

    [CSharpCallLua]
    public delegate int I_IDel(LuaTable lt, int n1);
    public static I_IDel GetNpcTemplateId;
    public static I_IDel GetNpcLevel;

    public static StrIntDel GetNpcFactionName;

    public static I_IDel GetNpcFaction;
    #endregion

    #region Event
    public static XLua.LuaTable EventNotify;
    /// <summary>
    /// OnNotify stays an untyped LuaFunction, and OnNotify_C is the same Lua global converted to a
    /// typed four-int delegate that takes no table argument.
    /// </summary>
    public static XLua.LuaFunction OnNotify;

    [CSharpCallLua]
    public delegate void IIII_Del(int n1, int n2, int n3, int n4);
    public static IIII_Del OnNotify_C;
    #endregion

    #region ClientUtil
    public static XLua.LuaTable ClientUtil;

    /// <summary>
    /// These two signatures return a bool and hand back a string through an out parameter, which
    /// xLua fills from the Lua function's second return value.
    /// </summary>
    [CSharpCallLua]
    public delegate bool IIS_BSDel(LuaTable lt, int i1, int i2, string s1, out string s2);

    [CSharpCallLua]
    public delegate bool IIIS_BSDel(LuaTable lt, int i1, int i2, int i3, string s1, out string s2);

    /// <summary>
    /// Msg, CenterMsg and NavMsg share S_VDel: a table and one string, with no return value.
    /// </summary>
    public static S_VDel Msg;

    public static S_VDel CenterMsg;

    public static S_VDel NavMsg;

    [CSharpCallLua]
    public delegate bool BoolIntDel(LuaTable lt, int n);

    [CSharpCallLua]
    public delegate bool I_BDel(LuaTable lt, int n1);
    #endregion

    #region Operation
    public static XLua.LuaTable Operation;

    [CSharpCallLua]
    public delegate void FFDel(LuaTable lt, float f1);
    public static FFDel GoDirection;

    [CSharpCallLua]
    public delegate void VVDel(LuaTable lt);
    public static VVDel StopGoDir;
    public static VVDel OnClickJoyStick;
    public static VVDel OnDropJoyStick;
    public static VVDel OnMoveJoyStickStart;
    public static VVDel OnMoveJoyStickStop;

    [CSharpCallLua]
    public delegate void FFFB_DEL(LuaTable lt, float f1, float f2, bool b1);
    public static FFFB_DEL OnTouchUp;
    public static FFFB_DEL OnDoubleTap;
    public static FFFB_DEL OnRightTouchDown;

    public static I_Del SimpleTap;
    #endregion

    #endregion

    /// <summary>
    /// Init Lua interface
    /// </summary>
    public static void Init()
    {
        // Every lookup in Init sits between this start event and the end event, so a listener on
        // the end event sees all the bindings done.
        Evt.FireEvent(EventID.InitLuaInterfaceStart, null);

        #region Fuben
        fubenTable = LuaModule.GetNS("Fuben");
        #endregion

        #region SyncClientObjState
        SyncClientObjState = LuaModule.GetFunction<II_VDel>("SyncClientObjState");
        #endregion

        #region NPC
        npcTable = LuaModule.GetNS("NpcMgr");
        #endregion

        #region Event
        EventNotify = LuaModule.GetNS("EventNotify");
        OnNotify = LuaModule.GetFunction("OnNotify");
        // The same global name "OnNotify" is looked up twice, once without a type and once
        // converted to IIII_Del.
        OnNotify_C = LuaModule.GetFunction<IIII_Del>("OnNotify");
        #endregion

        #region ClientUtil
        ClientUtil = LuaModule.GetNS("ClientUtil");
        Msg = LuaModule.GetFunction<S_VDel>("Msg");
        CenterMsg = LuaModule.GetFunction<S_VDel>("CenterMsg");
        NavMsg = LuaModule.GetFunction<S_VDel>("NavMsg");
        #endregion

        #region Operation
        Operation = LuaModule.GetNS("Operation");
        GoDirection = LuaModule.GetFunction<FFDel>("GoDirection");
        StopGoDir = LuaModule.GetFunction<VVDel>("StopGoDir");
        OnClickJoyStick = LuaModule.GetFunction<VVDel>("OnClickJoyStick");
        OnDropJoyStick = LuaModule.GetFunction<VVDel>("OnDropJoyStick");
        OnMoveJoyStickStart = LuaModule.GetFunction<VVDel>("OnMoveJoyStickStart");
        OnMoveJoyStickStop = LuaModule.GetFunction<VVDel>("OnMoveJoyStickStop");
        OnTouchUp = LuaModule.GetFunction<FFFB_DEL>("OnTouchUp");
        OnDoubleTap = LuaModule.GetFunction<FFFB_DEL>("OnDoubleTap");
        OnRightTouchDown = LuaModule.GetFunction<FFFB_DEL>("OnRightTouchDown");
        SimpleTap = LuaModule.GetFunction<I_Del>("SimpleTap");
        #endregion

        #region [0] updatestruct
        // GetLuaMem is bound last, just before the end event.
        GetLuaMem = LuaModule.GetFunction<V_D_Del>("GetLuaMem");
        #endregion

        Evt.FireEvent(EventID.InitLuaInterfaceEnd, null);
    }

    /// <summary>
    /// Uninit Lua interface
    /// </summary>
    public static void UnInit()
    {
        #region CommonInfo

        #region Fuben
        // UnInit fires no events, unlike Init. Setting a field to null does not affect a delegate
        // that a caller copied out earlier.
        fubenTable = null;
        #endregion

        #region SyncClientObjState
        SyncClientObjState = null;
        #endregion

        #region NPC
        npcTable = null;
        #endregion

        #region Event
        EventNotify = null;
        OnNotify = null;
        OnNotify_C = null;
        #endregion

        #region ClientUtil
        ClientUtil = null;
        Msg = null;
        CenterMsg = null;
        NavMsg = null;
        #endregion

        #region Operation
        Operation = null;
        GoDirection = null;
        StopGoDir = null;
        OnClickJoyStick = null;
        OnDropJoyStick = null;
        OnMoveJoyStickStart = null;
        OnMoveJoyStickStop = null;
        OnTouchUp = null;
        OnDoubleTap = null;
        OnRightTouchDown = null;
        SimpleTap = null;
        #endregion

        #endregion

        #region [0] updatestruct
        GetLuaMem = null;
        #endregion
    }
}
