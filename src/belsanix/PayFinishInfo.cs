namespace belsanix
{
    /// <summary>
    /// A finished pay: the pay's fields under the pay-finish code.
    /// </summary>
    public class PayFinishInfo : PayInfo
    {
        public PayFinishInfo()
        {
        }

        public PayFinishInfo(int code, PayInfo payInfo) : base(code, payInfo)
        {
        }
    }
}
