/*
 * Receives the platform SDK's results for init, login, logout, payment, activation and QR-code
 * scanning, and relays most of them to LocalSDKCallback once it has checked that the instance
 * exists. A successful login is first copied into SandBoxAccountData. Payment results are tagged
 * with an id built from XGBaseInfo and the order number that Pc_evrozoAdapter.Pay stored in its
 * static currentPayInfo. The request-style methods call KSAdapter.Instance by method name through
 * BaseAdapter.InvokeMethod, so switching accounts, config, QR-code URLs, order lookup and
 * activation checks happen there. Scan-change results skip LocalSDKCallback and go to Unity as
 * JSON through XGCoreMessageManager.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using RalmeRel;
using RalmeRel.PayWindow;
using GPMSDK;
using UnityEngine;

namespace ZALRARIX
{
    /// <summary>
    /// Pc_evrozoAdapter.Init creates its own instance with new and passes it to KSWrapper.Init, so
    /// that object receives the SDK's calls, not necessarily the Singleton instance.
    /// </summary>
    public class KSCallbackImpl : Singleton<KSCallbackImpl>, IKSCallback
    {
        /// <summary>
        /// XG渠道号, key sdk给该 key 配置 value 值。该 key 有且仅有1个value
        /// XgChannelId	    evrozo
        /// </summary>
        private const string KEY_XGCHANNEL_ID = "XgChannelId";
        /// <summary>
        /// XG方案号, key sdk给该key配置value值，该key可以有多个value值，每个渠道只能有一个
        /// XgPlanId		10039 10040
        /// </summary>
        private const string KEY_XGPLAN_ID = "XgPlanId";
        /// <summary>
        /// Android XG渠道号
        /// </summary>
        private const string ANDROID_CHANNEL_ID = "evrozo";

        /// <summary>
        /// Android XG方案号
        /// </summary>
        private string androidPlanId = "";

        /// <summary>
        /// IOS XG渠道号
        /// </summary>
        private const string IOS_CHANNEL_ID = "ios_evrozoApple";

        /// <summary>
        /// 初始化失败回调
        /// </summary>
        /// <param name="errorCode"></param>
        /// <param name="initMsg"></param>
        public void OnInitFail(int errorCode, string initMsg)
        {
            // errorCode reaches listeners as text, and initMsg is not forwarded.
            if (LocalSDKCallback.GetInstance() != null)
            {
                LocalSDKCallback.GetInstance().OnInitFail(errorCode.ToString());
            }
        }

        /// <summary>
        /// 初始化成功回调
        /// </summary>
        public void OnInitSuccess()
        {
            if (LocalSDKCallback.GetInstance() != null)
            {
                LocalSDKCallback.GetInstance().OnInitSuccess();
            }
        }

        /// <summary>
        /// 登录取消的回调
        /// </summary>
        /// <param name="errorCode"></param>
        /// <param name="errorMsg"></param>
        public void OnLoginCancel(int errorCode, string errorMsg)
        {
            // As in the other failure paths, only the code is forwarded, as text; errorMsg is
            // dropped.
            if (LocalSDKCallback.GetInstance() != null)
            {
                LocalSDKCallback.GetInstance().OnLoginCancel(errorCode.ToString());
            }
        }

        /// <summary>
        /// 登录失败的回调
        /// </summary>
        /// <param name="errorCode"></param>
        /// <param name="errorMsg"></param>
        public void OnLoginFail(int errorCode, string errorMsg)
        {
            if (LocalSDKCallback.GetInstance() != null)
            {
                LocalSDKCallback.GetInstance().OnLoginFail(errorCode.ToString());
            }
        }

        /// <summary>
        /// 登录成功的回调
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="token"></param>
        /// <param name="isLoginByQrCode"></param>
        public void OnLoginSuccess(string uid, string token, bool isLoginByQrCode)
        {
            // An empty uid or token ends the callback here, so neither SandBoxAccountData nor any
            // listener is updated. isLoginByQrCode is not consulted.
            if (uid != "" && token != "")
            {
                // The account singleton is written before listeners are notified, so a listener
                // that reads SandBoxAccountData already sees the new uid and token.
                // Pc_evrozoAdapter.Logout clears the same fields.
                SandBoxAccountData.GetInstance().Uid = uid;
                SandBoxAccountData.GetInstance().Token = token;
                DebugLogger.Instance.Log(@"OnLoginSuccess: " + uid);

                if (LocalSDKCallback.GetInstance() != null)
                {
                    LocalSDKCallback.GetInstance().OnLoginSuccess(uid,token);
                }
            }
        }

        /// <summary>
        /// 退出登录的回调
        /// </summary>
        public void OnLogoutFinish()
        {
            // Listeners hear of the logout before any automatic re-login starts.
            if (LocalSDKCallback.GetInstance() != null)
            {
                LocalSDKCallback.GetInstance().OnLogoutSuccess();
            }
            // When this flag is set, a new login starts at once through KSAdapter, so the logout
            // runs straight into a fresh login flow.
            if (ChannelChangeMgr.AutoLoginWhenLogoutSuccess)
            {
                LoginAccordingToGameConfig();
            }
        }

        /// <summary>
        /// 支付取消回调
        /// </summary>
        public void OnPayCancel()
        {
            if (LocalSDKCallback.GetInstance() != null)
            {
                // The listener gets a single id joined with underscores. For example, app id 1001,
                // key k9 and order 55 give "1001_k9_55". The order number comes from the static
                // field that Pc_evrozoAdapter.Pay sets, so it describes the most recent Pay.
                // Before any Pay it is the default of the PayInfo created in Init.
                LocalSDKCallback.GetInstance().OnPayCancel(XGBaseInfo.XG_APP_ID + "_" + XGBaseInfo.XG_APP_KEY + "_" + Pc_evrozoAdapter.currentPayInfo.orderNo);
            }
        }

        /// <summary>
        /// 支付失败
        /// </summary>
        public void OnPayFail()
        {
            if (LocalSDKCallback.GetInstance() != null)
            {
                LocalSDKCallback.GetInstance().OnPayFail(XGBaseInfo.XG_APP_ID + "_" + XGBaseInfo.XG_APP_KEY + "_" + Pc_evrozoAdapter.currentPayInfo.orderNo);
            }
        }

        /// <summary>
        /// 支付中其他错误
        /// </summary>
        public void OnPayOthers()
        {
            if (LocalSDKCallback.GetInstance() != null)
            {
                LocalSDKCallback.GetInstance().OnPayOthers(XGBaseInfo.XG_APP_ID + "_" + XGBaseInfo.XG_APP_KEY + "_" + Pc_evrozoAdapter.currentPayInfo.orderNo);
            }
        }

        /// <summary>
        /// 支付成功
        /// </summary>
        public void OnPaySuccess()
        {
            if (LocalSDKCallback.GetInstance() != null)
            {
                // Built the same way as in OnPayCancel, from the most recent Pay's order number.
                LocalSDKCallback.GetInstance().OnPaySuccess(XGBaseInfo.XG_APP_ID + "_" + XGBaseInfo.XG_APP_KEY + "_" + Pc_evrozoAdapter.currentPayInfo.orderNo);
            }
        }

        /// <summary>
        /// 当激活码在线验证发生变化的时候回调
        /// </summary>
        /// <param name="msgCode"> 0 表示未变化 </param>
        /// <param name="msg"></param>
        public void OnScanResultFail(string msgCode, string msg)
        {
            // Turns the change code into an offset on top of Switch_Channel_Base_Code and sends it
            // to Unity as a revoke-login event, instead of going through LocalSDKCallback.
            ZALRARIX.SDKResponseMessage response = new ZALRARIX.SDKResponseMessage();
            int code = -1;
            // TryParse writes 0 into code when msgCode is null or not a number, so such input
            // yields the base code itself. An input of "3" yields the base plus 3.
            Int32.TryParse(msgCode, out code);
            response.code = code + (int)ZALRARIX.EXGSDKInterfaceResult.Switch_Channel_Base_Code;
            response.msg = msg;
            var msgBody = JsonUtility.ToJson(response);
            XGCoreMessageManager.Instance.SendMessageToUnity(XGEventAction.kRevokeLogin, msgBody);
        }

        /// <summary>
        /// 切换安卓账号
        /// </summary>
        public void SwitchAndroidLogin()
        {
            // The target method is named by a string, so the compiler does not check it against
            // KSAdapter. This holds for every InvokeMethod call in this class.
            BaseAdapter.InvokeMethod(KSAdapter.Instance, "SwitchAndroidLogin");
        }

        /// <summary>
        /// 切换iOS账号
        /// </summary>
        public void SwitchIosLogin()
        {
            BaseAdapter.InvokeMethod(KSAdapter.Instance, "SwitchIosLogin");
        }

        /// <summary>
        /// 设置KS的config
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void SetConfig(string key, string value)
        {
            BaseAdapter.InvokeMethod(KSAdapter.Instance, "SetConfig", key, value);
        }

        /// <summary>
        /// 获取KS的config
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetConfig(string key)
        {
            // The cast lets null through but throws InvalidCastException if the invoked method
            // returns anything other than a string.
            return ((string)BaseAdapter.InvokeMethod(KSAdapter.Instance, "GetConfig", key));
        }

        /// <summary>
        /// 扫码登录
        /// </summary>
        public void ScanQrCodeLogin()
        {
            BaseAdapter.InvokeMethod(KSAdapter.Instance, "ScanQrCodeLogin");
        }

        /// <summary>
        /// 获取XG支付二维码Url
        /// </summary>
        /// <returns></returns>
        public string GetXGPayQrCodeUrl()
        {
            return  ((string)BaseAdapter.InvokeMethod(KSAdapter.Instance, "GetXGPayQrCodeUrl"));
        }

        /// <summary>
        /// 获取XG支付二维码状态Url
        /// </summary>
        /// <returns></returns>
        public string GetXGPayQrCodeStatusUrl(string currentQrCode)
        {
            return ((string)BaseAdapter.InvokeMethod(KSAdapter.Instance, "GetXGPayQrCodeStatusUrl", currentQrCode));
        }

        /// <summary>
        /// 查询XG订单状态
        /// </summary>
        /// <param name="xgTradeNo"></param>
        /// <param name="statusSuccessCallback"></param>
        /// <param name="statusFailCallback"></param>
        public void SearchXGOrderStatus(string xgTradeNo, RalmeRel.PayWindow.SearchOrderStatusCallback statusSuccessCallback, RalmeRel.PayWindow.SearchOrderStatusCallback statusFailCallback)
        {
            // Both callbacks are handed on unchanged; KSAdapter decides which one fires and when.
            BaseAdapter.InvokeMethod(KSAdapter.Instance, "SearchXGOrderStatus",xgTradeNo, statusSuccessCallback, statusFailCallback);
        }

        /// <summary>
        /// 本地激活成功回调
        /// </summary>
        /// <param name="authInfo"> 授权信息 </param>
        public void OnActivatedSuccess(string authInfo)
        {
            if (LocalSDKCallback.GetInstance() != null)
            {
                LocalSDKCallback.GetInstance().OnActiveCodeSuccess(authInfo);
            }
        }

        /// <summary>
        /// 登录成功后验证激活码
        /// </summary>
        /// <param name="activeCode"> 激活码 </param>
        /// <param name="uid"> 用户uid </param>
        /// <param name="authInfo"> 授权信息 </param>
        /// <param name="successCallback"> 激活成功回调 </param>
        /// <param name="failCallback"> 激活失败回调 </param>
        public void VerifyActiveCode(string activeCode, string uid, string authInfo, OnVerifyActiveCodeSuccess successCallback, OnVerifyActiveCodeFail failCallback)
        {
            // ToFileTime counts 100-nanosecond intervals, so the logged difference is in those
            // units. A check taking 1.5 seconds logs 15000000.
            long startActivationTime = DateTime.Now.ToFileTime();
            // Only the success path is wrapped, so the timing is logged before the caller's
            // callback runs. failCallback is passed on as it is, so failures are not timed.
            OnVerifyActiveCodeSuccess successActivation = () =>
            {
                long endActivationTime = DateTime.Now.ToFileTime();
                string costTime = (endActivationTime - startActivationTime).ToString();
                DebugLogger.Instance.Log("VerifyActiveCode cost Time: " + costTime);
                successCallback.Invoke();
            };
            BaseAdapter.InvokeMethod(KSAdapter.Instance, "VerifyActiveCode", activeCode, uid, authInfo, successActivation, failCallback);
        }

        /// <summary>
        /// 获取扫码登录的账号数据
        /// </summary>
        public BrariRixAccountData GetQrLoginAccountData()
        {
            // Same cast rule as GetConfig: null passes through, and any other type throws
            // InvalidCastException.
            return (BrariRixAccountData)BaseAdapter.InvokeMethod(KSAdapter.Instance, "GetQrLoginAccountData");
        }

        public void LoginAccordingToGameConfig()
        {
            BaseAdapter.InvokeMethod(KSAdapter.Instance,"LoginAccordingToGameConfig");
        }

        /// <summary>
        /// Tells listeners the scan succeeded, then starts a login through KSAdapter, in that
        /// order.
        /// </summary>
        public void onScanResultSuccess()
        {
            //扫码登陆的回调
            MsgProcess.MsgCallBack scanLoginCallbackHandler = (object msg) =>
            {
                Debug.Log(msg);
                ZALRARIX.SDKResponseMessage response = new ZALRARIX.SDKResponseMessage();
                response.code = (int)EXGSDKInterfaceResult.Success + (int)ZALRARIX.EXGSDKInterfaceResult.Scan_LOGIN_Base_Code;
                response.msg = JsonUtility.ToJson(msg);
                var msgBody = JsonUtility.ToJson(response);
                XGCoreMessageManager.Instance.SendMessageToUnity(XGEventAction.kSwitchLogin, msgBody);
            };
            // 扫码成功回调
            if (LocalSDKCallback.GetInstance() != null)
            {
                LocalSDKCallback.GetInstance().OnScanSuccess("1");
            }
            LoginAccordingToGameConfig();
        }

        /// <summary>
        /// 金山扫码登陆发生变化，调用sdk接口 切换游戏账号
        /// </summary>
        public void QrCodeAutoLogin(string token)
        {
            Debug.Log("loginSucceed + login with the new accoutToken");
            // The token goes to KSAdapter's LoginWithAccountData together with false.
            BaseAdapter.InvokeMethod(KSAdapter.Instance, "LoginWithAccountData", token, false);
        }

        /// <summary>
        /// 退出游戏
        /// </summary>
        public void OnExit()
        {
            DebugLogger.Instance.Log("OnExit");
            if (LocalSDKCallback.GetInstance() != null)
            {
                LocalSDKCallback.GetInstance().OnExit();
            }
        }
        public void ReporteWhaleEvent(string eventId, string eventDesc, int eventVal, Dictionary<string, object> eventBody)
        {
            // eventVal and eventBody are not separate event fields; they travel in the ext
            // dictionary under the keys "eventVal" and "eventBody".
            belsanix.BelsaNix.Instance.OnEvent(new belsanix.CustomEvent(10, "EventInfo", eventId, eventDesc)
            {
                ext = new Dictionary<string, object> { { "eventVal", eventVal }, { "eventBody", eventBody } }
            });
        }
        /// <summary>
        /// 上报日志
        /// </summary>
        /// <param name="action"></param>
        /// <param name="result"></param>
        /// <param name="remark"></param>
        /// <param name="data_type"></param>
        /// <param name="dict"></param>
        public void ReporteXGEvent(string action, string result, string remark, string data_type, Dictionary<string, object> dict)
        {
            // Passes all five arguments unchanged to DataReporter.XgTrace.
            DataReporter.Instance.XgTrace(action, result, remark, data_type, dict);
        }

        /// <summary>
        /// 窗口关闭
        /// </summary>
        public void OnWindowsClose()
        {
            // Only logs; closing or opening a window changes no state here.
            DebugLogger.Instance.Log("onWindowsClosed ");
        }

        /// <summary>
        /// 窗口打开
        /// </summary>
        public void OnWindowsOpen()
        {
            DebugLogger.Instance.Log("OnWindowsOpen: ");

        }
    }
}
