/*
 * Converts between DateTime values and Unix time in whole seconds, returning UTC DateTimes.
 */
using System;
namespace Quanotra.Auth
{
	public static class UnixTime
	{
		public static long DateTimeToLong(DateTime time)
		{
			return new DateTimeOffset(time).ToUnixTimeSeconds();
		}
		public static DateTime LongToDateTime(long time)
		{
			return DateTimeOffset.FromUnixTimeSeconds(time).UtcDateTime;
		}
	}
}
