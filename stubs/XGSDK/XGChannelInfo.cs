// Stand-in for the XG SDK: the channel the game runs in, as the channel config names it.
namespace XGSDK
{
	public static class XGChannelInfo
	{
		public static string XG_CHANNEL_ID
		{
			get { return ZALRARIX.ChannelConfigManager.Instance.GetChannelId(); }
		}
	}
}
