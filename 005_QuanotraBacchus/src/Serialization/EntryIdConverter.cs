/*
 * Serializes an EntryId as its Value and constructs one from the string token on read.
 */
using Newtonsoft.Json;

namespace Quanotra.Bacchus.Serialization
{
	public class EntryIdConverter : Converter<EntryId>
	{
		#region Converter<EntryId> Members

		public override void WriteJson(JsonWriter writer, EntryId value, JsonSerializer serializer)
		{
			writer.WriteValue (value.Value);
		}

		public override EntryId ReadJson(JsonReader reader, JsonSerializer serializer)
		{
			return new EntryId ((string) reader.Value);
		}

		#endregion
	}
}
