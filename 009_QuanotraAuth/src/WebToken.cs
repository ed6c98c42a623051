/*
 * Immutable JWT content. The header fields are fixed to JWT and RS512, alongside issuer, audience,
 * subject, the three times, a token id and custom claims. IWebKeyProvider signs it into a JWT
 * string and parses it back.
 */
using Quanotra.Net.Utilities;

namespace Quanotra.Auth
{
	public sealed class WebToken
	{
		public WebToken(string issuer, string audience, string subject, UnixSeconds issuedAt, UnixSeconds expirationTime, UnixSeconds notBefore, string jwtId, UserClaimCollection claims)
		{
			this.Type						= "JWT";
			this.Algorithm					= "RS512";
			this.Issuer						= issuer;
			this.Audience					= audience;
			this.Subject					= subject;
			this.IssuedAt					= issuedAt;
			this.ExpirationTime				= expirationTime;
			this.NotBefore					= notBefore;
			this.JwtId						= jwtId;
			// Null claims become Empty, so Claims is never null, while the other arguments,
			// including null strings, are stored as given.
			this.Claims						= claims ?? UserClaimCollection.Empty;
		}

		public string Type
		{
			get;
		}

		public string Algorithm
		{
			get;
		}

		public string Issuer
		{
			get;
		}

		public string Audience
		{
			get;
		}

		public string Subject
		{
			get;
		}

		public UnixSeconds ExpirationTime
		{
			get;
		}

		public UnixSeconds NotBefore
		{
			get;
		}

		public UnixSeconds IssuedAt
		{
			get;
		}

		public string JwtId
		{
			get;
		}
		public UserClaimCollection Claims
		{
			get;
		}
	}
}
