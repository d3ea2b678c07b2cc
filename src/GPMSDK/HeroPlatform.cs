namespace GPMSDK
{
    /// <summary>
    /// The channel a result came from, as the SDK names it.
    /// </summary>
    public class HeroPlatform
    {
        private readonly string m_ChannelCode;

        public HeroPlatform(string channelCode)
        {
            m_ChannelCode = channelCode;
        }

        public string toString()
        {
            return m_ChannelCode ?? "";
        }
    }
}
