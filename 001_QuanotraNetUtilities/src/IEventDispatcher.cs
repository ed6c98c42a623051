using System.Threading.Tasks;

namespace Quanotra.Net.Utilities
{
    /// <summary>
    /// Dispatches events to a message queue.
    /// </summary>
    public interface IEventDispatcher
    {
        /// <summary>
        /// Publishes a message of the given event type.
        /// </summary>
        Task ProduceAsync<TEvent>(TEvent message);
    }
}
