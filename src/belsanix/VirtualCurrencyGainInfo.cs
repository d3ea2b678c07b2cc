/*
 * Event data for gaining virtual currency, adding the channel and channel type it came from.
 */
namespace belsanix
{
    /// <summary>
    /// 虚拟货币产出事件属性
    /// </summary>
    public class VirtualCurrencyGainInfo : VirtualCurrencyInfo
    {
        public VirtualCurrencyGainInfo()
        {
        }

        /// <summary>
        /// Fills the same code and core fields as the consume constructor; channel details stay
        /// unset until assigned.
        /// </summary>
        public VirtualCurrencyGainInfo(int code, double amount, string currencyName, string reason)
        {
            this.code = code;
            Amount = amount;
            CurrencyName = currencyName;
            Reason = reason;
        }

        public string GainChannel { get; set; }

        public string GainChannelType { get; set; }
    }
}
