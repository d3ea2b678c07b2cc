using Cs;
using UnityEngine;
using UnityEngine.Networking;

namespace ZALRARIX
{
    public class AccountBehaviorModel : Singleton<AccountBehaviorModel>
    {
        /// <summary>
        /// One callback handles the reply and a separate one handles network errors.
        /// </summary>
        public void GetAccountBehavior(string uid, MsgProcess.MsgCallBack getAccountBehaviorbackProcess,
            MsgProcess.MsgCallBack netWorkErrorProcess)
        {
        }
    }
}
