using Cs;
using UnityEngine;

namespace ZALRARIX
{
    public class ServiceApi : Singleton<ServiceApi>
    {
        /// <summary>
        /// Paths here are relative and carry no leading slash or host.
        /// </summary>
        private const string REQUEST_XG_ACTIVATION_CODE_URL = "activation/code/request";

        private const string VERIFY_XG_ACTIVATION_CODE_URL = "activation/code/exchange";

        private const string EXCHANGE_GIFT_URL = "push/gift/exchange";

        private const string GET_PAY_QRCODE = "pay/qrcode/init";

        private const string FETCH_PAY_QRCODE_STATUS = "pay/qrcode/status";

        private const string GET_LOGIN_QRCODE = "account/qrcode/gen";

        private const string GET_AUTO_LOGIN_QRCODE = "account/qrcode/loginByToken";

        private const string FETCH_LOGIN_QRCODE_STATUS = "account/qrcode/status";

        /// <summary>
        /// Shared by the login and pay QR flows, since its path sits under neither the account nor
        /// the pay prefix.
        /// </summary>
        private const string INVALID_QRCODE = "qrcode/invalid";

        /// <summary>
        /// Unlike the other paths, this one ends in "?", so query parameters can be appended
        /// straight after it with no separator.
        /// </summary>
        private const string GET_GAME_CONFIG = "getGameConfig?";

        private const string ACCOUNT_BEHAVIOR = "account/behavior/request";

        private const string QUERY_ORDER_STATUS = "pay/query-order-status";

        /// <summary>
        /// Each URL getter as shown returns null, so callers must cope with a null address.
        /// </summary>
        public string GetGameConfigUrl()
        {
            return null;
        }

        public string GetRequestActiivationCodeUrl()
        {
            return null;
        }

        public string GetVerifyActiivationCodeUrl()
        {
            return null;
        }

        public string GetExchangeGiftUrl()
        {
            return null;
        }

        public string GetQrCodeAutohLoginUrl()
        {
            return null;
        }

        /// <summary>
        /// One address serves both first generation and refresh of the login QR code.
        /// </summary>
        public string GetOrRefreshLoginQrCodeUrl()
        {
            return null;
        }

        public string FetchQrCodeLoginStatusUrl()
        {
            return null;
        }


        /// <summary>
        /// One address serves both first generation and refresh of the pay QR code.
        /// </summary>
        public string GetOrRefreshPayQrCodeUrl()
        {
            return null;
        }

        public string FetchQrCodePayStatusUrl()
        {
            return null;
        }

        public string GetInvalidQrCodeUrl()
        {
            return null;
        }

        public string GetAccountBehaviorUrl()
        {
            return null;
        }

        public string SearchOrderStatusUrl()
        {
            return null;
        }
    }
}
