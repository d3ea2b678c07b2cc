using RalmeRel;
using System.Collections.Generic;
using UnityEngine;
using XGSDK;
using XGSDKEnum;
using XGSDKResponse;

namespace ZALRARIX
{
    class EvrozoAdapter : IChannelAdapter
    {
        private const string IOS_CHANNEL_ID = "ios_evrozoApple";
        private const string ANDROID_CHANNEL_ID = "evrozo";
        private const string KEY_XGCHANNEL_ID = "XgChannelId";
        private const string KEY_XGPLAN_ID = "XgPlanId";
        private string appId;
        private string serverUrl;
        /// <summary>
        /// Static, so one order response is shared by every adapter instance and stays set between
        /// payments until overwritten.
        /// </summary>
        public static CreateOrderResponse createOrderResponse;
        /// <summary>
        /// Static like createOrderResponse; any adapter instance reading it sees the last pay info
        /// stored by any other.
        /// </summary>
        public static PayInfo currentPayInfo;
        private bool currentIsiOSlogin;
        private string androidPlanId;
        internal override void Init()
        {
            return;
        }
        internal override void Login(Dictionary<string, object> options)
        {
        }
        private bool __IsiOSLogin(Dictionary<string, object> options)
        {
            return default(bool);
        }
        internal override void Logout(bool needReLogin)
        {
        }
        internal override void Pay(PayInfo payInfo)
        {
        }
        internal override void OpenUserCenter()
        {
        }
        internal override string GetSdkVersion()
        {
            return null;
        }
        internal override bool CanAutoLogin()
        {
            return default(bool);
        }
        internal override void EnterGame(RoleInfo roleInfo)
        {
        }
        private void OnOrderCreatedCallback(PayInfo payInfo, CreateOrderResponse response)
        {
        }

        public void verifySession(Dictionary<string, object> argsDict, XGSDK.CallXGMethodCallback methodCallback)
        {
        }

        public void OnQrCodeLoginSuccess(Dictionary<string, object> argsDict, XGSDK.CallXGMethodCallback methodCallback)
        {
        }
    }
}
