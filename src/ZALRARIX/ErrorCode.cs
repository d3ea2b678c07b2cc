/*
 * Result codes and messages for init, login, logout, exit, network and payment outcomes. Codes are
 * grouped in bands by area: 1000 success, 2000 init, 3000 login, 4000 logout, 5000 exit, 6001–6004
 * login setup and permissions, 10000 network, 20000–20011 payment and 99999 other. All fields are
 * public static and not readonly, so any code can reassign them at runtime.
 */
namespace ZALRARIX
{
    public class ErrorCode
    {
        public static int SUCCESS = 1000;
        public static int INIT_FAILED = 2000;
        public static int LOGIN_FAILED = 3000;
        public static int LOGIN_CANCELED = 3001;
        public static int LOGOUT_FAILED = 4000;
        public static int EXIT_FAILED = 5000;
        /// <summary>
        /// These four codes have no matching MSG_ string.
        /// </summary>
        public static int LOGIN_FAILED_CHANNEL_INIT = 6001;
        public static int REQUEST_PERMISSION_FAIL = 6002;
        public static int REQUEST_PERMISSION_NOT_ENOUGH = 6003;
        public static int REFUSE_QRCODE_CRAMER_PERMISSION = 6004;
        public static int NET_ERROR = 10000;
        /// <summary>
        /// Being in the 20000 band does not mean failure: PAY_PROGRESS and PAY_SEARCH_ORDER_SUCCESS
        /// also sit here, and PAY_SEARCH_ORDER_SUCCESS has no message.
        /// </summary>
        public static int PAY_FAILED = 20000;
        public static int PAY_FAILED_CREATE_ORDER_FAILED = 20001;
        public static int PAY_FAILED_PRODUCT_TOTAL_PRICE_INVALID = 20002;
        public static int PAY_FAILED_UID_INVALID = 20003;
        public static int PAY_FAILED_PRODUCT_COUNT_INVALID = 20004;
        public static int PAY_FAILED_EXT_INVALID = 20005;
        public static int PAY_FAILED_CHANNEL_RESPONSE = 20006;
        public static int PAY_FAILED_REPEAT = 20007;
        public static int PAY_PROGRESS = 20008;
        public static int PAY_RESULT_UNKOWN = 20009;
        public static int PAY_CANCELED = 20010;
        public static int PAY_SEARCH_ORDER_SUCCESS = 20011;
        public static int OTHER_ERROR = 99999;

        /// <summary>
        /// Messages pair with codes only by name, and nothing here links them. MSG_UNKNOWN_ERROR
        /// has no code, while MSG_LOGIN_CANCEL and MSG_PAY_CANCELED go with LOGIN_CANCELED and
        /// PAY_CANCELED.
        /// </summary>
        public static string MSG_SUCCESS = "success";
        public static string MSG_INIT_FAILED = "init failed";
        public static string MSG_LOGIN_FAILED = "login failed";
        public static string MSG_LOGIN_CANCEL = "login cancel";
        public static string MSG_LOGOUT_FAILED = "logout failed";
        public static string MSG_EXIT_FAILED = "exit failed";
        public static string MSG_PAY_FAILED = "pay failed";
        public static string MSG_PAY_FAILED_CREATE_ORDER_FAILED = "pay failed, create order failed";
        public static string MSG_PAY_FAILED_PRODUCT_TOTAL_PRICE_INVALID = "pay failed, product total price invalid";
        public static string MSG_PAY_FAILED_UID_INVALID = "pay failed, uid invalid";
        public static string MSG_PAY_FAILED_PRODUCT_COUNT_INVALID = "pay failed, product count invalid";
        public static string MSG_PAY_FAILED_EXT_INVALID = "pay failed, ext invalid";
        public static string MSG_PAY_FAILED_CHANNEL_RESPONSE = "pay failed, channel response";
        public static string MSG_PAY_FAILED_REPEAT = "pay failed, repeat";
        public static string MSG_PAY_PROGRESS = "submit success, pay progress";
        public static string MSG_PAY_RESULT_UNKOWN = "pay failed, result unkown";
        public static string MSG_PAY_CANCELED = "pay cancel";
        public static string MSG_UNKNOWN_ERROR = "unknown error";
        public static string MSG_NET_ERROR = "net error";
        public static string MSG_OTHER_ERROR = "other error";
    }
}
