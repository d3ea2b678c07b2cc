/*
 * Holds one virtual-currency purchase record and serializes it to JSON with Json.NET.
 */
using Newtonsoft.Json;

namespace ZALRARIX
{
    public class VirtualCurrencyPurchaseInfo
    {
        // 实际购买的虚拟币数额
        private int amount;

        // 游戏订单号
        private string gameTradeNo;

        // 虚拟币玩法名称
        private string currencyName;

        // 玩家虚拟币总额（购买虚拟币后的的总数）
        private int currencyTotal;

        public int Amount
        {
            get { return amount; }
            set { amount = value; }
        }

        public string GameTradeNo
        {
            get { return gameTradeNo; }
            set { gameTradeNo = value; }
        }

        public string CurrencyName
        {
            get { return currencyName; }
            set { currencyName = value; }
        }

        public int CurrencyTotal
        {
            get { return currencyTotal; }
            set { currencyTotal = value; }
        }

        /// <summary>
        /// With default settings Json.NET writes the public properties, not the private fields, so
        /// keys are PascalCase, e.g.
        /// {"Amount":50,"GameTradeNo":"g1","CurrencyName":null,"CurrencyTotal":150}; unset strings
        /// appear as null.
        /// </summary>
        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
