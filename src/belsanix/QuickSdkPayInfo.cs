namespace belsanix
{
    /// <summary>
    /// A step of the channel's pay (the game's order, the pay result) with what it carries.
    /// </summary>
    public class QuickSdkPayInfo : BaseEvent
    {
        public PayInfo payInfo;

        public object data;

        public QuickSdkPayInfo(int code, PayInfo payInfo, string eventName, object data)
        {
            this.code = code;
            this.payInfo = payInfo;
            this.eventName = eventName;
            this.data = data;
        }
    }
}
