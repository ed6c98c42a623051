/*
 * Builds a UserLogin for a login, scope and persona, reads claims, and converts user ids to and
 * from "uid."-prefixed subject strings.
 */
using System.Collections.Immutable;
using System.Linq;
using Quanotra.Net.Utilities;

namespace Quanotra.Auth
{
	public static class UserIdentityExtensions
	{
		public static UserLogin Select(this UserIdentity user, string login, ResourceScope resourceScope, int personaId)
		{
			if (user.FindCredential (login, out var c) && c != null)
			{
				// Only personae whose scope covers the requested scope are eligible; for example,
				// a request for "read" fits a persona with "read write".
				var validPersonae = user.Personae.Where (x => resourceScope.IsSubsetOf(x.ResourceScope));
				var persona = validPersonae.FindPersona(personaId);

				// Persona 0 selects the default context with a null persona; any other id must
				// match an eligible persona, otherwise the result is null.
				if (personaId == 0 || persona != null)
				{
					return new UserLogin (user, c, persona, validPersonae);
                }
			}

			return null;
		}

		public static string GetCommonClaim(this UserIdentity identity, string type)
		{
			return identity.CommonClaims.GetClaim (type);
		}

		public static string GetAnyClaim(this UserIdentity identity, string type)
		{
			// Persona claims come before common claims, so the first persona that defines a type
			// wins.
			var personaClaims = identity.Personae.SelectMany (p => p.Claims);
			var combined = personaClaims.Concat (identity.CommonClaims);

			return combined.GetClaim(type);
		}

		public static string ToSubject(this UserIdentity identity)
		{
			return identity.Id.ToSubject ();
		}

		public static string ToSubject(this System.Guid value)
		{
			return "uid." + Base64UrlConverter.Encode (value);
		}

		public static System.Guid FromSubject(this string subject)
		{
			return Base64UrlConverter.DecodeGuid (subject, "uid.", "subject user ID");
		}
	}
}
