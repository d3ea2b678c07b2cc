using System.Collections.Generic;
using UnityEngine;
using SYVORO;

namespace ZALRARIX
{
    public class CallbackWrapper : MonoBehaviourSingleton<CallbackWrapper>
    {
        /// <summary>
        /// Static, so every instance shares one handler, and a later SetCallback replaces the
        /// earlier one.
        /// </summary>
        private static ZALRARIX.ICallback s_callback;

        private static GameObject s_callbackWrapperGameObject;

        private Dictionary<string, CallXGMethodCallback> m_XGMethodCallbackDict;

        /// <summary>
        /// Passing null turns off the callbacks that use ?.; the ones without it would then throw.
        /// </summary>
        public static void SetCallback(ZALRARIX.ICallback callback)
        {
            s_callback = callback;
        }

        /// <summary>
        /// Nothing is stored and the dictionary is never filled, so methods registered here get no
        /// callback.
        /// </summary>
        public void AddXGMethodCallback(string methodName, CallXGMethodCallback callback)
        {

        }

        /// <summary>
        /// The parameter is optional so the native side can call this without passing a value; it
        /// is ignored.
        /// </summary>
        public void OnInitSuccess([System.Runtime.InteropServices.OptionalAttribute()] string nullStr)
        {
            // No null check: before SetCallback is called this throws, unlike the later callbacks,
            // which use ?. and quietly drop the event.
            s_callback.OnInitSuccess();
        }

        public void OnInitFail(string initResult)
        {
            s_callback.OnInitFail(initResult);
        }

        public void OnLoginSuccess(string authInfo)
        {
            s_callback.OnLoginSuccess(authInfo);
        }

        public void OnLoginFail(string loginResult)
        {
            s_callback.OnLoginFail(loginResult);
        }

        public void OnLoginCancel()
        {
            s_callback.OnLoginCancel();
        }

        public void OnLogoutSuccess([System.Runtime.InteropServices.OptionalAttribute()] string nullStr)
        {
            s_callback.OnLogoutSuccess();
        }

        public void OnLogoutFail(string logoutResult)
        {
            s_callback.OnLogoutFail(logoutResult);
        }

        public void OnPaySuccess(string payResultJson)
        {
            s_callback.OnPaySuccess(payResultJson);
        }

        public void OnPayFail(string payResultJson)
        {
            s_callback.OnPayFail(payResultJson);
        }

        /// <summary>
        /// The name differs from the handler's: this goes to OnPayCancelled.
        /// </summary>
        public void OnPayCancel(string payResultJson)
        {
            s_callback.OnPayCancelled(payResultJson);
        }

        public void OnPayOthers(string payResultJson)
        {
            s_callback.OnPayOthers(payResultJson);
        }

        public void OnPayProgress(string payResultJson)
        {
            s_callback.OnPayProgress(payResultJson);
        }

        public void OnExit([System.Runtime.InteropServices.OptionalAttribute()] string nullStr)
        {
            s_callback.OnExit();
        }

        public void OnNoChannelExit([System.Runtime.InteropServices.OptionalAttribute()] string nullStr)
        {
            // From here down the handler is optional; an event that arrives while no handler is
            // set is dropped.
            s_callback?.OnNoChannelExit();
        }

        public void OnExchangeGiftCodeSuccess([System.Runtime.InteropServices.OptionalAttribute()] string nullStr)
        {
            s_callback?.OnExchangeGiftCodeSuccess();
        }

        public void OnExchangeGiftCodeFail(string responseInfoStr)
        {
            s_callback?.OnExchangeGiftCodeFail(responseInfoStr);
        }

        public void OnSendBindCaptchaSuccess([System.Runtime.InteropServices.OptionalAttribute()] string nullStr)
        {
            s_callback?.OnSendBindCaptchaSuccess();
        }

        public void OnSendBindCaptchaFail(string responseInfoStr)
        {
            s_callback?.OnSendBindCaptchaFail(responseInfoStr);
        }

        public void OnBindMobileSuccess([System.Runtime.InteropServices.OptionalAttribute()] string nullStr)
        {
            s_callback?.OnBindMobileSuccess();
        }

        public void OnBindMobileFail(string responseInfoStr)
        {
            s_callback?.OnBindMobileFail(responseInfoStr);
        }

        public void OnShareSuccess([System.Runtime.InteropServices.OptionalAttribute()] string nullStr)
        {
            s_callback?.OnShareSuccess();
        }

        public void OnShareFail(string errorInfoStr)
        {
            s_callback?.OnShareFail(errorInfoStr);
        }

        //友盟统计的成功和失败的回调，无用，所以不作处理
        public void OnXGGenericCallBack(string responseInfoStr)
        {
        }


        public void OnDoFreshQuestionnaire(string questionnaireName)
        {
            s_callback?.OnDoFreshQuestionnaire(questionnaireName);
        }

        public void OnDoFinishQuestionnaire(string giftInfo)
        {
            s_callback?.OnDoFinishQuestionnaire(giftInfo);
        }

        public void OnGetBindInfoByUid(string responseInfoStr)
        {
            s_callback?.OnGetBindInfoByUid(responseInfoStr);
        }
        public void OnGetBindInfoByMobile(string responseInfoStr)
        {
            s_callback?.OnGetBindInfoByMobile(responseInfoStr);
        }

        public void OnRequestPermissionSuccess(string permissionName)
        {
            s_callback?.OnRequestPermissionSuccess(permissionName);
        }

        public void OnRequestPermissionFail(string permissionResultJson)
        {
            s_callback?.OnRequestPermissionFail(permissionResultJson);
        }

        public void OnAnnounceResult(string announceResult)
        {
            s_callback?.OnAnnounceResult(announceResult);
        }
        public void OnProductsInfo(string productsInfo)
        {
            s_callback?.OnProductsInfo(productsInfo);
        }
        /// <summary>
        /// Takes no parameter, unlike most callbacks here, so the native side must call it with no
        /// argument.
        /// </summary>
        public void OnAddMask()
        {
            s_callback?.OnAddMask();
        }

        public void OnRemoveMask()
        {
            s_callback?.OnRemoveMask();
        }

        public void OnHeadsetAvailable(string result)
        {
            s_callback?.OnHeadsetAvailable(result);
        }
        /// <summary>
        /// 登录奖励检测失败回调
        /// </summary>
        /// <param name="resultJson">{"action":整型,"msg":"字符串","code":整型}</param>
        public void OnGetAccountBehaviorFail(string resultJson)
        {
            s_callback?.OnGetAccountBehaviorFail(resultJson);
        }          
        /// <summary>
        /// 登录奖励检测成功回调
        /// </summary>
        /// <param name="jsonData"></param>
        public void OnGetAccountBehaviorSuccess(string jsonData)
        {
            s_callback?.OnGetAccountBehaviorSuccess(jsonData);
        }

        public void OnGetAccountInfoSuccess(string jsonStr)
        {
            s_callback?.OnGetAccountInfoSuccess(jsonStr);
        }
        public void OnGetAccountInfoFail(string jsonStr)
        {
            s_callback?.OnGetAccountInfoFail(jsonStr);
        }


        public void OnBindAccountSuccess(string jsonStr)
        {
            s_callback?.OnBindAccountSuccess(jsonStr);
        }

        public void OnBindAccountFail(string jsonStr)
        {
            s_callback?.OnBindAccountFail(jsonStr);
        }

        public void OnUnbindAccountSuccess(string jsonStr)
        {
            s_callback?.OnUnbindAccountSuccess(jsonStr);
        }

        public void OnUnbindAccountFail(string jsonStr)
        {
            s_callback?.OnUnbindAccountFail(jsonStr);
        }


        public void OnGetIPRegionSuccess(string jsonStr)
        {
            s_callback?.OnGetIPRegionSuccess(jsonStr);
        }

        public void OnGetIPRegionFail(string jsonStr)
        {
            s_callback?.OnGetIPRegionFail(jsonStr);
        }


        public void OnFillAgeSuccess(string age)
        {
            s_callback?.OnFillAgeSuccess(age);
        }
        /// <summary>
        /// The argument is ignored; the handler is told only that the user cancelled.
        /// </summary>
        public void OnFillAgeCancel([System.Runtime.InteropServices.OptionalAttribute()] string jsonStr)
        {
            s_callback?.OnFillAgeCancel();
        }
    }


}
