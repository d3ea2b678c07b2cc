/*
 * The first read of Instance creates a persistent GameObject carrying this component. Init must
 * run before any pause event, since OnApplicationPause uses the Heartbeat that Init creates.
 * OnDestroy stops the heartbeat only for the registered instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace belsanix
{
    /// <summary>
    /// Runs the analytics session beside the game: starts BelsaNix's heartbeat with the config's
    /// durations, and follows the application's pause and resume.
    /// </summary>
    public class SDKManager : MonoBehaviour
    {
        private static SDKManager instance;

        public static SDKManager Instance
        {
            get
            {
                if (instance == null)
                {
                    GameObject go = new GameObject("BelsaNixSDK");
                    // Keeps the object, and so its pause callbacks, alive across scene loads.
                    DontDestroyOnLoad(go);
                    instance = go.AddComponent<SDKManager>();
                }
                return instance;
            }
        }

        public void Init(Dictionary<string, object> settings)
        {
            BelsaNix belsaNix = (BelsaNix)BelsaNix.Instance;
            // For example, settings holding only beatSeconds 30 give Heartbeat(belsaNix, 30, 0,
            // 0).
            belsaNix.Heartbeat = new Heartbeat(belsaNix, Seconds(settings, "beatSeconds"), Seconds(settings, "sessionSeconds"), Seconds(settings, "sleepSeconds"));
            belsaNix.Heartbeat.Start();
        }

        /// <summary>
        /// 0 (the heartbeat's default) for a setting the config lacks.
        /// </summary>
        private static int Seconds(Dictionary<string, object> settings, string key)
        {
            object value;
            // Convert takes any boxed numeric type, such as a long or double from a JSON parser.
            return settings.TryGetValue(key, out value) ? Convert.ToInt32(value) : 0;
        }

        private void OnApplicationPause(bool pauseStatus)
        {
            BelsaNix belsaNix = (BelsaNix)BelsaNix.Instance;
            // On pause the SDK is told first and then the heartbeat stops; on resume the heartbeat
            // restarts before the SDK is told.
            if (pauseStatus)
            {
                belsaNix.OnPause();
                belsaNix.Heartbeat.PauseBeating();
            }
            else
            {
                belsaNix.Heartbeat.ResumeBeating();
                belsaNix.OnResume();
            }
        }

        private void OnDestroy()
        {
            BelsaNix belsaNix = (BelsaNix)BelsaNix.Instance;
            // Destroying any other SDKManager object leaves the heartbeat running.
            if (instance == this && belsaNix != null && belsaNix.Heartbeat != null)
            {
                belsaNix.Heartbeat.Stop();
            }
        }
    }
}
