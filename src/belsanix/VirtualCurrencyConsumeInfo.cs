/*
 * Event data for spending virtual currency, adding an item count, name and type to the shared
 * currency fields.
 */
namespace belsanix
{
    /// <summary>
    /// 虚拟货币消耗事件属性
    /// </summary>
    public class VirtualCurrencyConsumeInfo : VirtualCurrencyInfo
    {
        public VirtualCurrencyConsumeInfo()
        {
        }

        /// <summary>
        /// A shortcut constructor that fills the code and core currency fields; item details are
        /// set through their properties.
        /// </summary>
        public VirtualCurrencyConsumeInfo(int code, double amount, string currencyName, string reason)
        {
            this.code = code;
            Amount = amount;
            CurrencyName = currencyName;
            Reason = reason;
        }

        public int ItmeNum { get; set; }

        public string ItemName { get; set; }

        public string ItemType { get; set; }
    }
}
