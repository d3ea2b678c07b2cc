/*
 * Carries a payment outcome as settable properties: a numeric code and message, two trade numbers,
 * and a channel code and message kept as strings.
 */
namespace belsanix
{
    public class PayResult : BaseInfo
    {
        public int Code
        {
            get; set;
        }

        public string Msg
        {
            get; set;
        }

        public string GameTradeNo
        {
            get; set;
        }

        public string XgTradeNo
        {
            get; set;
        }

        public string ChannelCode
        {
            get; set;
        }

        public string ChannelMsg
        {
            get; set;
        }

    }
}
