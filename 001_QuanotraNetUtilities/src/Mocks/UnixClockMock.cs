/*
 * A test clock that starts at a fixed moment and only moves when AddSeconds or Add is called.
 */
namespace Quanotra.Net.Utilities.Mocks
{
    public sealed class UnixClockMock : IUnixClock
    {
        public UnixClockMock()
        {
            // The DateTime has Kind Unspecified, so DateTimeOffset reads it as local time. The
            // starting seconds therefore depend on the machine's time zone, and the milliseconds
            // are dropped.
            var date = new System.DateTime(2019, 3, 7, 6, 5, 10, 123);
            this.now = new UnixSeconds(date);
        }

        public UnixSeconds Now => this.now;

        public void AddSeconds(long value)
        {
            this.now += value;
        }
        public void Add(System.TimeSpan value)
        {
            // Fractional seconds are cut off. For example, 1.9 seconds advances the clock by 1.
            this.AddSeconds((int)value.TotalSeconds);
        }

        private long now;
    }
}
