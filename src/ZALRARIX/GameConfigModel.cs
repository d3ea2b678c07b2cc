using UnityEngine.Networking;

namespace ZALRARIX
{
    public class GameConfigModel : Singleton<GameConfigModel>
    {
        /// <summary>
        /// The parameter name reuses the gift callback's name, but this callback receives the game
        /// config reply.
        /// </summary>
        public void GetConfig(MsgProcess.MsgCallBack exchangeGiftCallbackProcess,
            MsgProcess.MsgCallBack netWorkErrorProcess)
        {
            string url = ServiceApi.Instance.GetGameConfigUrl() + "xgAppId=" + UrlEncodeUtils.UrlEncode(ChannelConfigManager.Instance.GetXgAppId() ?? "")
                + "&channelId=" + UrlEncodeUtils.UrlEncode(ChannelConfigManager.Instance.GetChannelId() ?? "");
            CallbackWrapper.Instance.StartCoroutine(HttpClient.Get(url, exchangeGiftCallbackProcess, netWorkErrorProcess));
        }
    }
}
