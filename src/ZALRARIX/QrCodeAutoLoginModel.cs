/*
 * Sends a token-based login request as a signed POST carrying the config's app id, channel id and
 * the token, signed with the config's app key. It runs as a coroutine on CallbackWrapper and
 * passes no separate network-error callback.
 */
using UnityEngine.Networking;

namespace ZALRARIX
{
    public class QrCodeAutoLoginModel : Singleton<QrCodeAutoLoginModel>
    {
        public void AutoLoginByToken(string token, MsgProcess.MsgCallBack callBack)
        {
            HttpRequestParams requestParams = new HttpRequestParams();
            requestParams.AddParam("xgAppId", ChannelConfigManager.Instance.GetXgAppId());
            requestParams.AddParam("channelId", ChannelConfigManager.Instance.GetChannelId());
            requestParams.AddParam("token", token);
            requestParams.Sign(ChannelConfigManager.Instance.GetXgAppKey());
            CallbackWrapper.Instance.StartCoroutine(HttpClient.Post(ServiceApi.Instance.GetQrCodeAutohLoginUrl(), requestParams.GetRequestBody(), callBack));
        }
    }
}
