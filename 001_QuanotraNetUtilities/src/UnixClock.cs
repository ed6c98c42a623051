/*
 * Returns the real current UTC time as Unix seconds.
 */
namespace Quanotra.Net.Utilities
{
    public class UnixClock : IUnixClock
    {
        public UnixSeconds Now => UnixSeconds.Now;
    }
}
