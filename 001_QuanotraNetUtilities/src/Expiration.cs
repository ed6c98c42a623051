/*
 * Lists the lifetimes an island can have; JSON stores them by name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Quanotra.Net.Utilities
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum Expiration
    {
        None = 0,
        Minute = 1,
        Hour = 2,
        Day = 3,
    }
}
