/*
 * Requests the game config; a reply with code 0 and data replaces GameConfigManager's GameConfig,
 * and a network error is only logged.
 */
using LitJson;

namespace ZALRARIX
{
    /// <summary>
    /// Fetches the game config from the server into GameConfigManager.
    /// </summary>
    public class GmaeConfigPresenter
    {
        public void GetGameConfig()
        {
            GameConfigModel.Instance.GetConfig(__OnGameConfig, __OnNetWorkError);
        }

        private void __OnGameConfig(object msg)
        {
            JsonData reply = JsonMapper.ToObject(msg as string);
            // Any other reply, such as a nonzero code, leaves the config held before in place.
            if (reply.ContainsKey("data") && reply["data"] != null && (int)reply["code"] == 0)
            {
                GameConfigManager.Instance.GameConfig = JsonMapper.ToObject<GameConfig>(reply["data"].ToJson());
            }
        }

        private void __OnNetWorkError(object msg)
        {
            XGLog.Warning("game config: " + msg);
        }
    }
}
