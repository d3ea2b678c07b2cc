/*
 * Receives SDK results and routes them. Init, login, logout, pay and gift-code results go on to
 * ChannelModule with a code and message. Exit requests quit the application. Binding, sharing,
 * permission and similar results are only logged. Create makes the single instance and then
 * empties PersistentObjects into it.
 */
using System.Collections.Generic;
using UnityEngine;
using ZALRARIX;

namespace GPMSDK
{
    /// <summary>
    /// The game's side of the SDK callbacks: each ends in ChannelModule's matching callback to Lua.
    /// Created by ChannelModule.Init; what the SDK reported before that is replayed from
    /// PersistentObjects.
    /// </summary>
    public class Platform
    {
        /// <summary>
        /// Assigned by Create, which leaves an existing instance in place.
        /// </summary>
        public static Platform Instance;

        public bool XGInitialized;

        public LoginPlatform LoginPlatform = new LoginPlatform();

        public static void Create()
        {
            // A second call does nothing, so the queued callbacks replay at most once. Instance is
            // set before Replay, so any replayed callback that reads Platform.Instance finds the
            // new object.
            if (Instance == null)
            {
                Instance = new Platform();
                PersistentObjects.Replay();
            }
        }

        public void OnInitSuccess()
        {
            ChannelModule.OnChannelInitResult(true);
        }

        /// <summary>
        /// The code, message and channel reach the log only; ChannelModule is told just that init
        /// failed.
        /// </summary>
        public void OnInitFail(int code, string msg, HeroPlatform platform)
        {
            Debug.Log("OnInitFail code:" + code + " msg:" + msg + " channel:" + platform.toString());
            ChannelModule.OnChannelInitResult(false);
        }

        /// <summary>
        /// Login success always carries ErrorCode.SUCCESS, and the SDK's auth string is passed on
        /// as given.
        /// </summary>
        public void OnLoginSuccess(string authInfo)
        {
            ChannelModule.OnLoginSuccess(ErrorCode.SUCCESS, authInfo);
        }

        /// <summary>
        /// The failing channel's name, taken from platform.toString(), goes to ChannelModule along
        /// with the code and message.
        /// </summary>
        public void OnLoginFail(int code, string msg, HeroPlatform platform)
        {
            ChannelModule.OnLoginFail(code, msg, platform.toString());
        }

        /// <summary>
        /// Cancel is reported with a fixed canceled code and message, because this callback
        /// receives neither from the SDK.
        /// </summary>
        public void OnLoginCancel()
        {
            ChannelModule.OnLoginCancel(ErrorCode.LOGIN_CANCELED, ErrorCode.MSG_LOGIN_CANCEL);
        }

        /// <summary>
        /// Logout success and logout failure share OnLogoutFinish. Only the code tells them apart,
        /// with ErrorCode.SUCCESS meaning success.
        /// </summary>
        public void OnLogoutSuccess()
        {
            ChannelModule.OnLogoutFinish(ErrorCode.SUCCESS, ErrorCode.MSG_SUCCESS);
        }

        public void OnLogoutFail(int code, string msg)
        {
            ChannelModule.OnLogoutFinish(code, msg);
        }

        /// <summary>
        /// All five pay results pass PayResult's Code and Msg through unchanged, each to its own
        /// ChannelModule callback.
        /// </summary>
        public void OnPaySuccess(PayResult payResult)
        {
            ChannelModule.OnPaySuccess(payResult.Code, payResult.Msg);
        }

        public void OnPayFail(PayResult payResult)
        {
            ChannelModule.OnPayFail(payResult.Code, payResult.Msg);
        }

        public void OnPayCancel(PayResult payResult)
        {
            ChannelModule.OnPayCancel(payResult.Code, payResult.Msg);
        }

        public void OnPayOthers(PayResult payResult)
        {
            ChannelModule.OnPayOthers(payResult.Code, payResult.Msg);
        }

        public void OnPayProgress(PayResult payResult)
        {
            ChannelModule.OnPayProgress(payResult.Code, payResult.Msg);
        }

        /// <summary>
        /// Both exit callbacks quit the application directly without telling ChannelModule.
        /// </summary>
        public void OnExit()
        {
            Application.Quit();
        }

        public void OnNoChannelExit()
        {
            Application.Quit();
        }

        /// <summary>
        /// Gift-code success and failure share one callback and, as with logout, are told apart by
        /// the code.
        /// </summary>
        public void OnExchangeGiftCodeSuccess()
        {
            ChannelModule.onExchangeGiftCodeFinish(ErrorCode.SUCCESS, ErrorCode.MSG_SUCCESS);
        }

        public void OnExchangeGiftCodeFail(int code, string msg)
        {
            ChannelModule.onExchangeGiftCodeFinish(code, msg);
        }

        /// <summary>
        /// Captcha, mobile-binding and sharing results are written to the log and go no further.
        /// </summary>
        public void OnSendBindCaptchaSuccess()
        {
            Debug.Log("OnSendBindCaptchaSuccess");
        }

        public void OnSendBindCaptchaFail(int code, string msg)
        {
            Debug.Log("OnSendBindCaptchaFail code:" + code + " msg:" + msg);
        }

        public void OnBindMobileSuccess()
        {
            Debug.Log("OnBindMobileSuccess");
        }

        public void OnBindMobileFail(int code, string msg)
        {
            Debug.Log("OnBindMobileFail code:" + code + " msg:" + msg);
        }

        public void OnShareSuccess()
        {
            Debug.Log("OnShareSuccess");
        }

        public void OnShareFail(string errorInfo)
        {
            Debug.Log("OnShareFail " + errorInfo);
        }

        /// <summary>
        /// This is the only questionnaire event that is forwarded: its name goes to ChannelModule.
        /// Finishing a questionnaire is only logged.
        /// </summary>
        public void OnDoFreshQuestionnaire(string questionnaireName)
        {
            ChannelModule.DoFreshQuestionnaire(questionnaireName);
        }

        public void OnDoFinishQuestionnaire(string giftInfo)
        {
            Debug.Log("OnDoFinishQuestionnaire " + giftInfo);
        }

        /// <summary>
        /// Bind-info lookups, permission results and announcements are only logged. For
        /// announcements only the entry count is written, or 0 when the result is null.
        /// </summary>
        public void onGetBindInfoByUid(int code, string msg)
        {
            Debug.Log("onGetBindInfoByUid code:" + code + " msg:" + msg);
        }

        public void onGetBindInfoByMobile(int code, string msg)
        {
            Debug.Log("onGetBindInfoByMobile code:" + code + " msg:" + msg);
        }

        public void OnPermissionSuccess(string permissionName)
        {
            Debug.Log("OnPermissionSuccess " + permissionName);
        }

        public void OnPermissionFail(int code, string permissionName)
        {
            Debug.Log("OnPermissionFail code:" + code + " " + permissionName);
        }

        public void OnGetAnnounceSuccess(Dictionary<string, object> result)
        {
            Debug.Log("OnGetAnnounceSuccess " + (result == null ? 0 : result.Count));
        }
    }
}
