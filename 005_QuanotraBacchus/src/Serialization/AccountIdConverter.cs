/*
 * Maps an AccountId to a JSON value holding its Value and back again. The token is read as a
 * string, so a non-string token fails the cast.
 */
using Newtonsoft.Json;

namespace Quanotra.Bacchus.Serialization
{
	public class AccountIdConverter : Converter<AccountId>
	{
		#region Converter<AccountId> Members

		public override void WriteJson(JsonWriter writer, AccountId value, JsonSerializer serializer)
		{
			writer.WriteValue(value.Value);
		}

		public override AccountId ReadJson(JsonReader reader, JsonSerializer serializer)
		{
			return new AccountId((string) reader.Value);
		}

		#endregion
	}
}
