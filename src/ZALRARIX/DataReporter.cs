using System;
using System.Collections.Generic;
using LitJson;
using SYVORO;
using UnityEngine;
using ZALRARIX;

namespace ZALRARIX
{
    public class DataReporter : Singleton<DataReporter>
    {
        private const String ACTION_INIT = "xgInit";
        private const String ACTION_CHANNEL_LOGIN_RESULT = "xgChannelLoginResult";
        private const String ACTION_CHANNEL_PAY_RESULT = "xgChannelPayResult";

        private const String ACTION_LOGIN_BEGIN = "xgLoginBegin";
        private const String ACTION_CHANNEL_LOGIN_BEGIN = "xgChannelLoginBegin";
        private const String ACTION_LAUNCH = "xgLaunch";

        private const String ACTION_PAY_BEGIN = "xgPayBegin";
        private const String ACTION_CHANNEL_PAY_BEGIN = "xgChannelPayBegin";

        private const String DATA_TYPE_LOGIN = "login";
        private const String DATA_TYPE_RECHARGE = "recharge";

        private const String ENCRYPT_KEY = "YOUR_ENCRYPT_KEY";

        private static String XG_TEST_TRACE_URL { get { return ServiceSettings.BaseUrl + "data/report"; } }
        /// <summary>
        /// 失败
        /// </summary>
        private const String RESULT_FAILURE = "failure";
        /// <summary>
        /// 成功
        /// </summary>
        private const String RESULT_SUCCESS = "success";
        /// <summary>
        /// 取消
        /// </summary>
        private const String RESULT_CANCELLED = "cancelled";


        // 通用字段
        private const String MSG_ID = "msg_id";
        private const String ACTION = "action";
        private const String RESULT = "result";
        private const String REMARK = "remark";
        private const String DATA_TYPE = "data_type";
        private const String ACTION_TIME = "action_time";
        private const String USER_ID = "uid";
        private const String CHANNELS_ID = "channel_id";
        private const String XG_APPID = "xg_appid";
        private const String DEVICE_OS = "device_os";
        private const String DEVICE_ID = "device_id";
        private const String SDK_VERSION = "sdk_version";
        private const String XG_API_VERSION = "api_version";

        private const String CONFIG_XG_MONITOR_URL = "XgMonitorUrl";

        private const String CONFIG_SDK_VERSION = "sdkVersion";

        // 由SDK填充uid
        private string uid;
        private String reportUrl;

        /// <summary>
        /// 向服务器发送日志
        /// </summary>
        /// <param name="action"></param>
        /// <param name="result"></param>
        /// <param name="remark"></param>
        /// <param name="data_type"></param>
        /// <param name="dict"></param>
        public void XgTrace(String action, String result, String remark, String data_type,
            Dictionary<string, object> dict)
        {
            Dictionary<string, object> msg = new Dictionary<string, object>();

            msg.Add(MSG_ID, DateTimeExpand.Timestamp());
            msg.Add(ACTION, action);
            if (result != null)
            {
                msg.Add(RESULT, result);
            }

            msg.Add(REMARK, remark);
            msg.Add(DATA_TYPE, data_type);
            msg.Add(ACTION_TIME, DateTimeExpand.Timestamp());
            msg.Add(DEVICE_OS, 2);
            msg.Add(XG_API_VERSION, XGVersion.ApiVersion);

            if (dict != null)
            {
                foreach (KeyValuePair<String, object> kv in dict)
                {
                    msg[kv.Key] = kv.Value;
                }
            }

            this.__PutCommonAttributes(msg);
            this.__PostXGTrace(msg);
        }

        private void __PutCommonAttributes(Dictionary<string, object> msg)
        {
            // What the event itself carries (a failure's channel code) is kept.
            Dictionary<string, object> common = new Dictionary<string, object>
            {
                { USER_ID, uid },
                { CHANNELS_ID, ChannelConfigManager.Instance.GetChannelId() },
                { XG_APPID, ChannelConfigManager.Instance.GetXgAppId() },
                { DEVICE_ID, ChannelModule.GetDeviceId() },
                { SDK_VERSION, ChannelConfigManager.Instance.Get(CONFIG_SDK_VERSION) },
            };
            foreach (KeyValuePair<string, object> kv in common)
            {
                if (!msg.ContainsKey(kv.Key))
                {
                    __AddAttributes(msg, kv.Key, kv.Value);
                }
            }
        }

        private void __PostXGTrace(Dictionary<string, object> msg)
        {
            // The monitor path of the channel config, under the services' base URL.
            string monitorPath = ChannelConfigManager.Instance.Get(CONFIG_XG_MONITOR_URL);
            reportUrl = string.IsNullOrEmpty(monitorPath) ? XG_TEST_TRACE_URL : ServiceSettings.BaseUrl + monitorPath;
#if SYVORO_TEST_TRACE

            reportUrl = XG_TEST_TRACE_URL;

#endif
            if (CallbackWrapper.Instance == null)
            {
                return;
            }
            CallbackWrapper.Instance.StartCoroutine(HttpClient.ReportPost(reportUrl, JsonMapper.ToJson(msg), __PostXgTraceSuccess, __PostXgTraceFail));
        }

        private void __PostXgTraceFail(object result)
        {
            XGLog.Warning("trace report failed: " + result);
        }

        private void __PostXgTraceSuccess(object result)
        {
            XGLog.Info("trace reported: " + result);
        }


        /// <summary>
        /// 埋快手性能日志
        /// </summary>
        /// <param name="verify_action_id"></param>
        /// <param name="action_result"></param>
        /// <param name="action_time"></param>
        /// <param name="fail_reason"></param>
        public void ReportKsLoginEventByBelsaNix(int verify_action_id, int action_result, long action_time, string fail_reason)
        {
            //渠道不为快手时，不埋该点
            if (CoreManager.Instance.ChannelIDStr != ChannelId.KWAIMINI)
            {
                return;
            }
            __ReportKsLoginEvent(new Dictionary<string, object>
            {
                { "verify_action_id", verify_action_id },
                { "action_result", action_result },
                { "action_time", action_time },
                { "fail_reason", fail_reason },
            });
        }

        public void ReportKsLoginEventByBelsaNix(int verify_action_id, int action_result, long action_time, string fail_reason, int is_autoLogin)
        {
            //渠道不为快手时，不埋该点
            if (CoreManager.Instance.ChannelIDStr != ChannelId.KWAIMINI)
            {
                return;
            }
            __ReportKsLoginEvent(new Dictionary<string, object>
            {
                { "verify_action_id", verify_action_id },
                { "action_result", action_result },
                { "action_time", action_time },
                { "fail_reason", fail_reason },
                { "is_autoLogin", is_autoLogin },
            });
        }

        private void __ReportKsLoginEvent(Dictionary<string, object> ext)
        {
            belsanix.BelsaNix.Instance.OnEvent(new belsanix.CustomEvent(10, "EventInfo", "ks_login_verify", "KS login verify") { ext = ext });
        }

        public void ReportLoginBegin()
        {
            String action = ACTION_LOGIN_BEGIN;

            String remark = DATA_TYPE_LOGIN;
            String data_type = DATA_TYPE_LOGIN;
            XgTrace(action, null, remark, data_type, null);
 
        }

        public void ReportChannelLoginBegin()
        {
            String action = ACTION_CHANNEL_LOGIN_BEGIN;

            String remark = DATA_TYPE_LOGIN;
            String data_type = DATA_TYPE_LOGIN;
            this.XgTrace(action, null, remark, data_type, null);
        }

        public void ReportAppLaunch()
        {
            String action = ACTION_LAUNCH;
            String remark = "";
            String data_type = DATA_TYPE_LOGIN;
            this.XgTrace(action, null, remark, data_type, null);
        }

        public void ReportChannelPayBegin()
        {
           
            String action = ACTION_CHANNEL_PAY_BEGIN;

            String remark = DATA_TYPE_RECHARGE;
            String data_type = DATA_TYPE_RECHARGE;
            this.XgTrace(action, null, remark, data_type, null);
        }

        public void ReportPayBegin()
        {
            
            String action = ACTION_PAY_BEGIN;

            String remark = DATA_TYPE_RECHARGE;
            String data_type = DATA_TYPE_RECHARGE;
            XgTrace(action, null, remark, data_type, null);
        }

        public void ReportLoginSuccess(string authInfo)
        {
            String action = ACTION_CHANNEL_LOGIN_RESULT;
            String result = RESULT_SUCCESS;

            // The auth info is Base64 of its JSON, as ChannelUtils reads it.
            InitChannelResult channelAuthInfoObj = JsonMapper.ToObject<InitChannelResult>(Base64Utils.Instance.Decode(authInfo));
            uid = channelAuthInfoObj.user_id;
            String remark = "" + channelAuthInfoObj.expire_time;

            String data_type = DATA_TYPE_LOGIN;

            XgTrace(action, result, remark, data_type, null);
        }

        /// <summary>
        /// 初始化成功
        /// </summary>
        public void ReportInitSuccess()
        {
            String action = ACTION_INIT;
            String result = RESULT_SUCCESS;
            String remark = "";
            String data_type = DATA_TYPE_LOGIN;
            XgTrace(action, result, remark, data_type, null);
        }

        /// <summary>
        /// 初始化失败
        /// </summary>
        /// <param name="channelCode"></param>
        /// <param name="msg"></param>
        public void ReportInitFailed(int channelCode, String msg)
        {
            String action = ACTION_INIT;
            String result = RESULT_FAILURE;
            String remark = msg;
            String data_type = DATA_TYPE_LOGIN;

            Dictionary<string, object> kv = new Dictionary<string, object>();
            kv.Add(RESULT, result);
            kv.Add(CHANNELS_ID, channelCode);
            kv.Add(REMARK, msg);
            XgTrace(action, result, remark, data_type, kv);
        }

        /// <summary>
        /// 登录失败
        /// </summary>
        /// <param name="channelCode"></param>
        /// <param name="msg"></param>
        public void ReportLoginFailed(int channelCode, String msg)
        {
            String action = ACTION_CHANNEL_LOGIN_RESULT;
            String result = RESULT_FAILURE;
            String remark = msg;
            String data_type = DATA_TYPE_LOGIN;

            Dictionary<string, object> kv = new Dictionary<string, object>();
            kv.Add(RESULT, result);
            kv.Add(CHANNELS_ID, channelCode);
            kv.Add(REMARK, msg);

            XgTrace(action, result, remark, data_type, kv);
        }

        /// <summary>
        /// 登录取消
        /// </summary>
        /// <param name="msg"></param>
        public void ReportLoginCanceled(String msg)
        {
            String action = ACTION_CHANNEL_LOGIN_RESULT;
            String result = RESULT_CANCELLED;
            String remark = msg;
            String data_type = DATA_TYPE_LOGIN;

            XgTrace(action, result, remark, data_type, null);
        }


        /// <summary>
        /// 退出结束
        /// </summary>
        public void ReportLogoutFinish()
        {
            
        }

        /// <summary>
        /// 支付成功
        /// </summary>
        /// <param name="payInfo"></param>
        /// <param name="payResult"></param>
        public void ReportPaySuccess(PayInfo payInfo, PayResult payResult)
        {
            __ReportPayResult(RESULT_SUCCESS, payInfo, payResult);
        }

        /// <summary>
        /// 支付失败
        /// </summary>
        /// <param name="payInfo"></param>
        /// <param name="payResult"></param>
        public void ReportPayFailed(PayInfo payInfo, PayResult payResult)
        {
            __ReportPayResult(RESULT_FAILURE, payInfo, payResult);
        }

        /// <summary>
        /// 支付取消
        /// </summary>
        /// <param name="payInfo"></param>
        /// <param name="payResult"></param>
        public void ReportPayCancelled(PayInfo payInfo, PayResult payResult)
        {
            __ReportPayResult(RESULT_CANCELLED, payInfo, payResult);
        }

        private void __ReportPayResult(String result, PayInfo payInfo, PayResult payResult)
        {
            Dictionary<string, object> kv = new Dictionary<string, object>();
            kv.Add("game_trade_no", payInfo == null ? "" : payInfo.orderNo);
            kv.Add("amount", payInfo == null ? 0 : payInfo.amount);
            kv.Add("code", payResult == null ? 0 : payResult.Code);
            XgTrace(ACTION_CHANNEL_PAY_RESULT, result, payResult == null ? "" : payResult.Msg, DATA_TYPE_RECHARGE, kv);
        }

        private void __AddAttributes(Dictionary<string, object> msg, String key, object value)
        {
            if (msg != null)
            {
                msg.Add(key, value);
            }
        }
    }
}
