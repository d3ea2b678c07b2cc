using System.Runtime.CompilerServices;
using UnityEngine;

namespace ZALRARIX {
    /// <summary>
    /// Platform credentials and ids, as the channel config gives them.
    /// </summary>
    public class XGKSConfig : Singleton<XGKSConfig>
    {

        /// <summary>
        /// sdk应用的唯一标示
        /// </summary>
        public string appId
        {
            get { return ChannelConfigManager.Instance.Get("ksAppId"); }
        }

        /// <summary>
        /// sdk应用的唯一验证
        /// </summary>
        public string appKey
        {
            get { return ChannelConfigManager.Instance.Get("ksAppKey"); }
        }

        /// <summary>
        /// sdk的环境 0正常 1内网测试环境 2沙箱环境
        /// </summary>
        public string sdk_env
        {
            get { return ChannelConfigManager.Instance.Get("ksSdkEnv"); }
        }

        /// <summary>
        /// iOS 的api
        /// </summary>
        public string iosAppId
        {
            get { return ChannelConfigManager.Instance.Get("iosAppId"); }
        }

        /// <summary>
        /// iOS sdk应用的唯一验证
        /// </summary>
        public string iosAppKey
        {
            get { return ChannelConfigManager.Instance.Get("iosAppKey"); }
        }
        /// <summary>
        /// iOS sdk 方案ID
        /// </summary>
        public string iosPlanId
        {
            get { return ChannelConfigManager.Instance.Get("iosPlanId"); }
        }
    }
}
