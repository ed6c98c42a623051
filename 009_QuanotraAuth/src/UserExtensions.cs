/*
 * Helpers to look up credentials and personae on a UserIdentity, and to merge claims into a
 * mutable list without duplicating types.
 */
using System.Collections.Generic;
using System.Linq;

namespace Quanotra.Auth
{
	public static class UserExtensions
	{
		public static bool FindCredential(this UserIdentity userIdentity, string login, out UserCredential credential)
		{
			// Takes the first credential whose login matches exactly; the returned bool tells
			// whether one was found.
			credential = userIdentity.Credentials.FirstOrDefault (x => x.Login == login);
			return credential != null;
		}

		public static bool FindPersona(this UserIdentity userIdentity, int personaId, out UserPersona persona)
		{
			persona = userIdentity.Personae.FindPersona (personaId);
			return persona != null;
		}

        public static UserPersona FindPersona(this IEnumerable<UserPersona> userPersonae, int personaId)
        {
            // Zero is used as an identifier for the default user context

			if (personaId == 0)
			{
				// A request for persona 0 always returns null, even when a persona with id 0
				// exists.
				return null;
			}

			return userPersonae.FirstOrDefault(x => x.Id == personaId);
		}

		public static void AddMissingClaims(this List<UserClaim> claims, IEnumerable<UserClaim> otherClaims)
		{
			if (otherClaims != null)
			{
				foreach (var claim in otherClaims)
				{
					claims.AddMissingClaim (claim);
				}
			}
		}

		public static bool AddMissingClaim(this List<UserClaim> claims, UserClaim claim)
		{
			// Keeps the existing claim when its type is already present; for example, adding
			// mail:b to [mail:a] leaves [mail:a] and returns false.
			if (claims.FindIndex (x => x.Type == claim.Type) < 0)
			{
				claims.Add (claim);
				return true;
			}
			return false;
		}

		public static bool AddMissingClaim(this List<UserClaim> claims, string type, string value)
		{
			if (value == null)
			{
				return false;
			}
			else
			{
				return claims.AddMissingClaim (new UserClaim (type, value));
			}
		}

	}
}
