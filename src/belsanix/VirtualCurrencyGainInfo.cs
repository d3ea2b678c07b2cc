namespace belsanix
{
    /// <summary>
    /// 虚拟货币产出事件属性
    /// </summary>
    public class VirtualCurrencyGainInfo : VirtualCurrencyInfo
    {
        /// <summary>
        /// Channel and its category are free-form strings with no validation.
        /// </summary>
        public string GainChannel { get; set; }

        public string GainChannelType { get; set; }
    }
}
