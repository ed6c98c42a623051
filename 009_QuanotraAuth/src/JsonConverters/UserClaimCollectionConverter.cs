/*
 * Serializes a UserClaimCollection as a flat JSON object, one property per claim, with the claim
 * type as the name and its value as a string. Reading rebuilds the collection from those
 * properties.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Quanotra.Auth.JsonConverters
{
	public class UserClaimCollectionConverter : JsonConverter
	{
		public override bool CanConvert(Type objectType)
		{
			return objectType == typeof(UserClaimCollection);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			var json = JObject.Load(reader);
			// Each property value is cast to string, and that cast throws when the value is a
			// nested object or array.
			var claims = json.Properties().Select(p => new UserClaim(p.Name, (string) p.Value));
			
			return UserClaimCollection.From(claims);
		}

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			// JObject refuses duplicate property names, so two claims of the same type throw while
			// the object is being built.
			var claims = ((UserClaimCollection) value).Select(x => new JProperty(x.Type, x.Value)).ToArray();
			var json = new JObject(claims);

			json.WriteTo(writer);
		}
	}
}
