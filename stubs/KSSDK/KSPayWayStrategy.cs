// Stand-in for the desktop KS SDK's cashier: how the cashier is shown.
namespace KSPCCashier
{
	public enum KSPayWayStrategy
	{
		STRATEGY_OPEN_BROWSER_PAY,
	}
}
