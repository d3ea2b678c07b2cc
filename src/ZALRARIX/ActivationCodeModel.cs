/*
 * Requests an activation code for a uid and its auth info, then redeems one. Both are signed POSTs
 * built the same way: the config's app id and channel id, then the caller's fields, then Sign with
 * the config's app key as the last step. Both run as coroutines on CallbackWrapper, so the methods
 * return at once and results come back through the callbacks.
 */
using Cs;
using UnityEngine;
using UnityEngine.Networking;

namespace ZALRARIX
{
    public class ActivationCodeModel : Singleton<ActivationCodeModel>
    {
        public void RequestActivationCode(string uid, string authInfo, MsgProcess.MsgCallBack callback,
            MsgProcess.MsgCallBack netWorkCallback)
        {
            HttpRequestParams requestParams = new HttpRequestParams();
            requestParams.AddParam("xgAppId", ChannelConfigManager.Instance.GetXgAppId());
            requestParams.AddParam("channelId", ChannelConfigManager.Instance.GetChannelId());
            requestParams.AddParam("uid", uid);
            requestParams.AddParam("authInfo", authInfo);
            requestParams.Sign(ChannelConfigManager.Instance.GetXgAppKey());
            CallbackWrapper.Instance.StartCoroutine(HttpClient.Post(ServiceApi.Instance.GetRequestActiivationCodeUrl(), requestParams.GetRequestBody(), callback, netWorkCallback));
        }

        public void VerifyActivationCode(string uid, string authInfo, string activationCode,
            MsgProcess.MsgCallBack callback)
        {
            HttpRequestParams requestParams = new HttpRequestParams();
            requestParams.AddParam("xgAppId", ChannelConfigManager.Instance.GetXgAppId());
            requestParams.AddParam("channelId", ChannelConfigManager.Instance.GetChannelId());
            requestParams.AddParam("uid", uid);
            requestParams.AddParam("authInfo", authInfo);
            requestParams.AddParam("activationCode", activationCode);
            requestParams.Sign(ChannelConfigManager.Instance.GetXgAppKey());
            // Only one callback is passed here, so unlike RequestActivationCode, HttpClient.Post
            // gets no separate network-error callback.
            CallbackWrapper.Instance.StartCoroutine(HttpClient.Post(ServiceApi.Instance.GetVerifyActiivationCodeUrl(), requestParams.GetRequestBody(), callback));
        }
    }
}
