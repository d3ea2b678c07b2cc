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
            View.isFetchingQrCode = false;
        }

        /// <summary>
        /// The code being replaced stops counting at the server, so it can no longer be paid.
        /// </summary>
        public void ResetCountdownStatus()
        {
            if (!string.IsNullOrEmpty(View.currentQrCode))
                __Post(ServiceApi.Instance.GetInvalidQrCodeUrl(), "qrCode", View.currentQrCode, null);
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
            CallbackWrapper.Instance.StartCoroutine(HttpClient.Post(url, requestParams.GetRequestBody(), callBack ?? __OnIgnored, __OnNetWorkError));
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

        private void __OnIgnored(object msg)
        {
        }

        private void __OnNetWorkError(object msg)
        {
            View.isFetchingQrCode = false;
            XGLog.Warning("qr pay: " + msg);
        }
    }
}
