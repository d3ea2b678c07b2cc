// Stand-in for the desktop KS SDK's cashier: how a trade ended.
namespace KSPCCashier
{
	public class KSTradeStatus
	{
		public const int RESULT_SUCCESS = 0;
		public const int RESULT_CANCEL = 1;
		public const int RESULT_FAIL = 2;
		public const int CUSTOMIZE_RESULT_BUSINESS_ERR = 3;

		public readonly int code;
		public readonly string msg;

		public KSTradeStatus(int code, string msg)
		{
			this.code = code;
			this.msg = msg;
		}
	}
}
