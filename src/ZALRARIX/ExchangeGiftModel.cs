using UnityEngine.Networking;

namespace ZALRARIX
{
    public class ExchangeGiftModel : Singleton<ExchangeGiftModel>
    {
        /// <summary>
        /// Takes the whole GiftCodeInfo rather than separate uid and code strings.
        /// </summary>
        public void ExchangeGift(GiftCodeInfo giftCodeInfo, MsgProcess.MsgCallBack exchangeGiftCallbackProcess,
            MsgProcess.MsgCallBack netWorkErrorProcess)
        {
        }
    }
}
