/*
 * Keeps saved accounts in memory keyed by passport and mirrors them to PlayerPrefs as a JSON array
 * of per-account JSON strings. The constructor loads that array once, through the lazily created
 * Instance. Adding or removing an account rebuilds the time-sorted copy and writes it back at
 * once. Lookups use the keyed dictionary, while GetAccountList hands out the sorted one.
 */
using System.Collections.Generic;
using System.Linq;
using Google.MiniJSON;
using UnityEngine;

namespace RalmeRel
{
    public class UserAccountDB
    {
        private static UserAccountDB m_Instance;
        /// <summary>
        /// Created on first use, so the prefs are read the first time Instance is reached.
        /// </summary>
        public static UserAccountDB Instance
        {
            get
            {
                if (m_Instance == null)
                    m_Instance = new UserAccountDB();
                return m_Instance;
            }
        }
        private Dictionary<string, BrariRixAccountData> m_Accounts;
        /// <summary>
        /// Rebuilt from m_Accounts in descending loginTimeStamp order whenever the set changes, and
        /// keyed by each account's own passportId.
        /// </summary>
        private Dictionary<string, BrariRixAccountData> m_Account_sortByTime;
        /// <summary>
        /// The saved accounts stay in the player's prefs under this key, one JSON string each.
        /// </summary>
        private const string PREFS_KEY = "PassportAccounts";

        public UserAccountDB()
        {
            m_Accounts = new Dictionary<string, BrariRixAccountData>();
            // A missing key yields "[]", an empty list; text that does not parse to a JSON array
            // gives null and is treated as no accounts.
            List<object> saved = Json.Deserialize(PlayerPrefs.GetString(PREFS_KEY, "[]")) as List<object>;
            foreach (object json in saved ?? new List<object>())
            {
                BrariRixAccountData data = BrariRixAccountData.Deserialize(json as string);
                // A later entry with the same passportId replaces an earlier one.
                m_Accounts[data.passportId] = data;
            }
            m_Account_sortByTime = m_Accounts.Values.OrderByDescending(a => a.loginTimeStamp).ToDictionary(a => a.passportId);
        }

        /// <summary>
        /// The dictionary is keyed by the passport argument, while the sorted copy and the saved
        /// list use accountData.passportId.
        /// </summary>
        public void AddAccountData(string passport,BrariRixAccountData accountData)
        {
            m_Accounts[passport] = accountData;
            __ResetAccountString();
        }
        public void RemoveAccountData(string passport)
        {
            // Removing an unknown passport changes nothing in memory but still rewrites the prefs.
            m_Accounts.Remove(passport);
            __ResetAccountString();
        }
        private void __ResetAccountString()
        {
            // Latest login first; saved at once so the list outlives this start.
            m_Account_sortByTime = m_Accounts.Values.OrderByDescending(a => a.loginTimeStamp).ToDictionary(a => a.passportId);
            PlayerPrefs.SetString(PREFS_KEY, Json.Serialize(m_Account_sortByTime.Values.Select(a => (object)a.GetAccountDataJsonString()).ToList()));
            PlayerPrefs.Save();
        }
        public BrariRixAccountData GetAccountData(string key)
        {
            BrariRixAccountData data;
            // Returns null when the passport is not stored.
            return m_Accounts.TryGetValue(key, out data) ? data : null;
        }
        public Dictionary<string, BrariRixAccountData> GetAccountList()
        {
            // Returns the live dictionary, not a copy; each change replaces it with a new one, so
            // a held reference keeps the old list.
            return m_Account_sortByTime;
        }
    }
}
