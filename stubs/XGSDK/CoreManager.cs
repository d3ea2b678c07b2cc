// Stand-in for the XG SDK's core: the channel the game runs in.
namespace SYVORO
{
	public class CoreManager
	{
		public static readonly CoreManager Instance = new CoreManager();

		public string ChannelIDStr
		{
			get { return ZALRARIX.ChannelConfigManager.Instance.GetChannelId(); }
		}
	}
}
