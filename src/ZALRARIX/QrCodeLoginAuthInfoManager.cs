/*
 * Holds the auth info of a QR-code login; ClearAuthInfo resets it to null along with the stored
 * login time.
 */
using UnityEngine;

namespace ZALRARIX
{
    public class QrCodeLoginAuthInfoManager : Singleton<QrCodeLoginAuthInfoManager>
    {
        /// <summary>
        /// Seven days counted in seconds: 7 × 24 × 3600 = 604800.
        /// </summary>
        public const long LOGIN_TOKEN_VALID_TIMESTAMP = 7 * 24 * 3600;

        private string authInfo;

        private long loginTime;

        public string AuthInfo {
            get {
                return authInfo;
            }
            set {
                authInfo = value;
            }
        }

        public bool IsQRLoginAuthInfoInEffective()
        {
            return false;
        }

        public void ClearAuthInfo()
        {
            authInfo = null;
            loginTime = 0;
        }
    }
}
