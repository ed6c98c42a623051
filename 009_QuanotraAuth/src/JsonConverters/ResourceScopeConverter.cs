using System;
using Newtonsoft.Json;

namespace Quanotra.Auth.JsonConverters
{
	public class ResourceScopeConverter : JsonConverter
	{
		public override bool CanConvert(Type objectType)
		{
			return objectType == typeof(ResourceScope);
		}

		/// <summary>
		/// Reads the scope text, such as "a b"; null and "" give ResourceScope.Empty.
		/// </summary>
		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			return ResourceScope.FromScope((string) reader.Value);
		}

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			writer.WriteValue(((ResourceScope) value).Scope);
		}
	}
}
