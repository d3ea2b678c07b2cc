using Cs;
using UnityEngine;
using UnityEngine.Networking;

namespace ZALRARIX
{
    public class ActivationCodeModel : Singleton<ActivationCodeModel>
    {
        public void RequestActivationCode(string uid, string authInfo, MsgProcess.MsgCallBack callback,
            MsgProcess.MsgCallBack netWorkCallback)
        {
        }

        /// <summary>
        /// Unlike RequestActivationCode, this has no separate network-error callback.
        /// </summary>
        public void VerifyActivationCode(string uid, string authInfo, string activationCode,
            MsgProcess.MsgCallBack callback)
        {
        }
    }
}
