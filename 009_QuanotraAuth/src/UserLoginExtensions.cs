using System.Collections.Generic;
using System.Linq;

namespace Quanotra.Auth
{
	public static class UserLoginExtensions
	{
		/// <summary>
		/// Get a user claim from the persona and identity, both combined.
		/// </summary>
		/// <param name="login">The user login.</param>
		/// <param name="type">The type of the claim.</param>
		public static string GetClaim(this UserLogin login, string type)
		{
			return login.GetActiveClaims().GetClaim(type);
		}

		/// <summary>
		/// Persona claims come before identity common claims, so a lookup that takes the first
		/// match lets the persona override the identity.
		/// </summary>
		public static IEnumerable<UserClaim> GetActiveClaims(this UserLogin login)
		{
			// With no active persona only the identity claims are yielded. Identity must not be
			// null.
			if (login.Persona != null)
			{
				foreach (var claim in login.Persona.Claims)
				{
					yield return claim;
				}
			}

			foreach (var claim in login.Identity.CommonClaims)
			{
				yield return claim;
			}
		}
	}
}
