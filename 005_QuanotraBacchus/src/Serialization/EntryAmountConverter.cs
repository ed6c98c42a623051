/*
 * Round-trips EntryAmount through ToString and Parse, so a change to either format must be matched
 * in the other.
 */
using Newtonsoft.Json;

namespace Quanotra.Bacchus.Serialization
{
	public class EntryAmountConverter : Converter<EntryAmount>
	{
		#region Converter<EntryAmount> Members

		public override void WriteJson(JsonWriter writer, EntryAmount value, JsonSerializer serializer)
		{
			writer.WriteValue (value.ToString ());
		}

		public override EntryAmount ReadJson(JsonReader reader, JsonSerializer serializer)
		{
			return EntryAmount.Parse ((string) reader.Value);
		}

		#endregion
	}
}
