using System.Collections.Generic;
using UnityEngine;

namespace ZALRARIX
{
    public class LanguageManager : Singleton<LanguageManager>
    {
        private Dictionary<string, string> dict;

        public void Init()
        {
        }

        public void SetLanguage(string language)
        {
        }

        /// <summary>
        /// As shown, this returns null for any key, so display code needs its own fallback text.
        /// </summary>
        public string GetValue(string key)
        {
            return null;
        }
    }
}
