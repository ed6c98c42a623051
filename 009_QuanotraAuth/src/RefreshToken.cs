/*
 * Refresh token data tied to a user, login, persona and scope, with helpers. Create fills it from
 * a UserLogin, using a random Base64url id and the clock's current time. The thumbprint joins the
 * encoded user id and the token id with a dot, and GetLoginAndTokenId splits a thumbprint back
 * into those two parts.
 */
using System;
using System.Text;
using Quanotra.Net.Utilities;

namespace Quanotra.Auth
{
	public sealed class RefreshToken
	{
		public RefreshToken(string tokenId, Guid userId, string login, int personaId, UnixSeconds issuedAt, UnixSeconds expirationTime, ResourceScope scope)
		{
			this.TokenId		=	tokenId;
			this.UserId			=	userId;
			this.Login			=	login;
			this.PersonaId		=	personaId;
			this.ExpirationTime	=	expirationTime;
			this.IssuedAt		=	issuedAt;
			this.Scope			=	scope;
		}

		public string TokenId
		{
			get;
		}

		public Guid UserId
		{
			get;
		}
		
		public string Login
		{
			get;
		}
		
		public int PersonaId
		{
			get;
		}
		
		public UnixSeconds ExpirationTime
		{
			get;
		}

		public UnixSeconds IssuedAt
		{
			get;
		}

		public ResourceScope Scope
		{
			get;
		}

		/// <summary>
		/// Thirty days in seconds is 2,592,000; the minimum lifetime is half of that, 1,296,000
		/// seconds (15 days).
		/// </summary>
		public static int DefaultLifeTimeSeconds => 30*24*3600;
		public static int MinimumLifeTimeSeconds => DefaultLifeTimeSeconds / 2;
		public static int TokenLifeTimeSeconds => 5 * 60;
		public static int RefreshTokenSize => 20;

		public static RefreshToken Create(IUnixClock clock, UserLogin userLogin, UnixSeconds expirationTime, ResourceScope scope)
		{
			var tokenId = Base64UrlConverter.Encode(TrulyRandom.GetBytes(RefreshToken.RefreshTokenSize));
			var userId = userLogin.Identity.Id;
			var login = userLogin.Credential.Login;
			// A missing persona is stored as 0.
			var personaId = userLogin.Persona?.Id ?? 0;
			var issuedAt = clock.Now;

			return new RefreshToken (tokenId, userId, login, personaId, issuedAt, expirationTime, scope);
		}
	}

	public static class RefreshTokenExtensions
	{
		public static bool AboutToExpire(this RefreshToken token, IUnixClock clock)
		{
			// True when fewer than MinimumLifeTimeSeconds remain; for example, an expiry at now
			// plus 10 days is under 15 days, so it counts as about to expire.
			return token.ExpirationTime < (clock.Now + RefreshToken.MinimumLifeTimeSeconds);
		}

		public static string GetThumbprint(this RefreshToken token)
		{
			return $"{Base64UrlConverter.Encode (token.UserId)}.{token.TokenId}";
		}

		public static void GetLoginAndTokenId(this string thumbprint, out Guid userId, out string tokenId)
		{
			var parts = thumbprint.Split ('.');
			// Any other dot count is rejected, including one caused by a token id that contains a
			// dot.
			if (parts.Length != 2)
			{
				throw new FormatException("Invalid refresh token format.");
			}

			userId = Base64UrlConverter.DecodeGuid (parts[0]);
			tokenId = parts[1];
		}
	}
}
