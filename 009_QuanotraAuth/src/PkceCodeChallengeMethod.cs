/*
 * StringEnumConverter makes the method serialize by its name, S256, rather than as its number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Quanotra.Auth
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum PkceCodeChallengeMethod
    {
        S256,
    }
}
