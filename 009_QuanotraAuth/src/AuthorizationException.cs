/*
 * Exception carrying an AuthorizationError; opt-in JSON serialization writes only Error, as its
 * enum name under "error".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Quanotra.Auth
{

    [JsonObject (MemberSerialization.OptIn)]
	public sealed class AuthorizationException : System.Exception
	{

		public AuthorizationException(AuthorizationError error)
		{
			Error	=	error;
		}
	
		[JsonProperty ("error")] 
		[JsonConverter (typeof (StringEnumConverter))]
		public AuthorizationError Error { get; }
	}
}
