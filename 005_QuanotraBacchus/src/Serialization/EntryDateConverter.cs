/*
 * Stores an EntryDate as its ToString text and reads it back with EntryDate.Parse on the string
 * token.
 */
using Newtonsoft.Json;

namespace Quanotra.Bacchus.Serialization
{
	public class EntryDateConverter : Converter<EntryDate>
	{
		#region Converter<EntryDate> Members

		public override void WriteJson(JsonWriter writer, EntryDate value, JsonSerializer serializer)
		{
			writer.WriteValue (value.ToString ());
		}

		public override EntryDate ReadJson(JsonReader reader, JsonSerializer serializer)
		{
			return EntryDate.Parse ((string) reader.Value);
		}

		#endregion
	}
}
