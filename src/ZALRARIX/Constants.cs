/*
 * Holds two activity-type tag strings and three live-state integer codes, 4112, 4113 and 4114.
 */
namespace ZALRARIX
{
	public class Constants
	{
		public const string ACTIVITY_TYPE_GIFT = "GIFT";

		public const string ACTIVITY_TYPE_MOBILE_BIND = "MOBILE_BIND";

		public const int LIVE_STATE_SAVEFILES = 4112;

		public const int LIVE_STATE_UPLOAD = 4113;

		public const int LIVE_STATE_UPLOAD_SAVEFILES = 4114;
	}
}
