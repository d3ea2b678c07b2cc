/*
 * Fetches the game config with a GET whose query is appended to a path ending in "?", as in
 * getGameConfig?xgAppId=<id>&channelId=<id>. Missing ids go in as empty URL-encoded values, and
 * the reply comes back through the callbacks.
 */
using UnityEngine.Networking;

namespace ZALRARIX
{
    public class GameConfigModel : Singleton<GameConfigModel>
    {
        public void GetConfig(MsgProcess.MsgCallBack gameConfigCallbackProcess,
            MsgProcess.MsgCallBack netWorkErrorProcess)
        {
            string url = ServiceApi.Instance.GetGameConfigUrl() + "xgAppId=" + UrlEncodeUtils.UrlEncode(ChannelConfigManager.Instance.GetXgAppId() ?? "")
                + "&channelId=" + UrlEncodeUtils.UrlEncode(ChannelConfigManager.Instance.GetChannelId() ?? "");
            CallbackWrapper.Instance.StartCoroutine(HttpClient.Get(url, gameConfigCallbackProcess, netWorkErrorProcess));
        }
    }
}
