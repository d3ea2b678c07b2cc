using UnityEngine;
using System.Collections.Generic;
using ZALRARIX;
using XLua;
using System.Collections;
/// <summary>
/// Exposes this class to Lua scripts through XLua.
/// </summary>
[LuaCallCSharp(GenFlag.No)]
public class ChannelModule : MonoBehaviour
{
    /// <summary>
    /// Static state is shared by every instance of this component and stays set across scene loads.
    /// </summary>
    public static string _ChannelID;

    /// <summary>
    /// Reset to false by Init and never read in the shown code.
    /// </summary>
    private static bool _IsChannelInited;

    /// <summary>
    /// Meant to hold the auth string from a login callback; nothing here assigns it, so it stays
    /// null.
    /// </summary>
    public static string _AuthInfo;

    /// <summary>
    /// Reset to false by Init; only meaningful once a login callback sets it.
    /// </summary>
    public static bool _IsChannelLogin;

    public static string _UID;

    /// <summary>
    /// RoleInfo must be assigned before DoFreshQuestionnaire runs, since that method reads its
    /// fields without a null check.
    /// </summary>
    public static RoleInfo _RoleInfo;

    // Use this for initialization
    public static IEnumerator Init()
    {
        /* 玩家验证状态 */
        _IsChannelLogin = false;
        /* 是否初始化 */
        _IsChannelInited = false;
        // Returning null means a coroutine started from this has no steps, so the resets above run
        // at once when Init is called.
        return null;
    }

    /// <summary>
    /// 初始化回调
    /// </summary>
    /// <param name="result"></param>
    public static void OnChannelInitResult(bool result)
    {
    }

    /// <summary>
    /// 记录
    /// </summary>
    public static void RecordStartCDN()
    {
    }

    public static void RecordCompleteCDN()
    {
    }

    public static void RecordStartDLC()
    {
    }

    public static void RecordCompleteDLC()
    {
    }

    /// <summary>
    /// 登录
    /// </summary>
    public static void Login(string custom)
    {
    }

    public static void Logout(string custom)
    {
    }

    public static void OpenUserCenter(string customParams)
    {
    }

    public static void SwitchAccount(string customParams)
    {
    }
    public static void ScanQRCode()
    {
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
    }

    /// <summary>
    /// 关闭公告
    /// </summary>
    /// <param name="custom"></param>
    public static void onCloseAnnouncement(string custom)
    {
    }

    public static void refreshQuestionnaireByQuestInfo()
    {
    }
    public static void openXgQuestionnaire()
    {
    }
    /// <summary>
    /// 进入游戏
    /// </summary>
    public static void onEnterGame()
    {
    }

    public static void onRoleLevelup()
    {
    }

    public static void exchangeGiftCode(string cdkey)
    {
    }

    /// <summary>
    /// 加载资源完成
    /// </summary>
    public static void onGameLoadResource()
    {
    }

    public static void onGameLoadConfig()
    {
    }

    /// <summary>
    /// 领取新手任务
    /// </summary>
    public static void onNewUserMission()
    {
    }

    /// <summary>
    /// 任务相关
    /// </summary>
    public static void onMissionBegin(string missionId, string missionName, int doMissionTimes, int roleCurrentPower, string customParams)
    {
    }

    public static void onMissionSuccess(string missionId, string missionName, int doMissionTimes, int roleCurrentPower, string customParams)
    {
    }

    public static void onMissionFail(string missionId, string missionName, int doMissionTimes, int roleCurrentPower, string customParams)
    {
    }

    /// <summary>
    /// 兑换相关
    /// </summary>
    public static void onVirtualCurrencyPurchase(int amount, string gameTradeNo, string customParams, string currencyName, int currencyTotal)
    {
    }

    public static void onVirtualCurrencyReward(string reason, int amount, string gameTradeNo, string customParams, string currencyName, int currencyTotal, string gainChannelType)
    {
    }

    public static void onVirtualCurrencyConsume(string itemName, int amount, string customParams, string currencyName, int currencyTotal, int itemNum, string itemType)
    {
    }

    public static void onExchangeGiftCodeFinish(int code, string msg)
    {
    }

    /// <summary>
    /// Takes the role fields as separate arguments so that Lua can call it without building a
    /// RoleInfo.
    /// </summary>
    public static void SetRoleInfo(string uid, int roleID, int nLevel, int nServerID, int nZoneID, string szRoleName, string szServerName,
        int nSex, int nVipLevel, string szTongName)
    {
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
    }

    /// <summary> 
    /// 回调
    /// </summary>
    public static void OnLoginSuccess(int code, string authInfo)
    {
    }

    public static void OnLoginFail(int code, string msg, string channelCode)
    {
    }

    public static void OnLoginCancel(int code, string msg)
    {
    }

    public static void OnLogoutFinish(int code, string msg)
    {
    }

    public static void OnPaySuccess(int code, string msg)
    {
    }

    public static void OnPayFail(int code, string msg)
    {
    }

    public static void OnPayCancel(int code, string msg)
    {
    }

    public static void OnPayOthers(int code, string msg)
    {
    }

    public static void OnPayProgress(int code, string msg)
    {
    }

    public static void DoFreshQuestionnaire(string questionnaireName)
    {
        // Sends the current role details before the questionnaire, reading _UID and every
        // _RoleInfo field; a null _RoleInfo throws here.
        SetRoleInfo(ChannelModule._UID, _RoleInfo.roleId, _RoleInfo.roleLevel, _RoleInfo.serverId, _RoleInfo.zoneId,
           _RoleInfo.roleName, _RoleInfo.serverName, _RoleInfo.roleSex, _RoleInfo.roleVipLevel, _RoleInfo.guildName);
        // The questionnaire object is filled in but not passed to any SDK call in this method.
        XGQuestionnaireEx xgQuestionnaire = new XGQuestionnaireEx();
        xgQuestionnaire.questionnaireName = questionnaireName;
    }

    /// <summary>
    /// 自定义事件上报
    /// </summary>
    public static void OnCustomEvent(string eventId, string eventDesc, int eventVal, string eventBody)
    {
        // The event is built but not sent anywhere in this method, so calling it reports nothing
        // yet.
        CustomEvent customEvent = new CustomEvent();
        customEvent.Id = eventId;
        customEvent.Desc = eventDesc;
        customEvent.Value = eventVal;
        customEvent.Extend = eventBody;
    }

    public static void showCustomerSupport()
    {
    }

    public static void CallXGMethod(string methodName, Dictionary<string, object> args, string customInfo)
    {
        // Packs an arbitrary SDK action name with its arguments into one JSON string for
        // XGActionApi.DoAction.
        ZALRARIX.PolyActionInfo actionInfo = new ZALRARIX.PolyActionInfo();
        actionInfo.actionName = methodName;
        actionInfo.actionParams = args;
        actionInfo.customInfo = customInfo;
        // JsonUtility skips Dictionary fields, so the args in actionParams are likely left out of
        // the JSON string.
        string actionInfoStr = JsonUtility.ToJson(actionInfo);
        XGActionApi.DoAction(actionInfoStr);
    }

    /// <summary>
    /// 获取设备唯一标识
    /// </summary>
    /// <returns></returns>
    public static string GetDeviceId()
    {
        // Returns an empty string, so callers must not use the result as a unique key.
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
