using System.Collections.Generic;
using Google.MiniJSON;

namespace ZALRARIX
{
    public class JsonParser
    {
        /// <summary>
        /// The value under key as text; "" when the text is no JSON object or lacks the key.
        /// </summary>
        public static string DecodeJsonString(string json, string key)
        {
            Dictionary<string, object> dict = DecodeJsonString1(json);
            object value;
            return dict != null && dict.TryGetValue(key, out value) && value != null ? value.ToString() : "";
        }

        public static Dictionary<string, object> DecodeJsonString1(string json)
        {
            return Json.Deserialize(json) as Dictionary<string, object>;
        }
    }
}
