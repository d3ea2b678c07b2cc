// Stand-in for the desktop KS SDK's cashier: where the pay server notifies the result (the maker's server stand-in, from the setting).
namespace KSPCCashier
{
	public static class KSPayResultReceiver
	{
		public static string XG_PAY_SERVER_URL
		{
			get { return ZALRARIX.ServiceSettings.BaseUrl + "pay/notify"; }
		}
	}
}
