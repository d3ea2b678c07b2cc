/*
 * Receives the SDK's results for account binding, IP region, age entry and the game store, and
 * writes each one to the Unity log without keeping any state. Platform holds one instance of it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GPMSDK
{
    /// <summary>
    /// The account-binding side of the channel; the game has no Lua callback for these, so they are
    /// logged.
    /// </summary>
    public class LoginPlatform
    {
        public void isHaveBindAccount()
        {
            Debug.Log("isHaveBindAccount");
        }

        public void noHaveBindAccount()
        {
            Debug.Log("noHaveBindAccount");
        }

        public void bindAccountSus()
        {
            Debug.Log("bindAccountSus");
        }

        /// <summary>
        /// Failures log the code and message as given. Successes log the event name, with any
        /// payload appended.
        /// </summary>
        public void bindAccountFail(int code, string msg)
        {
            Debug.Log("bindAccountFail code:" + code + " msg:" + msg);
        }

        public void unBindAccountSus()
        {
            Debug.Log("unBindAccountSus");
        }

        public void unBindAccountFail(int code, string msg)
        {
            Debug.Log("unBindAccountFail code:" + code + " msg:" + msg);
        }

        /// <summary>
        /// Only the number of region entries is logged, and it is 0 when the dictionary is null.
        /// The keys and values are not written.
        /// </summary>
        public void getIPRegionSus(Dictionary<string, string> regionData)
        {
            Debug.Log("getIPRegionSus " + (regionData == null ? 0 : regionData.Count));
        }

        public void getIPRegionFail(int code, string msg)
        {
            Debug.Log("getIPRegionFail code:" + code + " msg:" + msg);
        }

        /// <summary>
        /// The age string is logged exactly as received, without parsing.
        /// </summary>
        public void fillAgeSuccess(string age)
        {
            Debug.Log("fillAgeSuccess " + age);
        }

        public void fillAgeCancel()
        {
            Debug.Log("fillAgeCancel");
        }

        public void enterGameStoreSus(string result)
        {
            Debug.Log("enterGameStoreSus " + result);
        }

        public void enterGameStoreFail()
        {
            Debug.Log("enterGameStoreFail");
        }
    }
}
