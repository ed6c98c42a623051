/*
 * Reads and writes IUserCredentialPolicy polymorphically. On write, RuntimeTypeResolver maps the
 * concrete type to an id, which is stored in a TypeId property next to the object's own
 * properties. On read, that id is resolved back to a type and the JSON is deserialized into it.
 */
using Quanotra.Auth.Policies;
using Quanotra.Net.Utilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Quanotra.Auth.JsonConverters
{
	public class UserCredentialPolicyConverter : JsonConverter
	{
		public override bool CanWrite
		{
			get
			{
				return true;
			}
		}

		public override bool CanRead
		{
			get
			{
				return true;
			}
		}

		public override bool CanConvert(Type objectType)
		{
			return objectType == typeof(IUserCredentialPolicy);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			// A JSON null gives a null policy without consulting the resolver.
			if (reader.TokenType == JsonToken.Null)
			{
				return null;
			}
			else
			{
				var json = JObject.Load(reader);
				var typeId = (string)json["TypeId"];
				var type = RuntimeTypeResolver.Instance.ResolveType(typeId);

				// ToObject uses a default serializer rather than the one passed in, so converters
				// registered on that serializer are not applied here.
				return (IUserCredentialPolicy)json.ToObject(type);
			}
		}

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			var typeId = RuntimeTypeResolver.Instance.ResolveId(value.GetType());
			var json = JObject.FromObject(value as IUserCredentialPolicy);

			// TypeId is set after FromObject, so it overwrites any property of that name that
			// comes from the policy itself.
			json["TypeId"] = typeId;

			json.WriteTo(writer);
		}

	}
}
