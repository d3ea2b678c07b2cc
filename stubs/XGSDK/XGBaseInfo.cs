// Stand-in for the XG SDK: the app's id and key, as the channel config gives them.
namespace GPMSDK
{
	public static class XGBaseInfo
	{
		public static string XG_APP_ID
		{
			get { return ZALRARIX.ChannelConfigManager.Instance.GetXgAppId(); }
		}

		public static string XG_APP_KEY
		{
			get { return ZALRARIX.ChannelConfigManager.Instance.GetXgAppKey(); }
		}
	}
}
