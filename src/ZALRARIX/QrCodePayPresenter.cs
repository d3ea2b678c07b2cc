using LitJson;

namespace ZALRARIX
{
    /// <summary>
    /// Asks the server for the pay code of an order and for its status, and hands the answers
    /// (the reply's data) to its window.
    /// </summary>
    public class QrCodePayPresenter
    {
        public QrCodePayWindow View;

        /// <summary>
        /// The order the window's code pays.
        /// </summary>
        private string m_TradeNo;

        public void ResetQrCodeStatus()
        {
            View.currentStatus = "";
        }

        /// <summary>
        /// A status request of the old code still out does not hold up the new code's polls.
        /// </summary>
        public void ResetCountdownStatus()
        {
            View.isFetchingQrCode = false;
        }

        public void ShouldGenerualQrCode(object data, bool isFresh)
        {
            m_TradeNo = (string)data;
            __Post(ServiceApi.Instance.GetOrRefreshPayQrCodeUrl(), "tradeNo", m_TradeNo, __OnReply);
        }

        public void FetchShouldShowQrCode(bool isRefresh)
        {
            View.ShouldShowQrCodePayImage(m_TradeNo, isRefresh);
        }

        public void FetchQrCodePayStatus(string qrCode)
        {
            View.isFetchingQrCode = true;
            __Post(ServiceApi.Instance.FetchQrCodePayStatusUrl(), "qrCode", qrCode, __OnReply);
        }

        private void __Post(string url, string key, string value, MsgProcess.MsgCallBack callBack)
        {
            HttpRequestParams requestParams = new HttpRequestParams();
            requestParams.AddParam("xgAppId", ChannelConfigManager.Instance.GetXgAppId());
            requestParams.AddParam("channelId", ChannelConfigManager.Instance.GetChannelId());
            requestParams.AddParam(key, value);
            requestParams.Sign(ChannelConfigManager.Instance.GetXgAppKey());
            CallbackWrapper.Instance.StartCoroutine(HttpClient.Post(url, requestParams.GetRequestBody(), callBack, __OnNetWorkError));
        }

        private void __OnReply(object msg)
        {
            View.isFetchingQrCode = false;
            JsonData reply = JsonMapper.ToObject(msg as string);
            if ((int)reply["code"] == 0)
                View.ShouldShowQrCodePayStatus(reply["data"]);
            else
                XGLog.Warning("qr pay: " + msg);
        }

        private void __OnNetWorkError(object msg)
        {
            View.isFetchingQrCode = false;
            XGLog.Warning("qr pay: " + msg);
        }
    }
}
