/*
 * Lets Json.NET write an OptimisticLockVersion as its bare Value and read one back by turning
 * whatever scalar the reader holds into text for OptimisticLockVersion.Parse.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;

namespace Quanotra.Auth.JsonConverters
{
	public class OptimisticLockVersionConverter : JsonConverter
	{
		public override bool CanConvert(Type objectType)
		{
			return objectType == typeof(OptimisticLockVersion);
		}

		/// <summary>
		/// Reads a number or its text through Parse; JSON null gives OptimisticLockVersion.Empty.
		/// </summary>
		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			// Invariant culture makes a number token give the same text on any machine.
			return OptimisticLockVersion.Parse(Convert.ToString(reader.Value, CultureInfo.InvariantCulture));
		}

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			writer.WriteValue(((OptimisticLockVersion) value).Value);
		}
	}
}
