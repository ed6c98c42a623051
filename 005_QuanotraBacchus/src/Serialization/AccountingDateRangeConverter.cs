/*
 * Round-trips AccountingDateRange through its string form, using ToString when writing and Parse
 * on the string token when reading, so both must agree on the format.
 */
using Newtonsoft.Json;

namespace Quanotra.Bacchus.Serialization
{
	public class AccountingDateRangeConverter : Converter<AccountingDateRange>
	{
		#region Converter<AccountingDateRange> Members

		public override void WriteJson(JsonWriter writer, AccountingDateRange value, JsonSerializer serializer)
		{
			writer.WriteValue(value.ToString());
		}

		public override AccountingDateRange ReadJson(JsonReader reader, JsonSerializer serializer)
		{
			return AccountingDateRange.Parse((string) reader.Value);
		}

		#endregion
	}
}
