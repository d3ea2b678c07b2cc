using UnityEngine.Networking;

namespace ZALRARIX
{
    public class QrCodeAutoLoginModel : Singleton<QrCodeAutoLoginModel>
    {
        /// <summary>
        /// The only callback here receives the reply; there is no separate network-error callback.
        /// </summary>
        public void AutoLoginByToken(string token, MsgProcess.MsgCallBack callBack)
        {
        }
    }
}
