/*
 * Writes each event's type name and then its indented JSON to the console, and returns an already
 * completed task.
 */
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Quanotra.Net.Utilities
{
    public class EventDispatcher : IEventDispatcher
    {
        public Task ProduceAsync<TEvent>(TEvent message)
        {
            var json = JsonConvert.SerializeObject(message, Formatting.Indented);
            System.Console.WriteLine(typeof(TEvent).Name);
            System.Console.WriteLine(json);
            return Task.CompletedTask;
        }
    }
}
