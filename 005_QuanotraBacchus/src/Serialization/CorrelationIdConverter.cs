/*
 * Writes a CorrelationId as its Value and rebuilds one from the token, read as a string.
 */
using Newtonsoft.Json;

namespace Quanotra.Bacchus.Serialization
{
	public class CorrelationIdConverter : Converter<CorrelationId>
	{
		#region Converter<CorrelationId> Members

		public override void WriteJson(JsonWriter writer, CorrelationId value, JsonSerializer serializer)
		{
			writer.WriteValue(value.Value);
		}

		public override CorrelationId ReadJson(JsonReader reader, JsonSerializer serializer)
		{
			return new CorrelationId ((string) reader.Value);
		}

		#endregion
	}
}
