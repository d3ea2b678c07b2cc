/*
 * Holds the game's graphics-quality tier and the per-tier limits read from an INI table, and
 * pushes the chosen tier's numbers into the resource cache, the async loader and the sprite-cache
 * field whenever the tier is applied. Init runs as a coroutine: it restores or detects the tier,
 * loads the tier table and the safe-area table, and applies the tier. After yielding one frame it
 * gathers device info and sets the debug-display flags. SetQuality is the runtime entry point: it
 * swaps _Setting, reapplies it, fires _OnQualityChangeEvent, then saves and reports the tier.
 * Safe-area anchors chosen by device model are kept in static fields and announced through
 * onDeviceOrientationChange, which Update also raises when the screen turns; the remaining members
 * are static switches, memory-clearing helpers and brightness and device queries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine.Events;
using UnityEngine;
using UnityEngine.iOS;
using UnityEngine.UI;
using XLua;
using ResourceMgr = Resource.ResourceManager;

[LuaCallCSharp(GenFlag.No)]
public partial class QualityModule : MonoBehaviour
{
    //画质等级
    public enum Quality
    {
        /// <summary>
        /// None sits below every tier; Init, SetQuality and AutoDetectQuality each reject or
        /// replace it, so it does not become the current tier through them.
        /// </summary>
        None = -1,
        /// <summary>
        /// VeryLow to High are 0 to 3. These numbers match the digit suffix of every key in the
        /// quality INI (MaxCacheCount0 and so on) and the value saved under Login_BestQuality.
        /// </summary>
        VeryLow,
        Low,
        Middle,
        High
    }

    //画质配置
    public class QualitySetting
    {
        /// <summary>
        /// One tier's limits, filled by LoadQualitySetting. A field whose key is absent takes that
        /// method's default: 0 for most, otherwise the value given there. The methods here read
        /// only the pool counts, OnceLoadResourceCount, SpriteCacheCount and the three UI-destroy
        /// fields.
        /// </summary>
        public int MaxGameObjectPoolCount;
        public int MinGameObjectPoolCount;
        public int MaxMissileObjectPoolCount;
        public int MinMissileObjectPoolCount;
        /// <summary>
        /// SetOnceLoadResourceCount divides this by 1000 into
        /// ResourceTaskAsyncManager._OnceTaskFinishTime, so a value of 40 becomes 0.04.
        /// </summary>
        public int OnceLoadResourceCount;
        public int MemoryObjectRecycleLine;
        public int MaxSyncPlayerCount;
        public int MaxShowPlayerCount;
        public int MaxShowNPCCount;
        public int NpcShowRange;
        public int SoundCacheCount;
        public int SpriteCacheCount;
        public int RenderFPS;
        public int FlyTextMaxCount;
        public int FlyTextCacheCount;
        public int CollisionEffectShowCount;//碰撞特效显示数量上限，超过上限的不显示
        public int CastEffectShowCount;//施法特效显示数量上限，超过上限的不显示
        public int CommonEffectShowCount;//一般特效(战斗，Buff)显示数量上限，超过上限的不显示
        public int UnityQualityLevel;//Unity引擎质量等级0-5
        public int MissileBatch;//子弹飞行动画生命周期内生成特效的批次
        /// <summary>
        /// CheckUseAutoDestroyUI treats only exactly 1 as on; 0, 2 or any other number means off.
        /// DestroySpriteOnDisable below follows the same rule in CheckDestroySpriteOnDisable.
        /// </summary>
        public int AutoDestroyUI;//关闭界面后延迟销毁
        public int AutoDestroyUIDelaySec;
        public int DestroySpriteOnDisable; //不显示时删除sprite资源
    }


    /// <summary>
    /// Invoked by SetQuality after the new tier has been applied; the first application in Init
    /// does not raise it. It is a single delegate field, so assigning with = replaces every earlier
    /// subscriber, while += adds one.
    /// </summary>
    public static Action _OnQualityChangeEvent = null;
    /// <summary>
    /// Raised by Update on an orientation change, by UpdateSafeAreaAnchor, and by each
    /// UpdateSafeArea call; listeners then re-read _SafeAreaAnchorMin and _SafeAreaAnchorMax. It is
    /// created at field initialisation, so Invoke never meets null.
    /// </summary>
    public static UnityEvent onDeviceOrientationChange = new UnityEvent();

    /// <summary>
    /// Starts at VeryLow and is overwritten by Init; outside Init it changes only through
    /// SetQuality.
    /// </summary>
    private static Quality _currentQuality = Quality.VeryLow;
    /// <summary>
    /// Set once by Init to the tier Init settles on, whether saved or detected. SetQuality leaves
    /// it alone, so GetRecommandQuality keeps reporting the startup tier.
    /// </summary>
    private static Quality _RecommandQuality = Quality.VeryLow;
    /// <summary>
    /// The last orientation announced. Update and UpdateSafeAreaAnchor compare against it so that
    /// listeners fire only on a change; because it starts as Portrait, a device that starts in
    /// portrait fires nothing on the first Update.
    /// </summary>
    private static ScreenOrientation curScreenOrient = ScreenOrientation.Portrait;


    //低配模式
    public static bool _LowMemType = false;
    //强制清理内存
    private static bool m_bForceClearMemory = false;
    /// <summary>
    /// StepClearMemory sets this to 60 seconds after the current real time.
    /// </summary>
    private static float m_fNextClearMemoryTime = 0;

    //调试FPS
    public static int m_nRenderFPS = 0;
    /// <summary>
    /// SwitchFPSCounterShowState zeroes this when it shows the counter, and zeroes m_nRenderFPS
    /// when it hides it.
    /// </summary>
    public static int m_nFrameCount = 0;
    public static long m_nLastTickCount = 0;
    public static int m_nPerFrameTime = 0;
    /// <summary>
    /// The counter whose GameObject SwitchFPSCounterShowState toggles; while it is null, that
    /// method does nothing.
    /// </summary>
    public static DebugFPS m_fpsDebug;
    private static float nextUploadTime = 0;
    /// <summary>
    /// Captured by SaveScreenBrightness and restored by SetScreenBrightness(-1).
    /// SaveScreenBrightness must run before EnterSavePowerMode; otherwise LeaveSavePowerMode
    /// restores this field's initial 0.
    /// </summary>
    private static float brightness;

    //设备参数
    public static int TotalMemMB;
    /// <summary>
    /// On inner builds at Middle or higher, Init replaces the value NOTFOUND with MacAddress.
    /// </summary>
    public static string UniqueIdentifier;
    /// <summary>
    /// Set by CollectDeviceSystemInfo from GetMacAddress, which returns NONE.
    /// </summary>
    public static string MacAddress;
    public static string DeviceModel;
    public static string GraphicsDeviceName;
    public static float CpuFrequncy;
    public static bool IsVirtualMachine;

    //画质配置
    public static Dictionary<Quality, QualitySetting> _AllSettings = null;
    /// <summary>
    /// The active tier's limits, read by OnQualityChanged, AdjustMemoryObjectPool and the
    /// UI-destroy getters. It is null until LoadQualitySetting has loaded the table, so those
    /// members must not run earlier.
    /// </summary>
    public static QualitySetting _Setting = null;
    /// <summary>
    /// Written by SetShowPlayerCount within 0 to 40; it is not filled from the tier's
    /// MaxShowPlayerCount here.
    /// </summary>
    public static int _MaxShowPlayerCount = 0;
    /// <summary>
    /// OnQualityChanged passes this back to SetMissileOptimization unchanged, so changing the tier
    /// does not alter it.
    /// </summary>
    public static bool _MissileOptimization = false;

    public static bool _ShowPlayerInMiniMap = false; //是否在小地图上显示自己的编队成员
    public static bool _ShowPlayerFactionAndLevel = false;//是否在内网版本显示玩家阵营和等级
    public static bool _ShowNpcLevelAndId = false;//是否在内网版本显示NPC等级和Id
    public static bool _NotShowTeamInMiniMap = false; //是否在小地图上不显示自己的编队成员

    /// <summary>
    /// These three flags start true. The bShowCastEffect, bShowMissileEffect and
    /// bShowCollisionEffect properties read and write them directly, with no other effect.
    /// </summary>
    private static bool m_bShowCastEffect = true;//是否显示施法特效，由各画质等级配置控制
    private static bool m_bShowMissileEffect = true;//是否显示子弹特效，由各画质等级配置控制
    private static bool m_bShowCollisionEffect = true;//是否显示碰撞特效，由各画质等级配置控制

    /// <summary>
    /// Reading returns the field directly. Assigning goes through SetQuality, so an out-of-range
    /// value is ignored, and a valid one is applied, saved and reported rather than just stored.
    /// </summary>
    public static Quality _CurrentQuality
    {
        get { return QualityModule._currentQuality; }
        set
        {
            QualityModule.SetQuality((int)value);
        }
    }

    /// <summary>
    /// Init passes the starting 1 through SetShowMissileCollideRang, which keeps only 0 or 1: any
    /// value other than 1 becomes 0.
    /// </summary>
    public static int IsShowMissileCollideRang = 1;//是否显示子弹碰撞半径， 1为显示， 0为不显示

    //开始协程
    public static IEnumerator Init()
    {
        // The stored value is read before the key check, so a missing key yields 0 (VeryLow) only
        // until auto-detection replaces it; a saved value outside 0..3 has no settings and is
        // replaced the same way.
        _currentQuality = (Quality)PlayerPrefsEx.GetInt("Login_BestQuality", 0);
        if (!PlayerPrefsEx.CheckKey("Login_BestQuality") || _currentQuality < Quality.VeryLow || _currentQuality > Quality.High)
        {
            //没有保存过画质设置
            _currentQuality = AutoDetectQuality();
        }

        QualityModule._RecommandQuality = _currentQuality;

        // The order matters: LoadQualitySetting sets _Setting for the tier chosen above, and
        // OnQualityChanged then reads it. This first application neither raises
        // _OnQualityChangeEvent nor saves the tier.
        QualityModule.LoadQualitySetting();
        // Safe-area anchors are chosen from the device model once, here. The resulting
        // onDeviceOrientationChange events reach only the listeners subscribed by this point.
        QualityModule.LoadSafeAreaSetting();
        QualityModule.OnQualityChanged();

        QualityModule.SetShowMissileCollideRang(IsShowMissileCollideRang);
        //等一帧再加载设备信息,加快游戏启动,Unity有GC.collect
        yield return null;

        //手机参数
        CollectDeviceSystemInfo();

        // Both debug-display flags are first reset to false. They are turned on only for inner
        // builds (VER_INNERG or VER_INNER) at Middle tier or higher, so other builds and lower
        // tiers keep them off.
        QualityModule.SetShowPlayerFactionAndLevel(false);
        // The build's version value from the app config; it decides the inner-build checks here
        // and the vehicle-bar switches below.
        int nVer = HotUpdate.CxODE.IOS_AppConfig.instance.GetInt("Ver");
        if (QualityModule._currentQuality >= Quality.Middle
            && (nVer == HotUpdate.GClientVersion.VER_INNERG || nVer == HotUpdate.GClientVersion.VER_INNER))
        {
            QualityModule.SetShowPlayerFactionAndLevel(true);

            // MacAddress has already been set by CollectDeviceSystemInfo above, so this fallback
            // must stay after that call.
            if (QualityModule.UniqueIdentifier == "NOTFOUND")
            {
                if (QualityModule.MacAddress != null)
                    QualityModule.UniqueIdentifier = QualityModule.MacAddress;
            }
        }

        QualityModule.SetShowNpcLevelAndId(false);
        if (QualityModule._currentQuality >= Quality.Middle
            && (nVer == HotUpdate.GClientVersion.VER_INNERG || nVer == HotUpdate.GClientVersion.VER_INNER))
        {
            QualityModule.SetShowNpcLevelAndId(true);
        }

        //测试日志中调整是否显示载具体力和能量条
        if (nVer == HotUpdate.GClientVersion.VER_CN)
        {
            // This applies only on the VER_CN build. If VehicleSetting.txt is present, each bar is
            // turned on only when its key reads exactly 1; a missing file or key leaves both bars
            // off. Other builds leave these flags untouched.
            if (ModAPI.File.Exists("VehicleSetting.txt"))
            {
                INIParser vehicleIni = new INIParser();
                vehicleIni.OpenFromString(ModAPI.File.GetText("VehicleSetting.txt"));
                VehicleStatusSetting_lua.bStaminaBar = vehicleIni.ReadValue("Section", "ShowStaminaBar", "0") == "1"; //默认关闭
                VehicleStatusSetting_lua.bShowEnergyBar = vehicleIni.ReadValue("Section", "ShowEnergyBar", "0") == "1"; //默认关闭
            }
            else
            {
                VehicleStatusSetting_lua.bStaminaBar = false; //默认关闭
                VehicleStatusSetting_lua.bShowEnergyBar = false; //默认关闭
            }
        }
    }

    void OnDestroy()
    {
    }

    //设置画质
    public static void SetQuality(int nQuality)
    {
        // Only 0..3, the tiers the table holds, are accepted.
        if (nQuality < (int)Quality.VeryLow || nQuality > (int)Quality.High)
            return;

        // The tier is stored and its settings swapped in before OnQualityChanged, which reads
        // _Setting. Listeners run next, and only then is the choice saved and reported.
        QualityModule._currentQuality = (Quality)nQuality;
        // LoadQualitySetting fills keys 0 to 3, so once it has run, any value that passed the
        // range check has an entry.
        QualityModule._Setting = _AllSettings[(Quality)nQuality];
        QualityModule.OnQualityChanged();

        if (QualityModule._OnQualityChangeEvent != null)
            QualityModule._OnQualityChangeEvent();

        // The tier is saved on every call, even when it did not change, so a later Init restores
        // this tier instead of detecting one.
        PlayerPrefsEx.SetInt("Login_BestQuality", nQuality);
        SClientModuleMgr.GetInstance().SharedModule_ReportGraphicsSettingEvent(nQuality);
    }

    //获取画质
    public static int GetRecommandQuality()
    {
        return (int)QualityModule._RecommandQuality;
    }

    //根据设备硬件参数自动判定使用哪一级画质
    private static Quality AutoDetectQuality()
    {
        // A platform default outside the tiers the table holds falls back to the lowest.
        Quality level = (Quality)SClientModuleMgr.GetInstance().SharedModule_GetAppDefaultGraphicsSetting();
        if (level < Quality.VeryLow || level > Quality.High)
            level = Quality.VeryLow;

        return level;
    }

    //编辑器和PC下的自动画质判断
    private static Quality AutoDetectQuality_EditorAndPC()
    {
        // Always returns High, without any hardware check.
        return Quality.High;
    }

    //改变画质等级时需要响应的一系列变化
    static void OnQualityChanged()
    {
        // Pushes the active tier's numbers into the shared resource cache (minimum, then maximum),
        // the async-load time slice and the sprite cache. RenderFPS, UnityQualityLevel and the
        // effect counts are not applied here.
        QualityModule.SetGameObjectPoolCount(_Setting.MinGameObjectPoolCount, _Setting.MaxGameObjectPoolCount);
        QualityModule.SetOnceLoadResourceCount(_Setting.OnceLoadResourceCount);

        //影响声音和图片
        QualityModule.AdjustMemoryObjectPool();

        //影响渲染
        QualityModule.SetMissileOptimization(_MissileOptimization);

    }

    //严格内存水平
    private static void CheckMemory()
    {
    }

    /// <summary>
    /// 分帧清理内存
    /// </summary>
    public static void StepClearMemory()
    {
        // step 1
        Notify.Instance.sendNotification(NotifyRoomGame.CLIENT_MSG_CLSOE_GVEHICLE); //清除地图里面的互动物件，这个方式最彻底
        // Step 1 runs at once, inside this call; steps 2 to 4 are queued on StepModule and run
        // later.
        Resources.UnloadUnusedAssets(0.4f, "step ClearMemory1");
        m_fNextClearMemoryTime = Time.realtimeSinceStartup + 60;

        // step 2
        StepModule.StepFun clearMemory_2 = () =>
        {
            // The Lua and .NET collections run before the next unload, so assets held only by
            // objects that are now garbage can be released in this pass.
            QualityModule.ClearMemory(); //释放内存
            Resources.UnloadUnusedAssets(0.4f, "step ClearMemory2");
            return StepModule.StepFunState.NextStep;
        };
        // step 3
        StepModule.StepFun clearMemory_3 = () =>
        {
            Resources.UnloadUnusedAssets(0.8f, "step ClearMemory3");
            return StepModule.StepFunState.NextStep;
        };
        // step 4
        StepModule.StepFun clearMemory_4 = () =>
        {
            Resources.UnloadUnusedAssets(0.8f, "step ClearMemory4");
            return StepModule.StepFunState.NextStep;
        };

        // Steps 2 to 4 are queued in order, and StepMoveToNext starts the queue; each step returns
        // NextStep.
        StepModule.Instance.AddStep(clearMemory_2);
        StepModule.Instance.AddStep(clearMemory_3);
        StepModule.Instance.AddStep(clearMemory_4);
        StepModule.Instance.StepMoveToNext();
    }

    /// <summary>
    /// 清理内存
    /// </summary>
    public static void ClearMemory()
    {
        // Lua's collector runs first when a Lua environment exists, then the .NET GC; when there
        // is no environment, only GC.Collect runs.
        if (LuaModule.luaEnv != null)
            LuaModule.luaEnv.DoString("collectgarbage()");
        GC.Collect();
    }

    /// <summary>
    /// 判断是否是低内存机型
    /// </summary>
    /// <returns></returns>
    public static bool IsLowMem()
    {
        // ios --- 低于等于1G内存的机型
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // On iPhone builds, only the generations listed here count as low-memory. Every other
            // iOS device returns false, and so does every other platform.
            if (Device.generation == DeviceGeneration.iPadMini1Gen ||
                Device.generation == DeviceGeneration.iPadMini2Gen ||
                Device.generation == DeviceGeneration.iPadMini3Gen ||
                Device.generation == DeviceGeneration.iPadMini4Gen ||
                Device.generation == DeviceGeneration.iPadMini5Gen ||
                Device.generation == DeviceGeneration.iPad1Gen ||
                Device.generation == DeviceGeneration.iPad2Gen ||
                Device.generation == DeviceGeneration.iPad3Gen ||
                Device.generation == DeviceGeneration.iPhone3G ||
                Device.generation == DeviceGeneration.iPhone3GS ||
                Device.generation == DeviceGeneration.iPhone4 ||
                Device.generation == DeviceGeneration.iPhone4S ||
                Device.generation == DeviceGeneration.iPhone5 ||
                Device.generation == DeviceGeneration.iPhone5C ||
                Device.generation == DeviceGeneration.iPhone5S ||
               Device.generation == DeviceGeneration.iPhone6 ||
                Device.generation == DeviceGeneration.iPhone6Plus ||
                Device.generation == DeviceGeneration.iPhoneSE1Gen)
            {
                return true;
            }
            return false;
        }

        return false;
    }

    #region 低内存警告
    /// <summary>
    /// This call only starts the staged clear; its later steps run on StepModule after this method
    /// returns, so the beauty save below happens before them.
    /// </summary>
    private static void ReceivedMemoryWarning()
    {
        //分帧清理内存
        StepClearMemory();

        if (BeautyUserEditor.Instance.personDetailsBeauty != null)
            BeautyUserEditor.Instance.personDetailsBeauty.SaveSystemBeautify();
    }

    #endregion

    #region 操作系统改变，用于修改UI锚点
    //实时判断游戏是否刚从后台回来，是的话修改屏幕Safe Area
    void Update()
    {
        // Only the four concrete orientations count; FaceUp, FaceDown and Unknown are ignored, so
        // laying the device flat fires nothing. The stored orientation is updated before
        // dispatching, so listeners that call GetDeviceModel see the new value.
        if (curScreenOrient != Screen.orientation && (Screen.orientation == ScreenOrientation.Portrait || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight || Screen.orientation == ScreenOrientation.PortraitUpsideDown))
        {
            curScreenOrient = Screen.orientation;
            EventManager.dispatchEvent(EventId.DeviceOrientationChange, (int)curScreenOrient);
            onDeviceOrientationChange.Invoke();
        }
    }

    //立即刷新屏幕Safe Area
    public static void UpdateSafeAreaAnchor()
    {
        // Unlike Update, this accepts any new orientation, including Unknown and the face-up and
        // face-down values. It fires only onDeviceOrientationChange, not the EventManager event,
        // and does nothing when the orientation is unchanged.
        if (curScreenOrient != Screen.orientation)
        {
            curScreenOrient = Screen.orientation;
            onDeviceOrientationChange.Invoke();
        }
    }
    #endregion

    #region 调节帧率显示控件
    public static void SwitchFPSCounterShowState()
    {
        if (QualityModule.m_fpsDebug != null)
        {
            // active is the state before the toggle: hiding the counter clears the displayed FPS,
            // and showing it restarts the frame count.
            bool active = QualityModule.m_fpsDebug.gameObject.activeSelf;
            QualityModule.m_fpsDebug.gameObject.SetActive(!active);
            if (active == true)
                QualityModule.m_nRenderFPS = 0;
            else
                QualityModule.m_nFrameCount = 0;
        }
    }
    #endregion

    #region 省电模式

    public static void EnterSavePowerMode()
    {
        // Screen.brightness runs from 0 to 1, so this is one fifth of full brightness.
        float fValue = 0.2f;
        QualityModule.SetScreenBrightness(fValue);
    }

    public static void LeaveSavePowerMode()
    {
        QualityModule.SetScreenBrightness(-1);
    }

    public static void SetScreenBrightness(float fValue)
    {
        // A value below 0 restores the brightness saved before power saving.
        Screen.brightness = fValue < 0 ? brightness : fValue;
    }

    public static void SaveScreenBrightness()
    {
        brightness = Screen.brightness;
    }

    #endregion

    #region 设备机型相关
    private static void CollectDeviceSystemInfo()
    {
        // A positive TotalMemMB set beforehand is kept. Otherwise GetMemorySize is queried; it
        // gives 0 outside Android or on failure, so the query is repeated on a later call.
        if (TotalMemMB <= 0)
            TotalMemMB = QualityModule.GetMemorySize();
        MacAddress = GetMacAddress();
    }

    /// <summary>
    /// 返回设备当前剩余电量，范围为0~1.如果无法获取返回小于0的值。
    /// </summary>
    public static float GetRemainBattery()
    {
        // Only Android queries the native side. Every other platform ends at -0.1, and so do a
        // null reply, a reply that is not a JSON object, a missing level key and any exception.
        if (Application.platform == RuntimePlatform.Android)
        {
            try
            {
                string info = NativeAPI.GetBatteryInfo();
                if (info != null)
                {
                    var obj = MUJson.Deserialize(info) as Dictionary<string, object>;
                    if (obj != null)
                    {
                        // The JSON "level" value is returned as is; MUJson gives numbers as long.
                        return Convert.ToInt32(obj["level"]);
                    }
                }
            }
            catch (Exception e)
            {
                PrintHelp.LogFormat(PrintHelp.LogType.Error, e.Message);
            }
        }
        return -0.1f;
    }

    //返回设备的唯一id
    private static string GetMacAddress()
    {
        // Always returns NONE, so Init's NOTFOUND fallback copies NONE into UniqueIdentifier.
        return "NONE";
    }

    //返回总内存
    private static int GetMemorySize()
    {
        // Failures are handled as in GetRemainBattery, but this method returns 0. totalMem must be
        // a JSON string, because the cast to string throws for a number and is caught. The string
        // is parsed with the invariant culture and truncated, so "3712.5" gives 3712.
        if (Application.platform == RuntimePlatform.Android)
        {
            try
            {
                string info = NativeAPI.GetMemoryInfo();
                if (info != null)
                {
                    var obj = MUJson.Deserialize(info) as Dictionary<string, object>;
                    if (obj != null)
                    {
                        return (Int32)Convert.ToDouble((string)obj["totalMem"], CultureInfo.InvariantCulture);
                    }
                }
            }
            catch (Exception e)
            {
                PrintHelp.LogFormat(PrintHelp.LogType.Error, e.Message);
            }
        }
        return 0;
    }

    #endregion

    #region 各类特效统一的配套设置方法
    //施法特效控制
    public static bool bShowCastEffect
    {
        //根据情况返回是否显示施法特效
        get { return m_bShowCastEffect; }
        // Each setter only stores the value; nothing here reacts to it, so readers pick up a
        // change the next time they read the getter.
        set
        {
            QualityModule.m_bShowCastEffect = value;
        }
    }

    //子弹特效控制
    public static bool bShowMissileEffect
    {
        //根据情况返回是否显示子弹特效
        get { return m_bShowMissileEffect; }
        set
        {
            QualityModule.m_bShowMissileEffect = value;

        }
    }

    //碰撞特效控制
    public static bool bShowCollisionEffect
    {
        //根据情况返回是否显示碰撞特效
        get { return m_bShowCollisionEffect; }
        set
        {
            QualityModule.m_bShowCollisionEffect = value;

        }
    }
    #endregion

    #region 调整参数
    //子弹碰撞范围显示 nShow=1 为显示，0为不显示
    public static void SetShowMissileCollideRang(int nShow)
    {
        if (nShow == 1)
        {
            QualityModule.IsShowMissileCollideRang = 1;
        }
        else
        {
            QualityModule.IsShowMissileCollideRang = 0;
        }
    }

    //直接调整当前最小运行时池总数
    public static void SetGameObjectPoolCount(int minResCount, int maxResCount)
    {
        // Both limits go on the single cache owned by ResourceManager; they are written as given,
        // without reordering or clamping.
        ResourceMgr.Instance.Cache.MIN_CACHE_COUNT = minResCount;
        ResourceMgr.Instance.Cache.MAX_CACHE_COUNT = maxResCount;
    }

    //调整子弹类ObjectOol缓存上限
    public static void SetMissileObjectPoolCount(int minResCount, int maxResCount)
    {
        ResourceMgr.Instance.Cache.MIN_CACHE_COUNT = minResCount;
        ResourceMgr.Instance.Cache.MAX_CACHE_COUNT = maxResCount;
    }

    //直接调整异步加载切片大小
    public static void SetOnceLoadResourceCount(int OnceLoadResourceCount)
    {
        // The async queue is sliced by time: the setting is the milliseconds of one pass.
        ResourceTaskAsyncManager._OnceTaskFinishTime = OnceLoadResourceCount / 1000f;
    }


    public static void AdjustMemoryObjectPool()
    {
        // Reads _Setting, so LoadQualitySetting must have run first.
        SetSpriteCache(_Setting.SpriteCacheCount);
    }

    /// <summary>
    /// Written by SetSpriteCache, which receives the tier's SpriteCacheCount each time a tier is
    /// applied.
    /// </summary>
    public static int _SpriteCacheCount = 0;

    //设置图片缓存数量上限
    public static void SetSpriteCache(int nCount)
    {
        QualityModule._SpriteCacheCount = nCount;
    }

    //设置同时显示的人数
    public static void SetShowPlayerCount(int nCount, bool bSave)
    {
        // Out-of-range input is reset to 0, not clamped to the nearest limit: 45 and -1 both
        // become 0, while 40 is kept.
        if (nCount < 0 || nCount > 40)
            nCount = 0;

        QualityModule._MaxShowPlayerCount = nCount;

        // With bSave false the count lasts only for this session; true also stores it under
        // Login_ShowPlayerCount.
        if (bSave == true)
        {
            PlayerPrefsEx.SetInt("Login_ShowPlayerCount", nCount);
        }
    }

    //获得同时显示的人数
    public static int GetShowPlayerCount()
    {
        return QualityModule._MaxShowPlayerCount;
    }

    //子弹优化匹配开关
    public static void SetMissileOptimization(bool bOptimization)
    {
        QualityModule._MissileOptimization = bOptimization;
    }

    //获取子弹优化匹配开关
    public static bool GetMissileOptimization()
    {
        return QualityModule._MissileOptimization;
    }

    //设置是否显示玩家阵营和等级
    public static void SetShowPlayerFactionAndLevel(bool bShow)
    {
        QualityModule._ShowPlayerFactionAndLevel = bShow;
    }

    //是否显示玩家阵营和等级
    public static bool GetShowPlayerFactionAndLevel()
    {
        return QualityModule._ShowPlayerFactionAndLevel;
    }

    //设置是否显示NPC等级和Id
    public static void SetShowNpcLevelAndId(bool bShow)
    {
        QualityModule._ShowNpcLevelAndId = bShow;
    }

    //是否显示NPC等级和Id
    public static bool GetShowNpcLevelAndId()
    {
        return QualityModule._ShowNpcLevelAndId;
    }
    #endregion

    #region 读取参数设置
    private static void LoadQualitySetting()
    {
        // If the TextAsset is missing, the method returns early and leaves _AllSettings and
        // _Setting as they were, which is null at startup.
        TextAsset asset = ResourceMgr.Instance.Load(ResPrefabPath.QuaityModuleIni, typeof(TextAsset), true) as TextAsset;
        if (asset == null)
        {
            return;
        }

        INIParser ini = new INIParser();
        ini.OpenFromString(asset.text);
        asset = null;

        _AllSettings = new Dictionary<Quality, QualitySetting>();
        _Setting = new QualitySetting();
        // Tiers 0 to 3 are filled, and each key is its name plus the tier digit; for example, tier
        // 2's maximum pool size comes from MaxCacheCount2 in [ResourceMgr]. A non-numeric value
        // makes Convert.ToInt32 throw, and that exception aborts the load.
        for (Int32 i = 0; i <= 3; ++i)
        {
            _AllSettings[(Quality)i] = new QualitySetting();
            _AllSettings[(Quality)i].MaxGameObjectPoolCount = Convert.ToInt32(ini.ReadValue("ResourceMgr", "MaxCacheCount" + i, "0"));
            _AllSettings[(Quality)i].MinGameObjectPoolCount = Convert.ToInt32(ini.ReadValue("ResourceMgr", "MinCacheCount" + i, "0"));
            _AllSettings[(Quality)i].OnceLoadResourceCount = Convert.ToInt32(ini.ReadValue("ResourceMgr", "OnceLoadResourceCount" + i, "0"));

            _AllSettings[(Quality)i].MaxSyncPlayerCount = Convert.ToInt32(ini.ReadValue("Combat", "MaxSyncPlayerCount" + i, "0"));
            _AllSettings[(Quality)i].MaxShowPlayerCount = Convert.ToInt32(ini.ReadValue("Combat", "MaxShowPlayerCount" + i, "0"));
            _AllSettings[(Quality)i].MaxShowNPCCount = Convert.ToInt32(ini.ReadValue("Combat", "MaxShowNPCCount" + i, "0"));
            _AllSettings[(Quality)i].NpcShowRange = Convert.ToInt32(ini.ReadValue("Combat", "NpcShowRange" + i, "0"));

            _AllSettings[(Quality)i].SoundCacheCount = Convert.ToInt32(ini.ReadValue("Memory", "SoundCacheCount" + i, "0"));
            _AllSettings[(Quality)i].SpriteCacheCount = Convert.ToInt32(ini.ReadValue("Memory", "SpriteCacheCount" + i, "0"));

            _AllSettings[(Quality)i].RenderFPS = Convert.ToInt32(ini.ReadValue("RenderFPS", "RenderFPS" + i, "0"));
            _AllSettings[(Quality)i].MemoryObjectRecycleLine = Convert.ToInt32(ini.ReadValue("Memory", "MemoryRecycleLine" + i, "0")); //当前池中资源大于该时强制回收

            // From here on the defaults are non-zero, so a missing key gives, for example, 50 fly
            // texts, 15 cast effects or Unity level 4 rather than 0.
            _AllSettings[(Quality)i].FlyTextMaxCount = Convert.ToInt32(ini.ReadValue("FlyText", "MaxCount" + i, "50"));
            _AllSettings[(Quality)i].FlyTextCacheCount = Convert.ToInt32(ini.ReadValue("FlyText", "CacheCount" + i, "10"));

            _AllSettings[(Quality)i].CollisionEffectShowCount = Convert.ToInt32(ini.ReadValue("EffectShow", "CollisionEffectShowCount" + i, "10"));
            _AllSettings[(Quality)i].CastEffectShowCount = Convert.ToInt32(ini.ReadValue("EffectShow", "CastEffectShowCount" + i, "15"));
            _AllSettings[(Quality)i].CommonEffectShowCount = Convert.ToInt32(ini.ReadValue("EffectShow", "CommonEffectShowCount" + i, "10"));

            _AllSettings[(Quality)i].UnityQualityLevel = Convert.ToInt32(ini.ReadValue("Unity", "UnityQualityLevel" + i, "4"));

            _AllSettings[(Quality)i].MissileBatch = Convert.ToInt32(ini.ReadValue("Combat", "MissileBatch" + i, "2"));
            _AllSettings[(Quality)i].AutoDestroyUI = Convert.ToInt32(ini.ReadValue("AutoDestroyUI", "AutoDestroyUI" + i, "0"));
            _AllSettings[(Quality)i].AutoDestroyUIDelaySec = Convert.ToInt32(ini.ReadValue("AutoDestroyUI", "AutoDestroyUIDelaySec" + i, "20"));
            _AllSettings[(Quality)i].DestroySpriteOnDisable = Convert.ToInt32(ini.ReadValue("DestroySpriteOnDisable", "DestroySpriteOnDisable" + i, "0"));
        }
        // _CurrentQuality is read through its getter, which returns the stored field without
        // calling SetQuality; Init keeps it in 0..3.
        _Setting = _AllSettings[_CurrentQuality];
    }
    #endregion

    #region 读取安全区域调整
    private static void LoadSafeAreaSetting()
    {
        // If the safe-area INI is missing, the method returns and the full-screen anchors
        // (0,0)-(1,1) stay stored.
        TextAsset textAsset = ResourceMgr.Instance.Load(ResPrefabPath.QuaitySafeAreaIni, typeof(TextAsset), true) as TextAsset;
        if (textAsset == null)
            return;

        INIParser iniParser = new INIParser();
        iniParser.OpenFromString(textAsset.text);
        textAsset = null;

        // [Model] device picks the lookup scheme. With 0, the model name is searched with
        // fallbacks, and portrait then landscape anchors are stored. With 1, a single set is read
        // from a section named after the model (iOS) or the screen size (Android), and the game
        // may switch to landscape. Any other value stores nothing.
        Int32 device = Convert.ToInt32(iniParser.ReadValue("Model", "device", "0")); //0
        Debug.LogFormat("device:{0}", SystemInfo.deviceModel);

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // The iOS search order is iPhone@seri_<model>, then iPhone@main_<model>, then
            // iPhone@main_<prefix>,*, then the plain [iPhone] section; a section counts only if it
            // has the ios_ipn key.
            if (device == 0)
            {
                //SafeArdddea搜索配置文件，搜到则取
                string section = "iPhone@seri_" + SystemInfo.deviceModel;
                // The defaults span the full screen, so an anchor key missing from a matched
                // section keeps its 0 or 1.
                float anchorMinX = 0;
                float anchorMinY = 0;
                float anchorMaxX = 1;
                float anchorMaxY = 1;
                float anchorMinX_L = 0;
                float anchorMinY_L = 0;
                float anchorMaxX_L = 1;
                float anchorMaxY_L = 1;
                if (iniParser.SectionKeyExists(section, "ios_ipn"))
                {
                    anchorMinX = float.Parse(iniParser.ReadValue(section, "ios_ipn_anchorMinX", "0"), CultureInfo.InvariantCulture);
                    anchorMinY = float.Parse(iniParser.ReadValue(section, "ios_ipn_anchorMinY", "0"), CultureInfo.InvariantCulture);
                    anchorMaxX = float.Parse(iniParser.ReadValue(section, "ios_ipn_anchorMaxX", "1"), CultureInfo.InvariantCulture);
                    anchorMaxY = float.Parse(iniParser.ReadValue(section, "ios_ipn_anchorMaxY", "1"), CultureInfo.InvariantCulture);
                    anchorMinX_L = float.Parse(iniParser.ReadValue(section, "ios_ipn_anchorMinX_L", "0"), CultureInfo.InvariantCulture);
                    anchorMinY_L = float.Parse(iniParser.ReadValue(section, "ios_ipn_anchorMinY_L", "0"), CultureInfo.InvariantCulture);
                    anchorMaxX_L = float.Parse(iniParser.ReadValue(section, "ios_ipn_anchorMaxX_L", "1"), CultureInfo.InvariantCulture);
                    anchorMaxY_L = float.Parse(iniParser.ReadValue(section, "ios_ipn_anchorMaxY_L", "1"), CultureInfo.InvariantCulture);
                }
                else
                {
                    //e.g iPhone10,3
                    section = "iPhone@main_" + SystemInfo.deviceModel;
                    if (iniParser.SectionKeyExists(section, "ios_ipn"))
                    {
                        anchorMinX = float.Parse(iniParser.ReadValue(section, "ios_ipn_anchorMinX", "0"), CultureInfo.InvariantCulture);
                        anchorMinY = float.Parse(iniParser.ReadValue(section, "ios_ipn_anchorMinY", "0"), CultureInfo.InvariantCulture);
                        anchorMaxX = float.Parse(iniParser.ReadValue(section, "ios_ipn_anchorMaxX", "1"), CultureInfo.InvariantCulture);
                        anchorMaxY = float.Parse(iniParser.ReadValue(section, "ios_ipn_anchorMaxY", "1"), CultureInfo.InvariantCulture);
                        anchorMinX_L = float.Parse(iniParser.ReadValue(section, "ios_ipn_anchorMinX_L", "0"), CultureInfo.InvariantCulture);
                        anchorMinY_L = float.Parse(iniParser.ReadValue(section, "ios_ipn_anchorMinY_L", "0"), CultureInfo.InvariantCulture);
                        anchorMaxX_L = float.Parse(iniParser.ReadValue(section, "ios_ipn_anchorMaxX_L", "1"), CultureInfo.InvariantCulture);
                        anchorMaxY_L = float.Parse(iniParser.ReadValue(section, "ios_ipn_anchorMaxY_L", "1"), CultureInfo.InvariantCulture);
                    }
                    //e.g iPhone10
                    else
                    {
                        Debug.LogFormat("device:{0}", SystemInfo.deviceModel);
                        // For example, model iPhone12,1 becomes iPhone12,*, so the section
                        // iPhone@main_iPhone12,* covers every variant of that prefix; a model with
                        // no comma simply gets ,* appended.
                        int commaIndex = SystemInfo.deviceModel.IndexOf(",");
                        string deviceModel = (commaIndex >= 0 ? SystemInfo.deviceModel.Substring(0, commaIndex) : SystemInfo.deviceModel) + "," + "*"; //iPhone12,1统一处理为iPhone12,*
                        Debug.LogFormat("---device:{0}", deviceModel);
                        section = "iPhone@main_" + deviceModel;
                        if (iniParser.SectionKeyExists(section, "ios_ipn"))
                        {
                            anchorMinX = float.Parse(iniParser.ReadValue(section, "ios_ipn_anchorMinX", "0"), CultureInfo.InvariantCulture);
                            anchorMinY = float.Parse(iniParser.ReadValue(section, "ios_ipn_anchorMinY", "0"), CultureInfo.InvariantCulture);
                            anchorMaxX = float.Parse(iniParser.ReadValue(section, "ios_ipn_anchorMaxX", "1"), CultureInfo.InvariantCulture);
                            anchorMaxY = float.Parse(iniParser.ReadValue(section, "ios_ipn_anchorMaxY", "1"), CultureInfo.InvariantCulture);
                            anchorMinX_L = float.Parse(iniParser.ReadValue(section, "ios_ipn_anchorMinX_L", "0"), CultureInfo.InvariantCulture);
                            anchorMinY_L = float.Parse(iniParser.ReadValue(section, "ios_ipn_anchorMinY_L", "0"), CultureInfo.InvariantCulture);
                            anchorMaxX_L = float.Parse(iniParser.ReadValue(section, "ios_ipn_anchorMaxX_L", "1"), CultureInfo.InvariantCulture);
                            anchorMaxY_L = float.Parse(iniParser.ReadValue(section, "ios_ipn_anchorMaxY_L", "1"), CultureInfo.InvariantCulture);
                        }
                        //没有 默认标准ip8
                        else
                        {
                            // This last fallback needs no presence check, because missing keys in
                            // [iPhone] give the full-screen defaults.
                            anchorMinX = float.Parse(iniParser.ReadValue("iPhone", "ios_ipn_anchorMinX", "0"), CultureInfo.InvariantCulture);
                            anchorMinY = float.Parse(iniParser.ReadValue("iPhone", "ios_ipn_anchorMinY", "0"), CultureInfo.InvariantCulture);
                            anchorMaxX = float.Parse(iniParser.ReadValue("iPhone", "ios_ipn_anchorMaxX", "1"), CultureInfo.InvariantCulture);
                            anchorMaxY = float.Parse(iniParser.ReadValue("iPhone", "ios_ipn_anchorMaxY", "1"), CultureInfo.InvariantCulture);
                            anchorMinX_L = float.Parse(iniParser.ReadValue("iPhone", "ios_ipn_anchorMinX_L", "0"), CultureInfo.InvariantCulture);
                            anchorMinY_L = float.Parse(iniParser.ReadValue("iPhone", "ios_ipn_anchorMinY_L", "0"), CultureInfo.InvariantCulture);
                            anchorMaxX_L = float.Parse(iniParser.ReadValue("iPhone", "ios_ipn_anchorMaxX_L", "1"), CultureInfo.InvariantCulture);
                            anchorMaxY_L = float.Parse(iniParser.ReadValue("iPhone", "ios_ipn_anchorMaxY_L", "1"), CultureInfo.InvariantCulture);
                        }
                    }
                }

                //最终调整
                QualityModule.UpdateSafeArea(anchorMinX, anchorMinY, anchorMaxX, anchorMaxY);
                // Each UpdateSafeArea call both saves and notifies, so listeners see the portrait
                // set and then the landscape set, and the landscape values are the ones left
                // stored. The Android branch below does the same.
                QualityModule.UpdateSafeArea(anchorMinX_L, anchorMinY_L, anchorMaxX_L, anchorMaxY_L);
            }
            else if (device == 1)
            {
                //读取区域，形如(iPhone';7';1334x750)=(0,0,1,1)，是否转横屏
                string section = SystemInfo.deviceModel;

                // The ios_ipn key must be present in the model's section, but the anchors are then
                // read from the unprefixed keys.
                if (iniParser.SectionKeyExists(section, "ios_ipn"))
                {
                    float anchorMinX = float.Parse(iniParser.ReadValue(section, "anchorMinX", "0"), CultureInfo.InvariantCulture);
                    float anchorMinY = float.Parse(iniParser.ReadValue(section, "anchorMinY", "0"), CultureInfo.InvariantCulture);
                    float anchorMaxX = float.Parse(iniParser.ReadValue(section, "anchorMaxX", "1"), CultureInfo.InvariantCulture);
                    float anchorMaxY = float.Parse(iniParser.ReadValue(section, "anchorMaxY", "1"), CultureInfo.InvariantCulture);

                    QualityModule.UpdateSafeArea(anchorMinX, anchorMinY, anchorMaxX, anchorMaxY);

                    // LandScape=1 sets GameConfig.Landscape. Unless the page URL contains the
                    // fixed path, it also sets the UM5 pref and forces LandscapeLeft, which Update
                    // later reports as an orientation change.
                    int landScape = Convert.ToInt32(iniParser.ReadValue(section, "LandScape", "0"));
                    GameConfig.Instance.Landscape = landScape == 1;
                    if (GameConfig.Instance.Landscape && !Application.absoluteURL.Contains("portal.example/app"))
                    {
                        PlayerPrefs.SetString("UM5", "Yes"); //PC端测试
                        Screen.orientation = ScreenOrientation.LandscapeLeft;
                    }
                }
            }
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            if (device == 0)
            {
                // Records whether a model or screen-size section matched; Android_Decor is used
                // only when neither did.
                bool iniChecked = false;

                //读软性配置iPhone@seri
                string section = "Android@seri_" + NativeAPI.GetDeviceModel();
                if (iniParser.SectionKeyExists(section, "and_ipn_anchorMinX"))
                {
                    float anchorMinX = float.Parse(iniParser.ReadValue(section, "and_ipn_anchorMinX", "0"), CultureInfo.InvariantCulture);
                    float anchorMinY = float.Parse(iniParser.ReadValue(section, "and_ipn_anchorMinY", "0"), CultureInfo.InvariantCulture);
                    float anchorMaxX = float.Parse(iniParser.ReadValue(section, "and_ipn_anchorMaxX", "1"), CultureInfo.InvariantCulture);
                    float anchorMaxY = float.Parse(iniParser.ReadValue(section, "and_ipn_anchorMaxY", "1"), CultureInfo.InvariantCulture);
                    float anchorMinX_L = float.Parse(iniParser.ReadValue(section, "and_ipn_anchorMinX_L", "0"), CultureInfo.InvariantCulture);
                    float anchorMinY_L = float.Parse(iniParser.ReadValue(section, "and_ipn_anchorMinY_L", "0"), CultureInfo.InvariantCulture);
                    float anchorMaxX_L = float.Parse(iniParser.ReadValue(section, "and_ipn_anchorMaxX_L", "1"), CultureInfo.InvariantCulture);
                    float anchorMaxY_L = float.Parse(iniParser.ReadValue(section, "and_ipn_anchorMaxY_L", "1"), CultureInfo.InvariantCulture);

                    QualityModule.UpdateSafeArea(anchorMinX, anchorMinY, anchorMaxX, anchorMaxY);
                    QualityModule.UpdateSafeArea(anchorMinX_L, anchorMinY_L, anchorMaxX_L, anchorMaxY_L);

                    iniChecked = true;
                }

                //读硬性配置，判断是否开启刘海
                if (true || Screen.resolutions.Length > 0)
                {
                    // The screen-size section is tried as <size>_<model> first, and as <size>
                    // alone when that section lacks and_ipn_anchorMinX.
                    section = NativeAPI.GetScreenSize() + "_" + NativeAPI.GetDeviceModel();
                    if (!iniParser.SectionKeyExists(section, "and_ipn_anchorMinX"))
                    {
                        section = NativeAPI.GetScreenSize();
                    }

                    if (iniParser.SectionKeyExists(section, "and_ipn_anchorMinX"))
                    {
                        float anchorMinX = float.Parse(iniParser.ReadValue(section, "and_ipn_anchorMinX", "0"), CultureInfo.InvariantCulture);
                        float anchorMinY = float.Parse(iniParser.ReadValue(section, "and_ipn_anchorMinY", "0"), CultureInfo.InvariantCulture);
                        float anchorMaxX = float.Parse(iniParser.ReadValue(section, "and_ipn_anchorMaxX", "1"), CultureInfo.InvariantCulture);
                        float anchorMaxY = float.Parse(iniParser.ReadValue(section, "and_ipn_anchorMaxY", "1"), CultureInfo.InvariantCulture);
                        float anchorMinX_L = float.Parse(iniParser.ReadValue(section, "and_ipn_anchorMinX_L", "0"), CultureInfo.InvariantCulture);
                        float anchorMinY_L = float.Parse(iniParser.ReadValue(section, "and_ipn_anchorMinY_L", "0"), CultureInfo.InvariantCulture);
                        float anchorMaxX_L = float.Parse(iniParser.ReadValue(section, "and_ipn_anchorMaxX_L", "1"), CultureInfo.InvariantCulture);
                        float anchorMaxY_L = float.Parse(iniParser.ReadValue(section, "and_ipn_anchorMaxY_L", "1"), CultureInfo.InvariantCulture);

                        QualityModule.UpdateSafeArea(anchorMinX, anchorMinY, anchorMaxX, anchorMaxY);
                        QualityModule.UpdateSafeArea(anchorMinX_L, anchorMinY_L, anchorMaxX_L, anchorMaxY_L);

                        iniChecked = true;
                    }
                }

                //软性未找到则以InnerGlow为水印
                if (!iniChecked)
                {
                    // Android_Decor is read without a presence check, so its missing keys give
                    // full-screen anchors.
                    section = "Android_Decor";
                    float anchorMinX = float.Parse(iniParser.ReadValue(section, "and_ipn_anchorMinX", "0"), CultureInfo.InvariantCulture);
                    float anchorMinY = float.Parse(iniParser.ReadValue(section, "and_ipn_anchorMinY", "0"), CultureInfo.InvariantCulture);
                    float anchorMaxX = float.Parse(iniParser.ReadValue(section, "and_ipn_anchorMaxX", "1"), CultureInfo.InvariantCulture);
                    float anchorMaxY = float.Parse(iniParser.ReadValue(section, "and_ipn_anchorMaxY", "1"), CultureInfo.InvariantCulture);
                    float anchorMinX_L = float.Parse(iniParser.ReadValue(section, "and_ipn_anchorMinX_L", "0"), CultureInfo.InvariantCulture);
                    float anchorMinY_L = float.Parse(iniParser.ReadValue(section, "and_ipn_anchorMinY_L", "0"), CultureInfo.InvariantCulture);
                    float anchorMaxX_L = float.Parse(iniParser.ReadValue(section, "and_ipn_anchorMaxX_L", "1"), CultureInfo.InvariantCulture);
                    float anchorMaxY_L = float.Parse(iniParser.ReadValue(section, "and_ipn_anchorMaxY_L", "1"), CultureInfo.InvariantCulture);

                    QualityModule.UpdateSafeArea(anchorMinX, anchorMinY, anchorMaxX, anchorMaxY);
                    QualityModule.UpdateSafeArea(anchorMinX_L, anchorMinY_L, anchorMaxX_L, anchorMaxY_L);
                }
            }
            else if (device == 1)
            {
                //读取区域，形如(iPhone';7';1334x750)=(0,0,1,1)，是否转横屏
                string section = NativeAPI.GetScreenSize();

                // As on iOS, presence is checked with the and_ipn key, and the unprefixed anchor
                // keys are read; the section here is the screen size.
                if (iniParser.SectionKeyExists(section, "and_ipn"))
                {
                    float anchorMinX = float.Parse(iniParser.ReadValue(section, "anchorMinX", "0"), CultureInfo.InvariantCulture);
                    float anchorMinY = float.Parse(iniParser.ReadValue(section, "anchorMinY", "0"), CultureInfo.InvariantCulture);
                    float anchorMaxX = float.Parse(iniParser.ReadValue(section, "anchorMaxX", "1"), CultureInfo.InvariantCulture);
                    float anchorMaxY = float.Parse(iniParser.ReadValue(section, "anchorMaxY", "1"), CultureInfo.InvariantCulture);

                    QualityModule.UpdateSafeArea(anchorMinX, anchorMinY, anchorMaxX, anchorMaxY);

                    int landScape = Convert.ToInt32(iniParser.ReadValue(section, "LandScape", "0"));
                    GameConfig.Instance.Landscape = landScape == 1;
                    if (GameConfig.Instance.Landscape && !Application.absoluteURL.Contains("portal.example/app"))
                    {
                        PlayerPrefs.SetString("UM5", "Yes"); //PC端测试
                        Screen.orientation = ScreenOrientation.LandscapeLeft;
                    }
                }
            }
        }
    }

    //刷新正前屏幕Safe Area
    public static void UpdateSafeArea(float anchorMinX, float anchorMinY, float anchorMaxX, float anchorMaxY)
    {
        // The anchors are saved before listeners are invoked, so listeners read the new values.
        // They are stored as given, even when a minimum exceeds its maximum.
        QualityModule.SaveSafeArea(anchorMinX, anchorMinY, anchorMaxX, anchorMaxY);
        onDeviceOrientationChange.Invoke();
    }

    //恢复初始屏幕设置,适用于系统正常的机型
    public static void ResetSafeArea()
    {
        // In normalized anchor space, (0,0)-(1,1) is the whole screen.
        QualityModule.UpdateSafeArea(0, 0, 1, 1);
    }

    /// <summary>
    /// The normalized anchors of the usable area, which onDeviceOrientationChange listeners read.
    /// They start at full screen and afterwards hold whatever SaveSafeArea last stored.
    /// </summary>
    public static Vector2 _SafeAreaAnchorMin = Vector2.zero;
    public static Vector2 _SafeAreaAnchorMax = Vector2.one;

    //保存屏幕安全区域参数
    public static void SaveSafeArea(float anchorMinX, float anchorMinY, float anchorMaxX, float anchorMaxY)
    {
        _SafeAreaAnchorMin = new Vector2(anchorMinX, anchorMinY);
        _SafeAreaAnchorMax = new Vector2(anchorMaxX, anchorMaxY);
    }
    #endregion

    #region 检测使用特殊显示支持设置
    // 返回手机是横屏还是竖屏
    public static int GetOrientationOfDevice()
    {
        // Judged from the current pixel size rather than the orientation setting, so a square
        // screen counts as portrait (0).
        int curOrientation = Screen.width > Screen.height ? 1 : 0;// 0是竖屏，1是横屏
        return curOrientation;
    }

    //返回手机类型
    public static string GetDeviceModel()
    {
        string model = SystemInfo.deviceModel;
        // Uses the orientation last recorded by Update or UpdateSafeAreaAnchor, not the live one.
        // Anything other than Unknown or Portrait appends _LB; for example, iPhone10,3 in
        // LandscapeLeft gives iPhone10,3_LB.
        int orientation = curScreenOrient == ScreenOrientation.Unknown || curScreenOrient == ScreenOrientation.Portrait ? 0 : 1;
        if (orientation == 1)
            model += "_LB";
        return model;
    }

    /// <summary>
    /// 判断是否使UI自动销毁
    /// </summary>
    /// <returns></returns>
    public static bool CheckUseAutoDestroyUI()
    {
        int value = QualityModule._Setting.AutoDestroyUI;
        if (value == 1)
            return true;
        else
            return false;
    }

    /// <summary>
    /// UI自动销毁 延迟时间
    /// </summary>
    /// <returns></returns>
    public static int GetUseAutoDestroyUIDelay()
    {
        // A negative delay configured for the tier falls back to 20 seconds, while 0 is returned
        // as 0.
        int second = QualityModule._Setting.AutoDestroyUIDelaySec;
        if (second >= 0)
            return second;
        else
            return 20;
    }

    /// <summary>
    /// 判断隐藏时是否销毁sprite
    /// </summary>
    public static bool CheckDestroySpriteOnDisable()
    {
        int value = QualityModule._Setting.DestroySpriteOnDisable;
        if (value == 1)
            return true;
        else
            return false;
    }
    #endregion
}
