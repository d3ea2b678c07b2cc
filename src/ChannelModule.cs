/*
 * Connects Lua scripts to a channel SDK adapter, the belsanix reporter and DataReporter, and keeps
 * the shared login and role state in static fields. Init must run first: it loads the channel
 * configuration, picks the adapter, installs the callback object and, for sandbox or
 * already-inited SDKs, reports init at once. Lua then calls Login, SetRoleInfo, Pay and the event
 * methods. SDK results come back through the static On… methods, which update the state, report
 * the outcome and forward it to the Lua table named by LuaCallbackTable. Login needs a true init
 * result and Pay needs a completed login, so that order must hold.
 */
using UnityEngine;
using System.Collections.Generic;
using ZALRARIX;
using XLua;
using System.Collections;
using GPMSDK;
/// <summary>
/// XLua's attribute lets Lua scripts call these public static members, which is how the game drives
/// login, pay and event reports.
/// </summary>
[LuaCallCSharp(GenFlag.No)]
public class ChannelModule : MonoBehaviour
{
    /// <summary>
    /// Set by Init from ChannelConfigManager; it chooses the adapter and is passed along with init
    /// and login-failure reports.
    /// </summary>
    public static string _ChannelID;

    /// <summary>
    /// Reset to false by Init; set by the SDK's init result. Login waits for it.
    /// </summary>
    private static bool _IsChannelInited;

    /// <summary>
    /// The auth string of the last login callback; null while logged out.
    /// </summary>
    public static string _AuthInfo;

    /// <summary>
    /// Becomes true only in OnLoginSuccess. Init and Logout clear it at once, and OnLogoutFinish
    /// clears it only on a SUCCESS code. Pay refuses to start while it is false.
    /// </summary>
    public static bool _IsChannelLogin;

    /// <summary>
    /// Written by both SetRoleInfo and OnLoginSuccess, so whichever ran last decides the value;
    /// exchangeGiftCode copies it into each request.
    /// </summary>
    public static string _UID;

    /// <summary>
    /// Null until the first SetRoleInfo, which replaces it with a new object each time, so a caller
    /// holding an older instance does not see later values.
    /// </summary>
    public static RoleInfo _RoleInfo;

    /// <summary>
    /// The adapter of the configured channel; null for a channel that has none.
    /// </summary>
    private static IChannelAdapter s_Adapter;

    /// <summary>
    /// The order from the latest Pay call, stored before the login check, so a refused payment is
    /// still reported with the attempted order; null until Pay first runs.
    /// </summary>
    private static PayInfo s_PayInfo;

    /// <summary>
    /// Lua hears the channel's results through this global table's functions, named as the
    /// callbacks here.
    /// </summary>
    public const string LuaCallbackTable = "ChannelCallback";

    /// <summary>
    /// Does nothing while the Lua environment is absent, so a result that arrives before Lua starts
    /// is dropped, not queued.
    /// </summary>
    private static void __CallLua(string name, params object[] args)
    {
        if (LuaModule.luaEnv != null)
        {
            LuaModule.CallLuaFun(LuaModule.GetNS(LuaCallbackTable), name, args);
        }
    }

    // Use this for initialization
    public static IEnumerator Init()
    {
        /* 玩家验证状态 */
        _IsChannelLogin = false;
        /* 是否初始化 */
        _IsChannelInited = false;
        // The analytics start with the program's first Init; a later Init leaves them as they are.
        belsanix.BelsaNix.InitBelsaNix(belsanix.BelsaNixConfig.Load());
        // Marks the start of init for belsanix before the configuration is loaded, so the matching
        // success or failure event comes from OnChannelInitResult.
        belsanix.BelsaNix.Instance.onInitStart();
        // The configuration must be loaded before the channel id is read on the next line.
        ChannelConfigManager.Instance.Init();
        _ChannelID = ChannelConfigManager.Instance.GetChannelId();
        // A later Init finds the existing wrapper and creates no second object, but the
        // SetCallback below still installs a fresh handler each time.
        if (CallbackWrapper.Instance == null)
        {
            // The SDK's callbacks arrive on this object, and go on to Lua from the main thread.
            GameObject go = new GameObject("XGSDKCallback");
            // Keeps the callback object alive across scene loads, because SDK answers can arrive
            // after the scene that started Init is gone.
            DontDestroyOnLoad(go);
            go.AddComponent<MainThread>();
            go.AddComponent<CallbackWrapper>();
        }
        CallbackWrapper.SetCallback(new XGSDKCallbackImpl());
        LanguageManager.Instance.Init();
        DataReporter.Instance.ReportAppLaunch();
        // With no adapter, _IsChannelInited stays false, so every Login fails at once with
        // LOGIN_FAILED_CHANNEL_INIT.
        s_Adapter = ChannelAdapterManager.Instance.GetChannelAdapter(_ChannelID);
        if (s_Adapter == null)
        {
            Debug.LogError("ChannelModule: no adapter for channel " + _ChannelID);
        }
        else
        {
            s_Adapter.Init();
            // The sandbox channel has no SDK to init; an SDK already inited does not answer again.
            if (ChannelConfigManager.Instance.IsSanBoxChannel() || s_Adapter.IsInit)
            {
                OnChannelInitResult(true);
            }
        }
        // These managers are set up whether or not an adapter was found.
        Platform.Create();
        GameConfigManager.Instance.Init();
        QuestionnaireManager.Instance.Init();
        // The SDK answers through its callbacks, so a coroutine started from this has no steps.
        return null;
    }

    /// <summary>
    /// 初始化回调
    /// </summary>
    /// <param name="result"></param>
    public static void OnChannelInitResult(bool result)
    {
        // Reached either from Init directly or later from the SDK callback. A false result blocks
        // Login until a later true result arrives.
        _IsChannelInited = result;
        if (s_Adapter != null)
        {
            s_Adapter.IsInitSuccess = result;
        }
        if (result)
        {
            DataReporter.Instance.ReportInitSuccess();
            belsanix.BelsaNix.Instance.onInitSuccess(ErrorCode.SUCCESS, ErrorCode.MSG_SUCCESS, _ChannelID);
        }
        else
        {
            DataReporter.Instance.ReportInitFailed(ErrorCode.INIT_FAILED, ErrorCode.MSG_INIT_FAILED);
            belsanix.BelsaNix.Instance.onInitFail(ErrorCode.INIT_FAILED, ErrorCode.MSG_INIT_FAILED, _ChannelID);
        }
        // Lua receives the same bool that was stored, after both reports have been sent.
        __CallLua("OnChannelInitResult", result);
    }

    /// <summary>
    /// 记录
    /// </summary>
    public static void RecordStartCDN()
    {
        // This method and the three below send fixed event ids in start/complete pairs, and Lua
        // decides when each one fires.
        belsanix.BelsaNix.Instance.OnEvent("StartCDN", "start CDN download");
    }

    public static void RecordCompleteCDN()
    {
        belsanix.BelsaNix.Instance.OnEvent("CompleteCDN", "CDN download complete");
    }

    public static void RecordStartDLC()
    {
        belsanix.BelsaNix.Instance.OnEvent("StartDLC", "start DLC download");
    }

    public static void RecordCompleteDLC()
    {
        belsanix.BelsaNix.Instance.OnEvent("CompleteDLC", "DLC download complete");
    }

    /// <summary>
    /// 登录
    /// </summary>
    public static void Login(string custom)
    {
        // Reported before the checks, so every attempt counts as a begin, including attempts that
        // fail straight away.
        DataReporter.Instance.ReportLoginBegin();
        // The failure goes through OnLoginFail synchronously, so Lua receives OnLoginFail before
        // Login returns.
        if (s_Adapter == null || !_IsChannelInited)
        {
            OnLoginFail(ErrorCode.LOGIN_FAILED_CHANNEL_INIT, ErrorCode.MSG_LOGIN_FAILED, _ChannelID);
            return;
        }
        DataReporter.Instance.ReportChannelLoginBegin();
        // The adapter receives the caller's string under the key "custom".
        s_Adapter.Login(new Dictionary<string, object> { { "custom", custom } });
    }

    public static void Logout(string custom)
    {
        // The flag is cleared before the SDK confirms the logout; _AuthInfo stays set until
        // OnLogoutFinish reports SUCCESS.
        _IsChannelLogin = false;
        if (s_Adapter != null)
        {
            s_Adapter.Logout(false);
        }
    }

    public static void OpenUserCenter(string customParams)
    {
        if (s_Adapter != null)
        {
            s_Adapter.OpenUserCenter();
        }
    }

    public static void SwitchAccount(string customParams)
    {
        if (s_Adapter != null)
        {
            s_Adapter.SwitchAccount();
        }
    }
    public static void ScanQRCode()
    {
        // Goes straight to KSCallbackImpl rather than the adapter, so it runs even when no adapter
        // was found.
        KSCallbackImpl.Instance.ScanQrCodeLogin();
    }
    /// <summary>
    /// SDK相关
    /// </summary>
    /// <summary>
    /// 公告打开
    /// </summary>
    /// <param name="custom"></param>
    public static void onOpenAnnouncement(string custom)
    {
        belsanix.BelsaNix.Instance.OnOpenAnnouncement();
    }

    /// <summary>
    /// 关闭公告
    /// </summary>
    /// <param name="custom"></param>
    public static void onCloseAnnouncement(string custom)
    {
        belsanix.BelsaNix.Instance.OnCloseAnnouncement();
    }

    public static void refreshQuestionnaireByQuestInfo()
    {
        // Passes the current role, which may be null before SetRoleInfo, together with a newly
        // constructed QuestInfo each time.
        QuestionnaireManager.Instance.RefreshQuestionnaire(_RoleInfo, new QuestInfo());
    }
    public static void openXgQuestionnaire()
    {
        QuestionnaireManager.Instance.OpenQuestionnaire();
    }
    /// <summary>
    /// 进入游戏
    /// </summary>
    public static void onEnterGame()
    {
        // The adapter is told only when both the adapter and a role exist; belsanix and the
        // questionnaire still hear of the role even without an adapter.
        if (s_Adapter != null && _RoleInfo != null)
        {
            s_Adapter.EnterGame(_RoleInfo);
        }
        if (_RoleInfo != null)
        {
            // belsanix gets a converted copy of the role, built by TransformsEntityUtils.
            belsanix.BelsaNix.Instance.OnRoleLogin(TransformsEntityUtils.Instance.TransRoleInfoToWhaleRoleInfo(_RoleInfo));
            QuestionnaireManager.Instance.OnEnterGame(_RoleInfo);
        }
    }

    public static void onRoleLevelup()
    {
        if (s_Adapter != null && _RoleInfo != null)
        {
            s_Adapter.RoleLevelUp(_RoleInfo);
        }
        if (_RoleInfo != null)
        {
            // The level comes from _RoleInfo, which changes only through SetRoleInfo, so Lua must
            // store the new level before calling this.
            belsanix.BelsaNix.Instance.OnRoleLevelUp(_RoleInfo.roleLevel);
        }
    }

    public static void exchangeGiftCode(string cdkey)
    {
        // Without SetRoleInfo the request carries only the uid (possibly null) and the key. Role,
        // server and zone ids are sent as decimal strings, e.g. serverId 12 becomes "12".
        GiftCodeInfo giftCodeInfo = new GiftCodeInfo();
        giftCodeInfo.Uid = _UID;
        giftCodeInfo.Cdkey = cdkey;
        if (_RoleInfo != null)
        {
            giftCodeInfo.RoleId = _RoleInfo.roleId.ToString();
            giftCodeInfo.ServerId = _RoleInfo.serverId.ToString();
            giftCodeInfo.ZoneId = _RoleInfo.zoneId.ToString();
        }
        // The server's answer goes the SDK's way: through CallbackWrapper to the callbacks.
        ExchangeGiftModel.Instance.ExchangeGift(giftCodeInfo, delegate (object reply)
        {
            // A reply counts as success only if it decodes and its "code" prints as "0". For
            // example, {"code":0} succeeds, while {"code":1} or undecodable text fails, and the
            // raw reply is passed on.
            Dictionary<string, object> answer = JsonParser.DecodeJsonString1(reply as string);
            if (answer != null && answer.ContainsKey("code") && answer["code"].ToString() == "0")
            {
                CallbackWrapper.Instance.OnExchangeGiftCodeSuccess(null);
            }
            else
            {
                CallbackWrapper.Instance.OnExchangeGiftCodeFail(reply as string);
            }
        }, delegate (object error)
        {
            // A transport error skips CallbackWrapper and reaches Lua directly as
            // onExchangeGiftCodeFinish with NET_ERROR.
            onExchangeGiftCodeFinish(ErrorCode.NET_ERROR, ErrorCode.MSG_NET_ERROR);
        });
    }

    /// <summary>
    /// 加载资源完成
    /// </summary>
    public static void onGameLoadResource()
    {
        belsanix.BelsaNix.Instance.OnGameLoadResource();
    }

    public static void onGameLoadConfig()
    {
        belsanix.BelsaNix.Instance.OnGameLoadConfig();
    }

    /// <summary>
    /// 领取新手任务
    /// </summary>
    public static void onNewUserMission()
    {
        belsanix.BelsaNix.Instance.OnNewUserMission();
    }

    /// <summary>
    /// Shared by the three mission reports, so each carries the same four fields.
    /// </summary>
    private static belsanix.MissionInfo __MissionInfo(string missionId, string missionName, int doMissionTimes, int roleCurrentPower)
    {
        belsanix.MissionInfo missionInfo = new belsanix.MissionInfo();
        missionInfo.MissionId = missionId;
        missionInfo.MissionName = missionName;
        missionInfo.DoMissionTimes = doMissionTimes;
        missionInfo.RoleCurrentPower = roleCurrentPower;
        return missionInfo;
    }

    /// <summary>
    /// 任务相关
    /// </summary>
    public static void onMissionBegin(string missionId, string missionName, int doMissionTimes, int roleCurrentPower, string customParams)
    {
        // Begin, success and fail each report a freshly built MissionInfo; nothing ties a begin to
        // its later result except the ids Lua passes.
        belsanix.BelsaNix.Instance.OnMissionBegin(__MissionInfo(missionId, missionName, doMissionTimes, roleCurrentPower));
    }

    public static void onMissionSuccess(string missionId, string missionName, int doMissionTimes, int roleCurrentPower, string customParams)
    {
        belsanix.BelsaNix.Instance.OnMissionSuccess(__MissionInfo(missionId, missionName, doMissionTimes, roleCurrentPower));
    }

    public static void onMissionFail(string missionId, string missionName, int doMissionTimes, int roleCurrentPower, string customParams)
    {
        belsanix.BelsaNix.Instance.OnMissionFail(__MissionInfo(missionId, missionName, doMissionTimes, roleCurrentPower));
    }

    /// <summary>
    /// 兑换相关
    /// </summary>
    public static void onVirtualCurrencyPurchase(int amount, string gameTradeNo, string customParams, string currencyName, int currencyTotal)
    {
        // The trade number is passed next to the info object rather than stored inside it.
        belsanix.VirtualCurrencyInfo virtualCurrencyInfo = new belsanix.VirtualCurrencyInfo();
        virtualCurrencyInfo.Amount = amount;
        virtualCurrencyInfo.CurrencyName = currencyName;
        virtualCurrencyInfo.VirtualCurrencyTotal = currencyTotal;
        belsanix.BelsaNix.Instance.OnVirtualCurrencyGainForPurchased(virtualCurrencyInfo, gameTradeNo);
    }

    public static void onVirtualCurrencyReward(string reason, int amount, string gameTradeNo, string customParams, string currencyName, int currencyTotal, string gainChannelType)
    {
        belsanix.VirtualCurrencyGainInfo virtualCurrencyGainInfo = new belsanix.VirtualCurrencyGainInfo();
        virtualCurrencyGainInfo.Amount = amount;
        virtualCurrencyGainInfo.CurrencyName = currencyName;
        virtualCurrencyGainInfo.Reason = reason;
        virtualCurrencyGainInfo.VirtualCurrencyTotal = currencyTotal;
        virtualCurrencyGainInfo.GainChannelType = gainChannelType;
        belsanix.BelsaNix.Instance.OnVirtualCurrencyGain(virtualCurrencyGainInfo);
    }

    public static void onVirtualCurrencyConsume(string itemName, int amount, string customParams, string currencyName, int currencyTotal, int itemNum, string itemType)
    {
        belsanix.VirtualCurrencyConsumeInfo virtualCurrencyConsumeInfo = new belsanix.VirtualCurrencyConsumeInfo();
        virtualCurrencyConsumeInfo.Amount = amount;
        virtualCurrencyConsumeInfo.CurrencyName = currencyName;
        // What the currency was spent on is the reason of the report.
        virtualCurrencyConsumeInfo.Reason = itemName;
        virtualCurrencyConsumeInfo.VirtualCurrencyTotal = currencyTotal;
        virtualCurrencyConsumeInfo.ItemName = itemName;
        virtualCurrencyConsumeInfo.ItmeNum = itemNum;
        virtualCurrencyConsumeInfo.ItemType = itemType;
        belsanix.BelsaNix.Instance.OnVirtualCurrencyConsume(virtualCurrencyConsumeInfo);
    }

    public static void onExchangeGiftCodeFinish(int code, string msg)
    {
        // The single Lua entry for gift-code results that arrive here, such as the network-error
        // path above.
        __CallLua("onExchangeGiftCodeFinish", code, msg);
    }

    public static void SetRoleInfo(string uid, int roleID, int nLevel, int nServerID, int nZoneID, string szRoleName, string szServerName,
        int nSex, int nVipLevel, string szTongName)
    {
        // Overwrites any uid taken from auth info at login, and replaces the role object
        // completely, fields not passed keeping their defaults.
        _UID = uid;
        _RoleInfo = new RoleInfo();
        _RoleInfo.roleId = roleID;
        _RoleInfo.roleLevel = nLevel;
        _RoleInfo.serverId = nServerID;
        _RoleInfo.zoneId = nZoneID;
        _RoleInfo.roleName = szRoleName;
        _RoleInfo.serverName = szServerName;
        _RoleInfo.roleSex = nSex;
        _RoleInfo.roleVipLevel = nVipLevel;
        _RoleInfo.guildName = szTongName;
    }

    /// <summary>
    /// 支付
    /// </summary>
    /// <param name="Uid"></param>
    /// <param name="ProductId"></param>
    /// <param name="ProductName"></param>
    /// <param name="ProductDesc"></param>
    /// <param name="ProductUnit"></param>
    /// <param name="ProductUnitPrice"></param>
    /// <param name="ProductQuantity"></param>
    /// <param name="TotalAmount"></param>
    /// <param name="PayAmount"></param>
    /// <param name="CurrencyName"></param>
    /// <param name="RoleId"></param>
    /// <param name="RoleName"></param>
    /// <param name="RoleLevel"></param>
    /// <param name="RoleVipLevel"></param>
    /// <param name="ServerId"></param>
    /// <param name="ZoneId"></param>
    /// <param name="PartyName"></param>
    /// <param name="VirtualCurrencyBalance"></param>
    /// <param name="CustomInfo"></param>
    /// <param name="GameTradeNo"></param>
    /// <param name="GameCallBackURL"></param>
    /// <param name="AdditionalParams"></param>
    public static void Pay(string Uid, string ProductId, string ProductName, string ProductDesc, string ProductUnit, int ProductUnitPrice, int ProductQuantity,
        int TotalAmount, int PayAmount, string CurrencyName, string RoleId, string RoleName, int RoleLevel,
        int RoleVipLevel, string ServerId, string ZoneId, string PartyName, string VirtualCurrencyBalance,
        string CustomInfo, string GameTradeNo, string GameCallBackURL, string AdditionalParams)
    {
        PayInfo payInfo = new PayInfo();
        payInfo.orderNo = GameTradeNo;
        // The order records PayAmount as its amount and the unit price as rmbRatio; TotalAmount
        // and ProductQuantity are not stored on it.
        payInfo.amount = PayAmount;
        payInfo.rmbRatio = ProductUnitPrice;
        payInfo.currencyName = CurrencyName;
        payInfo.productInfo.productId = ProductId;
        payInfo.productInfo.productName = ProductName;
        int roleId, serverId, zoneId;
        // TryParse leaves 0 when the text is null or not an integer, so RoleId "abc" becomes
        // roleId 0 rather than throwing.
        int.TryParse(RoleId, out roleId);
        int.TryParse(ServerId, out serverId);
        int.TryParse(ZoneId, out zoneId);
        payInfo.roleInfo.roleId = roleId;
        payInfo.roleInfo.roleName = RoleName;
        payInfo.roleInfo.roleLevel = RoleLevel;
        payInfo.roleInfo.roleVipLevel = RoleVipLevel;
        payInfo.roleInfo.serverId = serverId;
        payInfo.roleInfo.zoneId = zoneId;
        payInfo.roleInfo.guildName = PartyName;
        s_PayInfo = payInfo;
        DataReporter.Instance.ReportPayBegin();
        // Payment requires a completed login. A refusal is reported synchronously through
        // OnPayFail with PAY_FAILED_UID_INVALID, so Lua hears OnPayFail before Pay returns.
        if (s_Adapter == null || !_IsChannelLogin)
        {
            OnPayFail(ErrorCode.PAY_FAILED_UID_INVALID, ErrorCode.MSG_PAY_FAILED_UID_INVALID);
            return;
        }
        DataReporter.Instance.ReportChannelPayBegin();
        s_Adapter.Pay(payInfo);
    }

    /// <summary> 
    /// 回调
    /// </summary>
    public static void OnLoginSuccess(int code, string authInfo)
    {
        // Auth info, login flag and uid are all set before any reporting, so handlers reached from
        // the reports see the logged-in state.
        _AuthInfo = authInfo;
        _IsChannelLogin = true;
        _UID = ChannelUtils.Instance.GetUidByAuthInfo(authInfo);
        if (s_Adapter != null)
        {
            // Each of the three login outcomes passes false here, whether the login succeeded,
            // failed or was cancelled.
            s_Adapter.SetLoginStatus(false);
        }
        DataReporter.Instance.ReportLoginSuccess(authInfo);
        belsanix.BelsaNix.Instance.OnAccountLogin(_UID);
        QuestionnaireManager.Instance.OnLoginSuccess();
        // Lua receives the uid derived from the auth string, not one set earlier by SetRoleInfo.
        __CallLua("OnLoginSuccess", code, authInfo, _UID);
    }

    public static void OnLoginFail(int code, string msg, string channelCode)
    {
        if (s_Adapter != null)
        {
            s_Adapter.SetLoginStatus(false);
        }
        DataReporter.Instance.ReportLoginFailed(code, msg);
        belsanix.BelsaNix.Instance.onLoginFail(code, msg, channelCode);
        __CallLua("OnLoginFail", code, msg, channelCode);
    }

    public static void OnLoginCancel(int code, string msg)
    {
        if (s_Adapter != null)
        {
            s_Adapter.SetLoginStatus(false);
        }
        DataReporter.Instance.ReportLoginCanceled(msg);
        belsanix.BelsaNix.Instance.onLoginCancel(code, msg);
        __CallLua("OnLoginCancel", code, msg);
    }

    public static void OnLogoutFinish(int code, string msg)
    {
        // Only a SUCCESS code clears the login. A failed logout started by the SDK, not by Logout,
        // leaves _IsChannelLogin true and _AuthInfo unchanged.
        if (code == ErrorCode.SUCCESS)
        {
            _IsChannelLogin = false;
            _AuthInfo = null;
        }
        DataReporter.Instance.ReportLogoutFinish();
        __CallLua("OnLogoutFinish", code, msg);
    }

    public static void OnPaySuccess(int code, string msg)
    {
        // Each pay outcome wraps the code and message in a PayResult for DataReporter, paired with
        // the last stored order, which may be null if no Pay was made.
        PayResult payResult = new PayResult();
        payResult.Code = code;
        payResult.Msg = msg;
        DataReporter.Instance.ReportPaySuccess(s_PayInfo, payResult);
        // belsanix is told of the payment only when an order is stored, so a success that arrives
        // before any Pay call reaches only DataReporter and Lua.
        if (s_PayInfo != null)
        {
            belsanix.BelsaNix.Instance.OnPayFinish(TransformsEntityUtils.Instance.TransPayInfoToWhalePayInfo(s_PayInfo));
        }
        __CallLua("OnPaySuccess", code, msg);
    }

    public static void OnPayFail(int code, string msg)
    {
        PayResult payResult = new PayResult();
        payResult.Code = code;
        payResult.Msg = msg;
        DataReporter.Instance.ReportPayFailed(s_PayInfo, payResult);
        __CallLua("OnPayFail", code, msg);
    }

    public static void OnPayCancel(int code, string msg)
    {
        PayResult payResult = new PayResult();
        payResult.Code = code;
        payResult.Msg = msg;
        DataReporter.Instance.ReportPayCancelled(s_PayInfo, payResult);
        __CallLua("OnPayCancel", code, msg);
    }

    /// <summary>
    /// This outcome and progress reach only Lua, with no report.
    /// </summary>
    public static void OnPayOthers(int code, string msg)
    {
        __CallLua("OnPayOthers", code, msg);
    }

    public static void OnPayProgress(int code, string msg)
    {
        __CallLua("OnPayProgress", code, msg);
    }

    public static void DoFreshQuestionnaire(string questionnaireName)
    {
        // Rebuilds _RoleInfo as a new object holding the same values and uid, so _RoleInfo must
        // already have been set by SetRoleInfo, since its fields are read directly.
        SetRoleInfo(ChannelModule._UID, _RoleInfo.roleId, _RoleInfo.roleLevel, _RoleInfo.serverId, _RoleInfo.zoneId,
           _RoleInfo.roleName, _RoleInfo.serverName, _RoleInfo.roleSex, _RoleInfo.roleVipLevel, _RoleInfo.guildName);
        XGQuestionnaireEx xgQuestionnaire = new XGQuestionnaireEx();
        xgQuestionnaire.questionnaireName = questionnaireName;
    }

    /// <summary>
    /// 自定义事件上报
    /// </summary>
    public static void OnCustomEvent(string eventId, string eventDesc, int eventVal, string eventBody)
    {
        // The event's fields are moved into belsanix's CustomEvent: id and description become its
        // own arguments, and the value and body travel in ext.
        CustomEvent customEvent = new CustomEvent();
        customEvent.Id = eventId;
        customEvent.Desc = eventDesc;
        customEvent.Value = eventVal;
        customEvent.Extend = eventBody;
        belsanix.BelsaNix.Instance.OnEvent(new belsanix.CustomEvent(10, "EventInfo", customEvent.Id, customEvent.Desc)
        {
            ext = new Dictionary<string, object> { { "eventVal", customEvent.Value }, { "eventBody", customEvent.Extend } }
        });
    }

    public static void showCustomerSupport()
    {
    }

    public static void CallXGMethod(string methodName, Dictionary<string, object> args, string customInfo)
    {
        // Lua names an SDK action and gives its arguments; the three values are joined into one
        // JSON string for XGActionApi.DoAction.
        ZALRARIX.PolyActionInfo actionInfo = new ZALRARIX.PolyActionInfo();
        actionInfo.actionName = methodName;
        actionInfo.actionParams = args;
        actionInfo.customInfo = customInfo;
        // JsonUtility skips Dictionary fields, so LitJson writes it, args in actionParams included.
        string actionInfoStr = LitJson.JsonMapper.ToJson(actionInfo);
        XGActionApi.DoAction(actionInfoStr);
    }

    /// <summary>
    /// 获取设备唯一标识
    /// </summary>
    /// <returns></returns>
    public static string GetDeviceId()
    {
        return string.Empty;
    }


    private void OnDestroy()
    {
    }

    private void Update()
    {
    }

    private void LateUpdate()
    {
    }
}
