/*
 * Holds an open ID and a device ID for a platform login.
 */
namespace RalmeRel
{
	public class PlatformLoginArgs
	{
		public string openId;

		public string deviceId;
	}
}
