using System.Runtime.CompilerServices;
using UnityEngine;

namespace ZALRARIX {
    /// <summary>
    /// Platform credentials and ids; every getter here returns null.
    /// </summary>
    public class XGKSConfig : Singleton<XGKSConfig>
    {

        /// <summary>
        /// sdk应用的唯一标示
        /// </summary>
        public string appId
        {
            get { return null; }
        }

        /// <summary>
        /// sdk应用的唯一验证
        /// </summary>
        public string appKey
        {
            get { return null; }
        }

        /// <summary>
        /// sdk的环境 0正常 1内网测试环境 2沙箱环境
        /// </summary>
        public string sdk_env
        {
            get { return null; }
        }

        /// <summary>
        /// iOS 的api
        /// </summary>
        public string iosAppId
        {
            get { return null; }
        }

        /// <summary>
        /// iOS sdk应用的唯一验证
        /// </summary>
        public string iosAppKey
        {
            get { return null; }
        }
        /// <summary>
        /// iOS sdk 方案ID
        /// </summary>
        public string iosPlanId
        {
            get { return null; }
        }
    }
}
