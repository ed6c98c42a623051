/*
 * Declares the access token type and the authorization error codes. Each AuthorizationError member
 * carries an EnumMember value that gives its snake_case wire name.
 */
using System.Runtime.Serialization;

namespace Quanotra.Auth
{
	public enum AccessTokenType
	{
		Bearer,
	}

	/// <summary>
	/// Backed by int, with values that follow declaration order from zero, so reordering the
	/// members changes any stored numbers.
	/// </summary>
	public enum AuthorizationError : int
	{
		[EnumMember (Value = "invalid_request")]
		InvalidRequest,
		[EnumMember (Value = "invalid_client")]
		InvalidClient,
		[EnumMember (Value = "invalid_grant")]
		InvalidGrant,
		[EnumMember (Value = "invalid_scope")]
		InvalidScope,
		[EnumMember (Value = "invalid_persona")]
		InvalidPersona,
		[EnumMember (Value = "unauthorized_client")]
		UnauthorizedClient,
		[EnumMember (Value = "unsupported_grant_type")]
		UnsupportedGrantType,
		[EnumMember (Value = "invalid_token")]
		InvalidToken,
	}
}
