using System.Collections.Generic;
using SYVORO;
using UnityEngine;
using ZALRARIX;
using GPMSDK;
using KSPCCashier;

namespace ZALRARIX {
    abstract class IChannelAdapter {
        /// <summary>
        /// The channel's account once logged in, and its state; the adapters share these forms.
        /// </summary>
        internal string LocalUid;
        internal string LocalToken;
        internal string AuthInfo;
        internal string YwAccountDataStr;
        internal bool IsInitSuccess;
        private bool m_IsLogining;
        public static PayInfo currentPayInfo;

        /// <summary>
        /// Init has succeeded (ChannelModule.OnChannelInitResult sets IsInitSuccess).
        /// </summary>
        internal bool IsInit {
            get { return IsInitSuccess; }
        }

        /// <summary>
        /// A login may start once init has succeeded and no other login is running.
        /// </summary>
        internal bool CanLogin() {
            return IsInit && !m_IsLogining;
        }

        internal void SetLoginStatus(bool isLogining) {
            m_IsLogining = isLogining;
        }

        /// <summary>
        /// A login that needs no SDK: the account is the one the adapter holds (a stand-in one if none).
        /// </summary>
        internal void LoginSuccess() {
            if (string.IsNullOrEmpty(LocalUid)) {
                LocalUid = ChannelConfigManager.Instance.GetChannelId() + "_" + System.Guid.NewGuid().ToString("N").Substring(0, 8);
                LocalToken = System.Guid.NewGuid().ToString("N");
            }
            SandBoxAccountData.Instance.Uid = LocalUid;
            SandBoxAccountData.Instance.Token = LocalToken;
            LocalSDKCallback.GetInstance().OnLoginSuccess(LocalUid, LocalToken);
        }

        /// <summary>
        /// How a cashier trade ended, handed on as the SDK's pay result.
        /// </summary>
        internal void OnTradeEnd(KSTradeStatus status) {
            if (status.code == KSTradeStatus.RESULT_SUCCESS) {
                KSCallbackImpl.Instance.OnPaySuccess();
            } else if (status.code == KSTradeStatus.RESULT_CANCEL) {
                KSCallbackImpl.Instance.OnPayCancel();
            } else {
                KSCallbackImpl.Instance.OnPayFail();
            }
        }

        /// <summary>
        /// Every store must provide Init, Login, Logout, Pay and GetSdkVersion.
        /// </summary>
        abstract internal void Init();
        abstract internal void Login(Dictionary<string, object> options);
        abstract internal void Logout(bool needReLogin);
        abstract internal void Pay(PayInfo payInfo);
        abstract internal string GetSdkVersion();

        /// <summary>
        /// By default a method is one of the store's public methods of that name; an unknown one
        /// answers Fail.
        /// </summary>
        virtual internal void CallXGMethod(string methodName, Dictionary<string, object> argsDict, CallXGMethodCallback methodCallback) {
            // A store answers a method by a public method of that name taking (argsDict, callback).
            System.Reflection.MethodInfo method = GetType().GetMethod(methodName);
            if (method == null || method.GetParameters().Length != 2) {
                methodCallback((int)XGSDK.EExcuteResult.Fail, "no method " + methodName, null);
                return;
            }
            System.Type callbackType = method.GetParameters()[1].ParameterType;
            method.Invoke(this, new object[] { argsDict, System.Delegate.CreateDelegate(callbackType, methodCallback, "Invoke") });
        }

        virtual internal void OpenUserCenter() {
        }

        virtual internal void SwitchAccount() {
        }

        virtual internal void BindAccount(Dictionary<string, string> options) {
        }

        virtual internal void EnterGame(RoleInfo roleInfo) {

        }

        virtual internal void CreateRole(RoleInfo roleInfo) {

        }

        virtual internal void RoleLevelUp(RoleInfo roleInfo) {
           
        }

        virtual internal void SwitchLanguage(string language) {
           
        }

        /// <summary>
        /// Defaults to false, so automatic sign-in stays off unless a store turns it on.
        /// </summary>
        virtual internal bool CanAutoLogin() {
            return false;
        }

        virtual internal void Exit() {
            
        }

        virtual internal void PlayerFillAge() {
            
        }

        virtual internal void GetIpRegion() {
           
        }

        virtual internal void GetAccountInfo() {
         
        }

        virtual internal void UnbindAccount(Dictionary<string,string> options)
        {
           
        }
       
        virtual internal void UnInit(){
            
        }

        
    }
}
