// Stand-in for the XG SDK: the names of the messages it sends the game.
namespace GPMSDK
{
	public static class XGEventAction
	{
		public const string kRevokeLogin = "kRevokeLogin";
		public const string kSwitchLogin = "kSwitchLogin";
	}
}
