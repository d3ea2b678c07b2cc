/*
 * Sends a signed POST that redeems a gift code for one role on one server. The app id and channel
 * id come from the channel config, and the uid, code, role and server come from the GiftCodeInfo.
 * Sign with the config's app key comes last. The request runs as a coroutine on CallbackWrapper,
 * so the answer arrives through the callbacks.
 */
using UnityEngine.Networking;

namespace ZALRARIX
{
    public class ExchangeGiftModel : Singleton<ExchangeGiftModel>
    {
        public void ExchangeGift(GiftCodeInfo giftCodeInfo, MsgProcess.MsgCallBack exchangeGiftCallbackProcess,
            MsgProcess.MsgCallBack netWorkErrorProcess)
        {
            HttpRequestParams requestParams = new HttpRequestParams();
            requestParams.AddParam("xgAppId", ChannelConfigManager.Instance.GetXgAppId());
            requestParams.AddParam("channelId", ChannelConfigManager.Instance.GetChannelId());
            requestParams.AddParam("uid", giftCodeInfo.Uid);
            requestParams.AddParam("giftCode", giftCodeInfo.Cdkey);
            requestParams.AddParam("roleId", giftCodeInfo.RoleId);
            requestParams.AddParam("serverId", giftCodeInfo.ServerId);
            requestParams.Sign(ChannelConfigManager.Instance.GetXgAppKey());
            CallbackWrapper.Instance.StartCoroutine(HttpClient.Post(ServiceApi.Instance.GetExchangeGiftUrl(), requestParams.GetRequestBody(), exchangeGiftCallbackProcess, netWorkErrorProcess));
        }
    }
}
