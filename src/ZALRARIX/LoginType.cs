/*
 * String identifiers for login modes; GameConfig defaults its list to the QR-code one.
 */
namespace ZALRARIX
{
	public class LoginType
	{
		public const string QRCODE_LOGIN = "qrCode";

		// 渠道登录
		public const string CHANNEL_LOGIN = "channel";
	}
}
