// Stand-in for the XG SDK's time helper: the Unix time in milliseconds.
namespace SYVORO
{
	public static class DateTimeExpand
	{
		public static long Timestamp()
		{
			return System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
		}
	}
}
