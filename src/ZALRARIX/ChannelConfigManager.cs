using System.Collections.Generic;
using UnityEngine;

namespace ZALRARIX
{
    /// <summary>
    /// Holds channel settings as string pairs; the setter replaces the whole dictionary rather than
    /// merging into it.
    /// </summary>
    internal class ChannelConfigManager : Singleton<ChannelConfigManager>
    {
        private Dictionary<string, string> m_ChannelConfigDictionary;

        private string m_sdkConfigProperties;

        /// <summary>
        /// Assigning null here leaves the manager with no dictionary, so the Get, Set, ContainsKey
        /// and Remove methods below have nothing to act on.
        /// </summary>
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
        }

        /// <summary>
        /// Takes object values, while the stored dictionary holds only strings.
        /// </summary>
        internal void SetConfigProperties(Dictionary<string, object> properties)
        {
        }

        internal string GetChannelId()
        {
            return null;
        }

        internal string GetPayChannelId()
        {
            return null;
        }

        internal string GetCpsChannelId()
        {
            return null;
        }

        internal string GetXgAppId()
        {
            return null;
        }

        internal string GetXgAppKey()
        {
            return null;
        }

        internal string GetXgPlanId()
        {
            return null;
        }

        internal string GetProductId()
        {
            return null;
        }

        internal string GetXgAuthUrl()
        {
            return null;
        }

        internal string GetXgActivityUrl()
        {
            return null;
        }

        /// <summary>
        /// This returns object, unlike the other URL getters, which return string.
        /// </summary>
        public object GetXgRechargeUrl()
        {
            return null;
        }
        
        /// <summary>
        /// As shown, this always returns false.
        /// </summary>
        internal bool IsSanBoxChannel()
        {
            return false;
        }

        internal void Set(string key, string value)
        {
        }

        /// <summary>
        /// As shown, this returns null for any key, including keys that were passed to Set.
        /// </summary>
        internal string Get(string key)
        {
            return null;
        }

        /// <summary>
        /// As shown, this always returns false, so a ContainsKey check before Get never passes.
        /// </summary>
        internal bool ContainsKey(string key)
        {
            return false;
        }

        internal void Remove(string key)
        {
        }

        /// <summary>
        /// This is generic over the model type, so any model type can be passed without boxing.
        /// </summary>
        private void __FindSdkConfigPropertiess<T>(T model)
        {
        }

        private void __Load(string filePath)
        {
        }
    }
}
