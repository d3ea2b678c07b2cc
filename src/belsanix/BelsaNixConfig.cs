using System;
using System.Collections.Generic;
using UnityEngine;

namespace belsanix
{
    /// <summary>
    /// The analytics config, a JSON resource: the app id and version, sections of values by key (how
    /// the messages are sent, per app), and under "sdk" the SDK's own settings (heartbeat durations).
    /// </summary>
    public class BelsaNixConfig
    {
        public const string DefaultResource = "belsanix/BelsaNixConfig";

        private readonly Dictionary<string, object> values;

        public BelsaNixConfig(string json)
        {
            values = JSON_Process.Deserialize(json) as Dictionary<string, object> ?? new Dictionary<string, object>();
        }

        /// <summary>
        /// The resource the setting BELSANIX_CONFIG names, else the one that ships.
        /// </summary>
        public static BelsaNixConfig Load()
        {
            string path = Environment.GetEnvironmentVariable("BELSANIX_CONFIG");
            TextAsset config = Resources.Load<TextAsset>(string.IsNullOrEmpty(path) ? DefaultResource : path);
            return new BelsaNixConfig(config == null ? "{}" : config.text);
        }

        public string getAppId()
        {
            object appId;
            return values.TryGetValue("appId", out appId) && appId != null ? appId.ToString() : "";
        }

        public string getVersion()
        {
            object version;
            return values.TryGetValue("version", out version) && version != null ? version.ToString() : "";
        }

        /// <summary>
        /// Null when the section or its key is missing.
        /// </summary>
        public string getValue(string section, string key)
        {
            object entries;
            object value;
            Dictionary<string, object> dict = values.TryGetValue(section, out entries) ? entries as Dictionary<string, object> : null;
            return dict != null && dict.TryGetValue(key, out value) && value != null ? value.ToString() : null;
        }

        /// <summary>
        /// The SDK's own settings, which SDKManager starts it with.
        /// </summary>
        public Dictionary<string, object> claW()
        {
            object sdk;
            return (values.TryGetValue("sdk", out sdk) ? sdk as Dictionary<string, object> : null) ?? new Dictionary<string, object>();
        }
    }
}
