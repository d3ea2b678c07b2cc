namespace belsanix
{
    public class PayInfo : BaseInfo
    {
        public string Currency
        {
            get; set;
        }

        /// <summary>
        /// Money is an int, so this record cannot hold fractional amounts.
        /// </summary>
        public int Money
        {
            get; set;
        }

        public string GameTradeNo
        {
            get; set;
        }
    }
}
