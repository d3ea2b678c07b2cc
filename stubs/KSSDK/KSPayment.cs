// Stand-in for the desktop KS SDK's cashier (billing): no browser is opened; the trade ends as the server's order status says: paid only if a test's own call paid it, else cancelled.
using System;
using System.Collections.Generic;
using RalmeRel;

namespace KSPCCashier
{
	public static class KSPayment
	{
		public static void prepareAndPayWithPCCashierExtraInfo(PayItem payItem, KSPayWayStrategy strategy, object extraInfo)
		{
			KSAdapter.Get(ZALRARIX.ServiceApi.Instance.SearchOrderStatusUrl() + "?tradeNo=" + Uri.EscapeDataString(payItem.tradeNo ?? ""), reply =>
			{
				Dictionary<string, object> data = reply == null ? null : reply["data"] as Dictionary<string, object>;
				if (data == null)
					KSWrapper.s_callback.OnPayFail();
				else if (Convert.ToInt32(data["status"]) == 1)
					KSWrapper.s_callback.OnPaySuccess();
				else
					KSWrapper.s_callback.OnPayCancel();
			});
		}
	}
}
