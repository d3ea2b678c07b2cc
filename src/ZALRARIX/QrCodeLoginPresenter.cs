using System.Collections.Generic;
using LitJson;

namespace ZALRARIX
{
    /// <summary>
    /// Asks the server for login codes and their scan status and hands the answers to its window;
    /// a presenter with no window yet opens the window with the first code.
    /// </summary>
    public class QrCodeLoginPresenter
    {
        /// <summary>
        /// The login URL of each code the server gave, which the window draws.
        /// </summary>
        private static readonly Dictionary<string, string> s_QrCodeUrls = new Dictionary<string, string>();

        public QrCodeLoginWindow View;

        public void FetchQrLoginCode()
        {
            if (View != null)
                View.isFetchingQrCode = true;
            __Post(ServiceApi.Instance.GetOrRefreshLoginQrCodeUrl(), null, __OnQrLoginCode);
        }

        public string GetQrPayUrl(object data)
        {
            string url;
            s_QrCodeUrls.TryGetValue(data.ToString(), out url);
            return url;
        }

        public void FetchScanQrCodeStatus()
        {
            __Post(ServiceApi.Instance.FetchQrCodeLoginStatusUrl(), View.currentQrCode, __OnScanStatus);
        }

        private void __Post(string url, string qrCode, MsgProcess.MsgCallBack callBack)
        {
            HttpRequestParams requestParams = new HttpRequestParams();
            requestParams.AddParam("xgAppId", ChannelConfigManager.Instance.GetXgAppId());
            requestParams.AddParam("channelId", ChannelConfigManager.Instance.GetChannelId());
            if (qrCode != null)
                requestParams.AddParam("qrCode", qrCode);
            requestParams.Sign(ChannelConfigManager.Instance.GetXgAppKey());
            CallbackWrapper.Instance.StartCoroutine(HttpClient.Post(url, requestParams.GetRequestBody(), callBack, __OnNetWorkError));
        }

        private static JsonData __Data(object msg)
        {
            JsonData reply = JsonMapper.ToObject(msg as string);
            return (int)reply["code"] == 0 ? reply["data"] : null;
        }

        private void __OnQrLoginCode(object msg)
        {
            JsonData data = __Data(msg);
            if (View != null)
                View.isFetchingQrCode = false;
            if (data == null)
            {
                XGLog.Warning("qr login code: " + msg);
                return;
            }
            string qrCode = (string)data["qrCode"];
            s_QrCodeUrls[qrCode] = (string)data["qrCodeUrl"];
            if (View == null)
                WinManager.Instance.ShowUI("QrCodeLoginWindow", qrCode);
            else
                View.ShowQrCodeLoginImage(qrCode, true);
        }

        /// <summary>
        /// A confirmed code signs its account in, then the window closes.
        /// </summary>
        private void __OnScanStatus(object msg)
        {
            JsonData data = __Data(msg);
            if (data == null)
            {
                XGLog.Warning("qr login status: " + msg);
                return;
            }
            string status = (string)data["status"];
            View.ShowQrCodeLoginStatus(status);
            // Polls overlap, so a confirmed code can be answered twice: the first answer spends it.
            if (status == "confirmed" && View.currentQrCode != "")
            {
                View.currentQrCode = "";
                string token = (string)data["token"];
                QrCodeLoginAuthInfoManager.Instance.AuthInfo = token;
                KSCallbackImpl.Instance.OnLoginSuccess((string)data["uid"], token, true);
                WinManager.Instance.CloseUI("QrCodeLoginWindow");
            }
        }

        private void __OnNetWorkError(object msg)
        {
            if (View != null)
                View.isFetchingQrCode = false;
            XGLog.Warning("qr login: " + msg);
        }
    }
}
