namespace Quanotra.Net.Utilities
{
    /// <summary>
    /// Time is represented as a unix timestamp; e.g. 1552320216 for 3/11/2019 4:03:36 PM +00:00.
    /// </summary>
    public interface IUnixClock
    {
        UnixSeconds Now { get; }
    }
}
