namespace ZALRARIX
{
    internal class ChannelAdapterManager : Singleton<ChannelAdapterManager>
    {
        /// <summary>
        /// As shown, this returns null for every key, so callers must check the result.
        /// </summary>
        internal IChannelAdapter GetChannelAdapter(string key)
        {
            return null;
        }
    }
}
