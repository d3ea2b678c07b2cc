/*
 * Carries one payment's product id, trade numbers, money, currency and error details as settable
 * properties, filled through one of four constructors.
 */
namespace belsanix
{
    public class PayInfo : BaseInfo
    {
        /// <summary>
        /// Leaves every property unset, so the strings stay null and Money is 0.
        /// </summary>
        public PayInfo()
        {
        }

        public PayInfo(string productId)
        {
            ProductId = productId;
        }

        public PayInfo(string productId, string cpTradeNo)
        {
            ProductId = productId;
            CpTradeNo = cpTradeNo;
        }

        /// <summary>
        /// A copy of the pay under another report's code.
        /// </summary>
        public PayInfo(int code, PayInfo payInfo)
        {
            // Only code differs from the source: ext and every property below are taken from
            // payInfo, so a null payInfo throws a NullReferenceException on the next line.
            this.code = code;
            ext = payInfo.ext;
            ProductId = payInfo.ProductId;
            CpTradeNo = payInfo.CpTradeNo;
            ErrorCode = payInfo.ErrorCode;
            ErrorMsg = payInfo.ErrorMsg;
            Currency = payInfo.Currency;
            Money = payInfo.Money;
            GameTradeNo = payInfo.GameTradeNo;
        }

        public string ProductId
        {
            get; set;
        }

        /// <summary>
        /// The game's trade number as the pay steps know it.
        /// </summary>
        public string CpTradeNo
        {
            get; set;
        }

        public string ErrorCode
        {
            get; set;
        }

        public string ErrorMsg
        {
            get; set;
        }

        public string Currency
        {
            get; set;
        }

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
