/*
 * Holds the channel's settings as a string-to-string map read from a JSON text asset. Init picks
 * the resource path, __Load parses the asset, and SetConfigProperties turns each value into a
 * string. The getters then read fixed keys from that map. Until Init or SetConfigProperties runs,
 * the map is null: every getter returns null, ContainsKey returns false, and Set and Remove do
 * nothing.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ZALRARIX
{
    internal class ChannelConfigManager : Singleton<ChannelConfigManager>
    {
        /// <summary>
        /// Keys are compared case-sensitively, so the config must spell them exactly as the getters
        /// below do, such as "XgAppId" and "channelId".
        /// </summary>
        private Dictionary<string, string> m_ChannelConfigDictionary;

        private string m_sdkConfigProperties;

        public Dictionary<string, string> ChannelConfigDictionary {
            get {
                return m_ChannelConfigDictionary;
            }
            set {
                m_ChannelConfigDictionary = value;
            }
        }

        internal void Init()
        {
            // The config resource: the setting XG_CHANNEL_CONFIG, else the one that ships.
            m_sdkConfigProperties = System.Environment.GetEnvironmentVariable("XG_CHANNEL_CONFIG");
            if (string.IsNullOrEmpty(m_sdkConfigProperties))
            {
                m_sdkConfigProperties = "XGSDK/ChannelConfig";
            }
            __Load(m_sdkConfigProperties);
        }

        internal void SetConfigProperties(Dictionary<string, object> properties)
        {
            Dictionary<string, string> config = new Dictionary<string, string>();
            if (properties != null)
            {
                foreach (KeyValuePair<string, object> kv in properties)
                {
                    // The new map replaces the old one, so keys missing from the new properties
                    // are gone. Values are stored in their ToString form, so a JSON number 5
                    // becomes "5", true becomes "True", and a JSON null stays null.
                    config[kv.Key] = kv.Value == null ? null : kv.Value.ToString();
                }
            }
            ChannelConfigDictionary = config;
        }

        internal string GetChannelId()
        {
            return Get("channelId");
        }

        internal string GetPayChannelId()
        {
            return Get("payChannelId");
        }

        internal string GetCpsChannelId()
        {
            return Get("cpsChannelId");
        }

        internal string GetXgAppId()
        {
            return Get("XgAppId");
        }

        internal string GetXgAppKey()
        {
            return Get("XgAppKey");
        }

        internal string GetXgPlanId()
        {
            return Get("XgPlanId");
        }

        internal string GetProductId()
        {
            return Get("productId");
        }

        /// <summary>
        /// The base URL and the path are joined as they are, with no separator added between them.
        /// </summary>
        internal string GetXgAuthUrl()
        {
            return ServiceSettings.BaseUrl + "auth";
        }

        internal string GetXgActivityUrl()
        {
            return ServiceSettings.BaseUrl + "activity";
        }

        public object GetXgRechargeUrl()
        {
            return ServiceSettings.BaseUrl + "recharge";
        }
        
        internal bool IsSanBoxChannel()
        {
            // True only when the configured channel id equals the same test id for which
            // ChannelAdapterManager builds an XgtestAdapter.
            return GetChannelId() == SandBoxParamsData.XGTestChannelId;
        }

        internal void Set(string key, string value)
        {
            if (m_ChannelConfigDictionary != null)
            {
                m_ChannelConfigDictionary[key] = value;
            }
        }

        /// <summary>
        /// Null for a key the config lacks.
        /// </summary>
        internal string Get(string key)
        {
            string value;
            return m_ChannelConfigDictionary != null && m_ChannelConfigDictionary.TryGetValue(key, out value) ? value : null;
        }

        internal bool ContainsKey(string key)
        {
            return m_ChannelConfigDictionary != null && m_ChannelConfigDictionary.ContainsKey(key);
        }

        internal void Remove(string key)
        {
            m_ChannelConfigDictionary?.Remove(key);
        }

        private void __FindSdkConfigPropertiess<T>(T model)
        {
            SetConfigProperties(model as Dictionary<string, object>);
        }

        private void __Load(string filePath)
        {
            TextAsset config = Resources.Load<TextAsset>(filePath);
            // A missing resource is logged and leaves an empty, non-null map, so the getters
            // return null rather than failing.
            if (config == null)
            {
                XGLog.Error("channel config not found: " + filePath);
                __FindSdkConfigPropertiess(new Dictionary<string, object>());
                return;
            }
            // If the JSON's top level is not an object, the cast in __FindSdkConfigPropertiess
            // gives null, which also ends in an empty map.
            __FindSdkConfigPropertiess(Google.MiniJSON.Json.Deserialize(config.text));
        }
    }
}
