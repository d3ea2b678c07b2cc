// Stand-in for the desktop KS SDK's cashier: one trade to pay.
using RalmeRel;

namespace KSPCCashier
{
	public class PayItem
	{
		public readonly BrariRixAccountData account;
		public readonly string planId;
		public readonly string appId;
		public readonly string appKey;
		public readonly string cashierUrl;
		public readonly string tradeNo;
		public readonly string notifyUrl;

		public PayItem(BrariRixAccountData account, string planId, string appId, string appKey, string cashierUrl, string tradeNo, string notifyUrl)
		{
			this.account = account;
			this.planId = planId;
			this.appId = appId;
			this.appKey = appKey;
			this.cashierUrl = cashierUrl;
			this.tradeNo = tradeNo;
			this.notifyUrl = notifyUrl;
		}
	}
}
