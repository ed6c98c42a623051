/*
 * Lookup helpers over claim sequences that treat a null sequence as having no claims.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;

namespace Quanotra.Auth
{
	public static class UserClaimExtensions
	{
		public static string GetClaim(this IEnumerable<UserClaim> claims, string type)
		{
			if (claims == null)
			{
				return null;
			}

			var match = claims.FirstOrDefault (x => x.Type == type);
			// When nothing matches, FirstOrDefault yields the default claim, whose null type makes
			// IsEmpty true, so a miss returns null rather than an empty string.
			if (match.IsEmpty)
			{
				return null;
			}

			return match.Value;
		}

		public static IEnumerable<string> GetMails(this IEnumerable<UserClaim> claims)
		{
			return claims.GetClaims ("mail", "persona.mail");
		}
		
		public static IEnumerable<string> GetClaims(this IEnumerable<UserClaim> claims, params string[] types)
		{
			if (claims == null)
			{
				return ImmutableList<string>.Empty;
			}

			return claims
				.Where (x => types.Any (t => t == x.Type))
				.Select (x => x.Value);
		}
	}
}
