/*
 * Builds the URLs of the HTTP services by joining ServiceSettings.BaseUrl with fixed paths, and
 * the request models post to these URLs. Nothing is cached, so a change to the base URL shows up
 * in the next call.
 */
using Cs;
using UnityEngine;

namespace ZALRARIX
{
    public class ServiceApi : Singleton<ServiceApi>
    {
        private const string REQUEST_XG_ACTIVATION_CODE_URL = "activation/code/request";

        private const string VERIFY_XG_ACTIVATION_CODE_URL = "activation/code/exchange";

        private const string EXCHANGE_GIFT_URL = "push/gift/exchange";

        private const string GET_PAY_QRCODE = "pay/qrcode/init";

        private const string FETCH_PAY_QRCODE_STATUS = "pay/qrcode/status";

        private const string GET_LOGIN_QRCODE = "account/qrcode/gen";

        private const string GET_AUTO_LOGIN_QRCODE = "account/qrcode/loginByToken";

        private const string FETCH_LOGIN_QRCODE_STATUS = "account/qrcode/status";

        private const string INVALID_QRCODE = "qrcode/invalid";

        /// <summary>
        /// The trailing "?" lets GameConfigModel append its query straight after, as
        /// getGameConfig?xgAppId=&lt;id&gt;&amp;channelId=&lt;id&gt;.
        /// </summary>
        private const string GET_GAME_CONFIG = "getGameConfig?";

        private const string ACCOUNT_BEHAVIOR = "account/behavior/request";

        private const string QUERY_ORDER_STATUS = "pay/query-order-status";

        /// <summary>
        /// Each URL is the services' base URL (the setting) and its path.
        /// </summary>
        public string GetGameConfigUrl()
        {
            // The base URL and path are concatenated as they are, so the base URL needs its own
            // trailing separator for the path to land in the right place.
            return ServiceSettings.BaseUrl + GET_GAME_CONFIG;
        }

        public string GetRequestActiivationCodeUrl()
        {
            // The request and exchange paths share activation/code/; RequestActivationCode uses
            // the first and VerifyActivationCode the second.
            return ServiceSettings.BaseUrl + REQUEST_XG_ACTIVATION_CODE_URL;
        }

        public string GetVerifyActiivationCodeUrl()
        {
            return ServiceSettings.BaseUrl + VERIFY_XG_ACTIVATION_CODE_URL;
        }

        public string GetExchangeGiftUrl()
        {
            return ServiceSettings.BaseUrl + EXCHANGE_GIFT_URL;
        }

        public string GetQrCodeAutohLoginUrl()
        {
            // Used by QrCodeAutoLoginModel; the QR-code login and pay URLs below are built the
            // same way.
            return ServiceSettings.BaseUrl + GET_AUTO_LOGIN_QRCODE;
        }

        public string GetOrRefreshLoginQrCodeUrl()
        {
            return ServiceSettings.BaseUrl + GET_LOGIN_QRCODE;
        }

        public string FetchQrCodeLoginStatusUrl()
        {
            return ServiceSettings.BaseUrl + FETCH_LOGIN_QRCODE_STATUS;
        }


        public string GetOrRefreshPayQrCodeUrl()
        {
            return ServiceSettings.BaseUrl + GET_PAY_QRCODE;
        }

        public string FetchQrCodePayStatusUrl()
        {
            return ServiceSettings.BaseUrl + FETCH_PAY_QRCODE_STATUS;
        }

        public string GetInvalidQrCodeUrl()
        {
            return ServiceSettings.BaseUrl + INVALID_QRCODE;
        }

        public string GetAccountBehaviorUrl()
        {
            return ServiceSettings.BaseUrl + ACCOUNT_BEHAVIOR;
        }

        public string SearchOrderStatusUrl()
        {
            return ServiceSettings.BaseUrl + QUERY_ORDER_STATUS;
        }
    }
}
