/*
 * Connects the game's channel interface to the platform SDK. Init registers a KSCallbackImpl with
 * KSWrapper. Login, logout and the user center go straight to KSWrapper, and their results are not
 * returned to the caller. Pay keeps the request in a static field, builds an OrderRequest and asks
 * APIClient to create the order; OnOrderCreatedCallback then opens browser payment or ends the
 * trade. KSCallbackImpl reads currentPayInfo for its payment results, so that field needs a value
 * from Init or Pay first.
 */
using System;
using System.Collections.Generic;
using System.Security.AccessControl;
using GPMSDK;
using RalmeRel;
using KSVerifyAccountBuilder;
using UnityEngine;
using UnityEngine.SceneManagement;
using KSPCCashier;
using XGSDK;
using ZALRARIX;
using LitJson;


namespace ZALRARIX
{
    class Pc_evrozoAdapter : IChannelAdapter
    {
        private string appId = "";
        private string serverUrl = "";
        /// <summary>
        /// Shared with KSCallbackImpl, whose payment callbacks read orderNo from it. Init replaces
        /// it with an empty PayInfo and each Pay overwrites it, so only one payment is described at
        /// a time.
        /// </summary>
        public static PayInfo currentPayInfo;
        public static CreateOrderResponse createOrderResponse;

        internal override void Init()
        {
            DebugLogger.Instance.Log("XG_Pc_evrozoAdapter Init: ");
            // A repeated Init returns here without resetting credentials or registering another
            // callback object.
            if (IsInit)
            {
                DebugLogger.Instance.Log("XG_Pc_evrozoSdk Already Init, IGNORE! ");
                return;
            }
            try
            {

                // Credentials are cleared and init is marked unsuccessful before the SDK starts,
                // so if the start throws, these cleared values remain.
                currentPayInfo = new PayInfo();
                appId = XGKSConfig.Instance.appId;
                LocalUid = "";
                LocalToken = "";
                AuthInfo = "";
                IsInitSuccess = false;
                var sdkAppKey = XGKSConfig.Instance.appKey;
                var sdkEnv = XGKSConfig.Instance.sdk_env;

                DebugLogger.Instance.Log("ks SandBoxSdkManager start ");
                KSCallbackImpl ksCallback = new KSCallbackImpl();
                // Registers the new callback object with the SDK; later SDK results reach
                // KSCallbackImpl rather than this adapter.
                KSWrapper.Init(appId, sdkAppKey, (byte)TEnvironment.TEnv_Online,
            true, ksCallback);
                RalmeRel.KSWrapper.OpenConsoleLog(true);
                DebugLogger.Instance.Log("ks SandBoxSdkManager start end");

            }
            catch (System.Exception err)
            {
                DebugLogger.Instance.Log(err.ToString());
            }
        }

        internal override void Login(Dictionary<string, object> options)
        {
            DebugLogger.Instance.Log("pc_evrozoAdapter Login");
            // When CanLogin refuses, the method returns with only the log line above.
            if (!CanLogin())
            {
                return;
            }
            try
            {
                // The login status is set before the SDK call and stays set if the call throws,
                // because the catch only logs.
                SetLoginStatus(true);
                //判断一下是自动登录还是手动登录账号是否有效
                KSWrapper.StartLoginFromCache();

            }
            catch (Exception e)
            {
                DebugLogger.Instance.Log("pcevrozogSdk login:" + e.ToString());
            }
        }

        internal override void Logout(bool needReLogin)
        {
            try
            {
                // Local credentials and the shared SandBoxAccountData are cleared before
                // KSWrapper.Logout, so they are empty even if that call throws.
                SetLoginStatus(false);
                LocalUid = "";
                LocalToken = "";
                AuthInfo = "";
                SandBoxAccountData.GetInstance().Uid = LocalUid;
                SandBoxAccountData.GetInstance().Token = LocalToken;
                KSWrapper.Logout();
            }
            catch (Exception e)
            {
                DebugLogger.Instance.Log("pcevrozogSdk Logout:" + e.ToString());

            }
        }

        internal override void Pay(PayInfo payInfo)
        {
            try
            {
                // Stored first, so payment callbacks refer to this order even if building the
                // request below throws.
                currentPayInfo = payInfo;
                OrderRequest createOrderRequest = new OrderRequest();
                createOrderRequest.channelId = XGChannelInfo.XG_CHANNEL_ID;
                createOrderRequest.roleId = payInfo.roleInfo.roleId;
                createOrderRequest.roleName = payInfo.roleInfo.roleName;
                createOrderRequest.serverCode = payInfo.roleInfo.zoneId;
                createOrderRequest.amount = payInfo.amount;
                createOrderRequest.cpOrderNo = payInfo.orderNo;
                createOrderRequest.productId = payInfo.productInfo.productId;
                createOrderRequest.productName = payInfo.productInfo.productName;
                createOrderRequest.exchangeRation = payInfo.rmbRatio;
                createOrderRequest.gameCurrencyName = payInfo.currencyName;
                // The XG app id, key and channel id also travel in extendParams, under these exact
                // key strings.
                createOrderRequest.extendParams.Put("XG_APP_ID", XGBaseInfo.XG_APP_ID);
                createOrderRequest.extendParams.Put("XG_APP_KEY", XGBaseInfo.XG_APP_KEY);
                createOrderRequest.extendParams.Put("XgChannelId", XGChannelInfo.XG_CHANNEL_ID);
                // CreateOrder hands its result to OnOrderCreatedCallback; Pay itself reports
                // nothing about the order.
                APIClient.GetInstance().CreateOrder(createOrderRequest, OnOrderCreatedCallback);

            }
            catch (Exception e)
            {
                DebugLogger.Instance.Log("tank pay fail " + e.ToString());

            }
        }

        internal override void OpenUserCenter()
        {
            try
            {
                KSWrapper.OpenPassport();
            }
            catch (Exception e)
            {
                DebugLogger.Instance.Log("pcevrozogSdk OpenUserCenter:" + e.ToString());
            }
        }


        internal override string GetSdkVersion()
        {
            return KSWrapper.Version().ToString();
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
            createOrderResponse = response;
            // A created order opens the cashier in a browser. A repeated order ends the trade as a
            // business error. Any other state ends it as a failure carrying the server's message.
            if (response.state == CreateOrderResponse.CreateOrderState.SUCCEED)
            {
                DebugLogger.Instance.Log("order create succeed");
                // The payment item combines the stored account data, the iOS plan id, app id and
                // key from XGKSConfig, and the cashier URL and trade number from the response.
                PayItem payItem = new PayItem(BrariRixAccountData.Deserialize(YwAccountDataStr), XGKSConfig.Instance.iosPlanId,
                    XGKSConfig.Instance.iosAppId,
                    XGKSConfig.Instance.iosAppKey, response.cashierUrl, response.tradeNo, KSPayResultReceiver.XG_PAY_SERVER_URL);
                KSPayment.prepareAndPayWithPCCashierExtraInfo(payItem, KSPayWayStrategy.STRATEGY_OPEN_BROWSER_PAY, null);
            }
            else if (response.state == CreateOrderResponse.CreateOrderState.ORDER_REPEATED)
            {
                DebugLogger.Instance.Log("order create repeat");
                OnTradeEnd(new KSTradeStatus(KSTradeStatus.CUSTOMIZE_RESULT_BUSINESS_ERR, "trade sucess"));
                return;
            }
            else
            {
                DebugLogger.Instance.Log("order create failed: " + response.GetMsg());
                OnTradeEnd(new KSTradeStatus(KSTradeStatus.RESULT_FAIL, response.GetMsg()));
            }
        }

        // 验证扫码登录后的uuid
        public void verifySession(Dictionary<string, object> argsDict, CallXGMethodCallback methodCallback)
        {
            // The indexer throws KeyNotFoundException when the session key is absent, and as
            // string yields null when the value is not a string.
            string session = argsDict[XGSDKParams.KSK_SESSION.ToString()] as string;
            // Both outcomes reach methodCallback as JSON, with Success or Fail as the code and
            // null as the third argument.
            KSWrapper.VerifySession(session, (object resultJson) =>
            {
                methodCallback((int)EExcuteResult.Success, JsonUtility.ToJson(resultJson), null);
            }, (object failReason) =>
            {
                methodCallback((int)EExcuteResult.Fail, JsonUtility.ToJson(failReason), null);
            });
        }

        public void OnQrCodeLoginSuccess(Dictionary<string, object> argsDict, CallXGMethodCallback methodCallback)
        {
            // Acknowledges at once with a fixed message; argsDict is not read.
            methodCallback((int)EExcuteResult.Success, "QrCodeLoginSuccess", null);
        }
    }
}
