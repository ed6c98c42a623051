/*
 * Turns an Expiration into an absolute UnixSeconds deadline, measured from the clock's current
 * time.
 */
using System;

namespace Quanotra.Net.Utilities
{
    public static class ExpirationExtensions
    {
        public static UnixSeconds ToSeconds(this Expiration expiration, IUnixClock clock)
        {
            switch (expiration)
            {
                // None needs no clock, so a null clock is allowed only here. The empty result
                // means "never expires".
                case Expiration.None:
                    return UnixSeconds.Empty;

                case Expiration.Minute:
                    if (clock == null)
                    {
                        throw new ArgumentNullException(nameof(clock));
                    }
                    // If the clock reads 1000, the result is 1060. Values 1 to 3 are checked for a
                    // null clock separately. Any value outside the enum falls to the default
                    // branch and throws.
                    return clock.Now + TimeSpan.FromMinutes(1);

                case Expiration.Hour:
                    if (clock == null)
                    {
                        throw new ArgumentNullException(nameof(clock));
                    }
                    return clock.Now + TimeSpan.FromHours(1);

                case Expiration.Day:
                    if (clock == null)
                    {
                        throw new ArgumentNullException(nameof(clock));
                    }
                    return clock.Now + TimeSpan.FromDays(1);

                default:
                    throw new NotSupportedException($"Unsupported expiration: {nameof(Expiration)}.{expiration}");
            }
        }
    }
}
