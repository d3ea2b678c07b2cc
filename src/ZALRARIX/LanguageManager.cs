using System.Collections.Generic;
using UnityEngine;

namespace ZALRARIX
{
    public class LanguageManager : Singleton<LanguageManager>
    {
        private Dictionary<string, string> dict;

        public void Init()
        {
            SetLanguage("zh");
        }

        /// <summary>
        /// Loads the strings of a language from XGSDK/Language/&lt;language&gt; (a JSON object).
        /// </summary>
        public void SetLanguage(string language)
        {
            dict = new Dictionary<string, string>();
            TextAsset asset = Resources.Load<TextAsset>("XGSDK/Language/" + language);
            Dictionary<string, object> strings = asset == null ? null : Google.MiniJSON.Json.Deserialize(asset.text) as Dictionary<string, object>;
            if (strings != null)
            {
                foreach (KeyValuePair<string, object> kv in strings)
                {
                    dict[kv.Key] = kv.Value as string;
                }
            }
        }

        /// <summary>
        /// Null for a key the language lacks, so display code needs its own fallback text.
        /// </summary>
        public string GetValue(string key)
        {
            string value;
            return dict != null && dict.TryGetValue(key, out value) ? value : null;
        }
    }
}
