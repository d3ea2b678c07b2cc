// Stand-in for the desktop KS SDK's cashier: one trade to pay; the stand-in cashier goes by its trade number only.
using RalmeRel;

namespace KSPCCashier
{
	public class PayItem
	{
		public readonly string tradeNo;

		public PayItem(BrariRixAccountData account, string planId, string appId, string appKey, string cashierUrl, string tradeNo, string notifyUrl)
		{
			this.tradeNo = tradeNo;
		}
	}
}
