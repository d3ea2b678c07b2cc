// Stand-in for the XG SDK's static entry: the channel's codes, as the channel config gives them.
namespace GPMSDK
{
	public static class XGVSDK
	{
		public static string GetXGChannelCode()
		{
			return ZALRARIX.ChannelConfigManager.Instance.GetChannelId();
		}

		public static string GetChannelCode()
		{
			return ZALRARIX.ChannelConfigManager.Instance.Get("channelCode") ?? "";
		}

		/// <summary>The account info answers through CallbackWrapper; the stand-in account is bound to nothing.</summary>
		public static void GetAccountInfo(string customInfo, string userName)
		{
			ZALRARIX.CallbackWrapper.Instance?.OnGetAccountInfoFail(Google.MiniJSON.Json.Serialize(new System.Collections.Generic.Dictionary<string, object> { { "code", ZALRARIX.ErrorCode.OTHER_ERROR }, { "msg", "no bind info" } }));
		}
	}
}
