using System.Collections.Generic;
using UnityEngine.SocialPlatforms.Impl;

namespace RalmeRel
{
    public class UserAccountDB
    {
        /// <summary>
        /// Static, so a single instance is held for the whole app domain.
        /// </summary>
        private static UserAccountDB m_Instance;
        public static UserAccountDB Instance
        {
            get
            {
                return null;
            }
        }
        private Dictionary<string, BrariRixAccountData> m_Accounts;
        private Dictionary<string, BrariRixAccountData> m_Account_sortByTime;

        public void AddAccountData(string passport,BrariRixAccountData accountData)
        {
        }
        public void RemoveAccountData(string passport)
        {
        }
        private void __ResetAccountString()
        {
        }
        public BrariRixAccountData GetAccountData(string key)
        {
            return null;
        }
        public Dictionary<string, BrariRixAccountData> GetAccountList()
        {
            return null;
        }
    }
}
