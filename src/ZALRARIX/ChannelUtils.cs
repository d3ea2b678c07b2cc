/*
 * Reads user data out of channel responses: the user id from a Base64 JSON auth blob, and a
 * "channelName|userId" string from a result dictionary.
 */
using System.Collections.Generic;

namespace ZALRARIX
{
    public class ChannelUtils : Singleton<ChannelUtils>
    {
        public string GetUidByAuthInfo(string authInfo)
        {
            string uid = Base64Utils.Instance.Decode(authInfo);
            uid = JsonParser.DecodeJsonString(uid, "user_id");
            return uid;
        }

        public string GetChannelCode(Dictionary<string, object> retTable)
        {
            string channelCode = "";
            string user_bind_uid = "";

            // A missing key or null dictionary leaves that part empty; a present key with a null
            // value throws on ToString.
            if (DictionaryUtils.DictContainsKey(retTable, "channelId"))
            {
                channelCode = retTable["channelId"].ToString();
            }

            if (DictionaryUtils.DictContainsKey(retTable, "userId"))
            {
                user_bind_uid = retTable["userId"].ToString();
            }

            return XGConfig.CHANNEL_NAMES[channelCode] + "|" + user_bind_uid;
        }
    }
}
