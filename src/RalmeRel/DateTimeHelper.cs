/*
 * Returns the current UTC time as whole seconds since the Unix epoch.
 */
using System;

namespace Core
{
	public static class DateTimeHelper
	{
		public static long getCurrentSecond()
		{
			return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		}
	}
}
