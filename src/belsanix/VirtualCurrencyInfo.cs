/*
 * Currency fields shared by the gain and consume events: amount, currency type, total, name and
 * reason.
 */
namespace belsanix
{
    /// <summary>
    /// 虚拟货币信息
    /// </summary>
    public class VirtualCurrencyInfo : BaseInfo
    {
        public double Amount { get; set; }

        public string VirtualCurrencyType { get; set; }

        public double VirtualCurrencyTotal { get; set; }

        public string CurrencyName { get; set; }

        public string Reason { get; set; }
    }
}
