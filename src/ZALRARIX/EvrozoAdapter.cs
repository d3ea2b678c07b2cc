/*
 * Adapts channel login and payment to KSWrapper and the order and cashier APIs. Init reads the app
 * settings once and starts the wrapper with a KSCallbackImpl. Login records whether the caller
 * asked for the iOS path and starts a cached login. Pay builds an order request whose channel and
 * plan ids follow that iOS flag, and the order callback opens the cashier in a browser or reports
 * failure through OnTradeEnd. Login must therefore run before Pay for the iOS choice to apply;
 * until then the Android ids are used.
 */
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
        /// Static, so the last order response and pay info are shared by every adapter instance.
        /// </summary>
        public static CreateOrderResponse createOrderResponse;
        public static PayInfo currentPayInfo;
        /// <summary>
        /// False until Login sees isiOSLogin set to true; it selects the channel id, plan id, app
        /// id and key in Pay and in the order callback.
        /// </summary>
        private bool currentIsiOSlogin;
        private string androidPlanId;
        internal override void Init()
        {
            // A call made after initialisation does nothing.
            if (IsInit)
            {
                return;
            }
            currentPayInfo = new PayInfo();
            appId = XGKSConfig.Instance.appId;
            serverUrl = ServiceSettings.BaseUrl;
            androidPlanId = ChannelConfigManager.Instance.GetXgPlanId();
            LocalUid = "";
            LocalToken = "";
            AuthInfo = "";
            string sdkEnv = XGKSConfig.Instance.sdk_env;
            // An empty sdk_env means environment 0; any other value must parse as a byte (0 to
            // 255), or byte.Parse throws.
            KSWrapper.Init(appId, XGKSConfig.Instance.appKey, string.IsNullOrEmpty(sdkEnv) ? (byte)0 : byte.Parse(sdkEnv), true, new KSCallbackImpl());
        }
        internal override void Login(Dictionary<string, object> options)
        {
            if (!CanLogin())
            {
                return;
            }
            currentIsiOSlogin = __IsiOSLogin(options);
            SetLoginStatus(true);
            KSWrapper.StartLoginFromCache();
        }
        private bool __IsiOSLogin(Dictionary<string, object> options)
        {
            object isiOSLogin;
            // Only a boxed bool true counts; the string "true", a missing key or null options all
            // give false.
            return options != null && options.TryGetValue("isiOSLogin", out isiOSLogin) && true.Equals(isiOSLogin);
        }
        internal override void Logout(bool needReLogin)
        {
            SetLoginStatus(false);
            LocalUid = "";
            LocalToken = "";
            AuthInfo = "";
            // Mirrors the cleared uid and token into the sandbox account copy before the wrapper
            // logs out.
            SandBoxAccountData.Instance.Uid = LocalUid;
            SandBoxAccountData.Instance.Token = LocalToken;
            KSWrapper.Logout();
        }
        internal override void Pay(PayInfo payInfo)
        {
            currentPayInfo = payInfo;
            KSVerifyAccountBuilder.OrderRequest createOrderRequest = new KSVerifyAccountBuilder.OrderRequest();
            // With currentIsiOSlogin false, channelId is "evrozo" and the plan id is
            // androidPlanId; after an iOS login they become "ios_evrozoApple" and iosPlanId.
            createOrderRequest.channelId = currentIsiOSlogin ? IOS_CHANNEL_ID : ANDROID_CHANNEL_ID;
            createOrderRequest.roleId = payInfo.roleInfo.roleId;
            createOrderRequest.roleName = payInfo.roleInfo.roleName;
            createOrderRequest.serverCode = payInfo.roleInfo.zoneId;
            createOrderRequest.amount = payInfo.amount;
            createOrderRequest.cpOrderNo = payInfo.orderNo;
            createOrderRequest.productId = payInfo.productInfo.productId;
            createOrderRequest.productName = payInfo.productInfo.productName;
            createOrderRequest.exchangeRation = payInfo.rmbRatio;
            createOrderRequest.gameCurrencyName = payInfo.currencyName;
            createOrderRequest.extendParams.Put("XG_APP_ID", GPMSDK.XGBaseInfo.XG_APP_ID);
            // The chosen channel id is repeated in extendParams alongside the plan id.
            createOrderRequest.extendParams.Put(KEY_XGCHANNEL_ID, createOrderRequest.channelId);
            createOrderRequest.extendParams.Put(KEY_XGPLAN_ID, currentIsiOSlogin ? XGKSConfig.Instance.iosPlanId : androidPlanId);
            // The outcome arrives in OnOrderCreatedCallback rather than as a return value.
            KSVerifyAccountBuilder.APIClient.GetInstance().CreateOrder(createOrderRequest, OnOrderCreatedCallback);
        }
        internal override void OpenUserCenter()
        {
            KSWrapper.OpenPassport();
        }
        internal override string GetSdkVersion()
        {
            return KSWrapper.Version();
        }
        internal override bool CanAutoLogin()
        {
            return false;
        }
        internal override void EnterGame(RoleInfo roleInfo)
        {
        }
        private void OnOrderCreatedCallback(PayInfo payInfo, CreateOrderResponse response)
        {
            // Stored before the state check, so the last response stays readable after a failure
            // too.
            createOrderResponse = response;
            if (response.state == CreateOrderResponse.CreateOrderState.SUCCEED)
            {
                // Builds the cashier item from the stored account JSON, the iOS or Android plan,
                // app id and key, and the server's cashier URL and trade number.
                KSPCCashier.PayItem payItem = new KSPCCashier.PayItem(BrariRixAccountData.Deserialize(YwAccountDataStr),
                    currentIsiOSlogin ? XGKSConfig.Instance.iosPlanId : androidPlanId,
                    currentIsiOSlogin ? XGKSConfig.Instance.iosAppId : appId,
                    currentIsiOSlogin ? XGKSConfig.Instance.iosAppKey : XGKSConfig.Instance.appKey,
                    response.cashierUrl, response.tradeNo, KSPCCashier.KSPayResultReceiver.XG_PAY_SERVER_URL);
                // Payment opens in an external browser; the extra-info argument is passed as null.
                KSPCCashier.KSPayment.prepareAndPayWithPCCashierExtraInfo(payItem, KSPCCashier.KSPayWayStrategy.STRATEGY_OPEN_BROWSER_PAY, null);
            }
            else
            {
                // A failed order ends the trade at once with RESULT_FAIL and the server's message.
                OnTradeEnd(new KSPCCashier.KSTradeStatus(KSPCCashier.KSTradeStatus.RESULT_FAIL, response.GetMsg()));
            }
        }

        public void verifySession(Dictionary<string, object> argsDict, XGSDK.CallXGMethodCallback methodCallback)
        {
            // The session must be stored under KSK_SESSION's name. A missing key throws
            // KeyNotFoundException, and a non-string value becomes null.
            string session = argsDict[XGSDKParams.KSK_SESSION.ToString()] as string;
            KSWrapper.VerifySession(session, (object resultJson) =>
            {
                // Both outcomes report through methodCallback, as Success or Fail, with the
                // payload turned to JSON by JsonUtility.
                methodCallback((int)EExcuteResult.Success, JsonUtility.ToJson(resultJson), null);
            }, (object failReason) =>
            {
                methodCallback((int)EExcuteResult.Fail, JsonUtility.ToJson(failReason), null);
            });
        }

        public void OnQrCodeLoginSuccess(Dictionary<string, object> argsDict, XGSDK.CallXGMethodCallback methodCallback)
        {
            // Reports success with a fixed message; argsDict is not read.
            methodCallback((int)EExcuteResult.Success, "QrCodeLoginSuccess", null);
        }
    }
}
