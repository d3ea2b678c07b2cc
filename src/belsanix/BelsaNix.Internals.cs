using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;

namespace belsanix
{
    /// <summary>
    /// BelsaNix's construction (the header attributes, the timers), the attributes it adds, the
    /// account register and pay start reports, the init and login timeouts, and the sender it
    /// sends through.
    /// </summary>
    public partial class BelsaNix
    {
        private BelsaNix()
        {
            Log.Logger = new UnityLogger();
            timmers = new Dictionary<string, BelsaNixTimmer>();
            byte[] uuid = new byte[64];
            wDeviceId = Encoding.ASCII.GetString(uuid, 0, UUIDDLLForUnityC.getSimpleUUid(ref uuid[0]));
            isGetWDeviceId = true;
            // Every report carries these; "_time" is when this session of the SDK started.
            headerAttributes = new Dictionary<string, object>
            {
                ["_time"] = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                ["DeviceId"] = wDeviceId
            };
        }

        /// <summary>
        /// Adds the attributes to the headers of every later report; with keepExisting, a key the
        /// headers already hold keeps its value.
        /// </summary>
        private void AddAttributes(Dictionary<string, object> attributes, bool keepExisting)
        {
            foreach (KeyValuePair<string, object> kv in attributes)
            {
                if (!keepExisting || !headerAttributes.ContainsKey(kv.Key))
                {
                    headerAttributes[kv.Key] = kv.Value;
                }
            }
        }

        private void OnAccountRegister(string accountId, Dictionary<string, object> ext)
        {
            Send(new PublicInfo(OpType.Action_OnAccountRegister, "onAccountRegister", accountId, ext));
        }

        private void onPay(PayInfo payInfo)
        {
            Send(new PayInfo(OpType.Action_OnPay, payInfo));
        }

        private void HandlerErrorInit(string arg)
        {
            // The entry is gone once the init succeeded, or a login or a later init ended it.
            BelsaNixTimmer timmer;
            if (!timmers.TryGetValue("initTimmer", out timmer))
                return;
            timmers.Remove("initTimmer");
            initTimmer = null;
            Send(new InitEventInfo(buildEventId(100, "", "HANDLER_GAME_INIT_TIMEOUT"), "游戏初始化超时", "", BelsaNixTimmer.GetRunTime(timmer.BaseTime, timmer.EndTime)));
        }

        private void HandlerErrorLogin(string channelCode)
        {
            BelsaNixTimmer timmer = loginTimmer;
            timmers.Remove("loginTimmer");
            loginTimmer = null;
            if (timmer == null)
                return;
            Send(new InitEventInfo(buildEventId(100, channelCode ?? "", "HANDLER_GAME_LOGIN_TIMEOUT"), "游戏登录超时", channelCode ?? "", BelsaNixTimmer.GetRunTime(timmer.BaseTime, timmer.EndTime)));
        }

        private static string BuildKey(string a, string b)
        {
            return a + "_" + b;
        }

        /// <summary>
        /// The bridge sends as it is; it holds the messages itself while quiet.
        /// </summary>
        private static IQuietableMessageSender defaultMessageSender(BridgeMessageSender sender)
        {
            return sender;
        }
    }
}
