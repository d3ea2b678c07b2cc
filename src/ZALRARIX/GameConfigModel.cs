using UnityEngine.Networking;

namespace ZALRARIX
{
    public class GameConfigModel : Singleton<GameConfigModel>
    {
        /// <summary>
        /// The parameter name reuses the gift callback's name, but this callback receives the game
        /// config reply.
        /// </summary>
        public void GetConfig(MsgProcess.MsgCallBack exchangeGiftCallbackProcess,
            MsgProcess.MsgCallBack netWorkErrorProcess)
        {
        }
    }
}
