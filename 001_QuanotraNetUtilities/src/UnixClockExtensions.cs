/*
 * Shifts the clock's current time forward (Then) or backward (Since) by a span or a number of
 * seconds, using UnixSeconds arithmetic.
 */
using System;

namespace Quanotra.Net.Utilities
{
    public static class UnixClockExtensions
    {
        public static UnixSeconds Then(this IUnixClock clock, TimeSpan timeSpan)
        {
            // An empty Now throws. Fractional seconds of the span are truncated.
            return clock.Now + timeSpan;
        }

        public static UnixSeconds Then(this IUnixClock clock, int seconds)
        {
            return clock.Then(TimeSpan.FromSeconds(seconds));
        }

        public static UnixSeconds Since(this IUnixClock clock, TimeSpan timeSpan)
        {
            // A result before 1970 throws, because UnixSeconds rejects negative values.
            return clock.Now - timeSpan;
        }

        public static UnixSeconds Since(this IUnixClock clock, int seconds)
        {
            return clock.Since(TimeSpan.FromSeconds(seconds));
        }
    }
}
