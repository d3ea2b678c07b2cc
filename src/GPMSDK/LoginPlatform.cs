using System.Collections.Generic;
using UnityEngine;

namespace GPMSDK
{
    /// <summary>
    /// The account-binding side of the channel; the game has no Lua callback for these, so they are
    /// kept and logged.
    /// </summary>
    public class LoginPlatform
    {
        public bool HaveBindAccount;
        public string Age;
        public Dictionary<string, string> IPRegion;

        public void isHaveBindAccount()
        {
            HaveBindAccount = true;
        }

        public void noHaveBindAccount()
        {
            HaveBindAccount = false;
        }

        public void bindAccountSus()
        {
            HaveBindAccount = true;
        }

        public void bindAccountFail(int code, string msg)
        {
            Debug.Log("bindAccountFail code:" + code + " msg:" + msg);
        }

        public void unBindAccountSus()
        {
            HaveBindAccount = false;
        }

        public void unBindAccountFail(int code, string msg)
        {
            Debug.Log("unBindAccountFail code:" + code + " msg:" + msg);
        }

        public void getIPRegionSus(Dictionary<string, string> regionData)
        {
            IPRegion = regionData;
        }

        public void getIPRegionFail(int code, string msg)
        {
            Debug.Log("getIPRegionFail code:" + code + " msg:" + msg);
        }

        public void fillAgeSuccess(string age)
        {
            Age = age;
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
