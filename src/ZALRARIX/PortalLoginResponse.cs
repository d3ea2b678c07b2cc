/*
 * Response envelope with a numeric code, a message and a typed data payload.
 */
namespace ZALRARIX
{
	public class PortalLoginResponse
	{
		public int code;

		public string msg;

		public PortalLoginResponseData data;
	}
}
