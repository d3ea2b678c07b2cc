/*
 * A BaseEvent with the fixed name onVirtualCurrencyGainForPurchased, storing the given code, a
 * VirtualCurrencyInfo and a trade number string.
 */
namespace belsanix
{
    /// <summary>
    /// Virtual currency bought with a trade.
    /// </summary>
    public class VirtualCurrencyGainForPurchasedInfo : BaseEvent
    {
        public VirtualCurrencyInfo virtualCurrency;

        public string tradeNo;

        public VirtualCurrencyGainForPurchasedInfo(int code, VirtualCurrencyInfo virtualCurrency, string tradeNo)
        {
            this.code = code;
            this.eventName = "onVirtualCurrencyGainForPurchased";
            this.virtualCurrency = virtualCurrency;
            this.tradeNo = tradeNo;
        }
    }
}
