/*
 * Sends a signed account-behavior request for one uid. The app id and channel id come from the
 * channel config, and the form is signed with the config's app key. The request runs as a
 * coroutine on CallbackWrapper, so GetAccountBehavior returns before any answer and the reply
 * comes through one of the two callbacks.
 */
using Cs;
using UnityEngine;
using UnityEngine.Networking;

namespace ZALRARIX
{
    public class AccountBehaviorModel : Singleton<AccountBehaviorModel>
    {
        public void GetAccountBehavior(string uid, MsgProcess.MsgCallBack getAccountBehaviorbackProcess,
            MsgProcess.MsgCallBack netWorkErrorProcess)
        {
            HttpRequestParams requestParams = new HttpRequestParams();
            requestParams.AddParam("xgAppId", ChannelConfigManager.Instance.GetXgAppId());
            requestParams.AddParam("channelId", ChannelConfigManager.Instance.GetChannelId());
            requestParams.AddParam("uid", uid);
            requestParams.Sign(ChannelConfigManager.Instance.GetXgAppKey());
            CallbackWrapper.Instance.StartCoroutine(HttpClient.Post(ServiceApi.Instance.GetAccountBehaviorUrl(), requestParams.GetRequestBody(), getAccountBehaviorbackProcess, netWorkErrorProcess));
        }
    }
}
