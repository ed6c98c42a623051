/*
 * Serializes UnixSeconds as a JSON number when JavaScript can hold it exactly, and as a string
 * otherwise. It reads back strings, numbers and null.
 */
using System;
using Newtonsoft.Json;

namespace Quanotra.Net.Utilities.JsonConverters
{
    public class UnixSecondsConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var us = (UnixSeconds)value;
            // Values above 2^53-1, including Infinite, go out as strings through ToString, so
            // infinity appears as "∞". Empty goes out as the number 0.
            if (us.IsInfinite || us.Value > UnixSecondsConverter.MaxSafeJavaScriptInteger)
            {
                writer.WriteValue(us.ToString());
            }
            else
            {
                writer.WriteValue(us.Value);
            }
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.String)
            {
                // Strings go through UnixSeconds.Parse, so "" becomes Empty and "∞" becomes
                // Infinite.
                return UnixSeconds.Parse((string)reader.Value);
            }
            if (reader.TokenType == JsonToken.Null)
            {
                return UnixSeconds.Empty;
            }
            // Json.NET reports JSON integers as boxed Int64, which is what this cast expects.
            return new UnixSeconds((long)reader.Value);
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(UnixSeconds);
        }

        private const long MaxSafeJavaScriptInteger = 9007199254740991L;
    }
}
