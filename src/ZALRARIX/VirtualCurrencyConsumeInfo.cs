/*
 * Holds one spending of virtual currency on an item: its name, type and count, the amount spent,
 * the currency name and total, and custom parameters. As a MonoBehaviour it lives on a GameObject,
 * and each property reads or writes its field unchecked, so unset strings stay null.
 */
using UnityEngine;

namespace ZALRARIX
{
    public class VirtualCurrencyConsumeInfo : MonoBehaviour
    {
        private string itemName;
        private int amount;
        private string customParams;
        private string currencyName;
        private int currencyTotal;
        private int itemNum;
        private string itemType;

        public string ItemName { get { return itemName; } set { itemName = value; } }
        public int Amount { get { return amount; } set { amount = value; } }
        public string CustomParams { get { return customParams; } set { customParams = value; } }
        public string CurrencyName { get { return currencyName; } set { currencyName = value; } }
        public int CurrencyTotal { get { return currencyTotal; } set { currencyTotal = value; } }
        public int ItemNum { get { return itemNum; } set { itemNum = value; } }
        public string ItemType { get { return itemType; } set { itemType = value; } }
        public string ToJson() { return null; }
    }
}
