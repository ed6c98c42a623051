/*
 * Persona with a numeric id and a claim collection; JSON deserialization uses the
 * UserClaimCollection constructor, while the enumerable overload wraps the claims via
 * UserClaimCollection.From.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Quanotra.Auth
{
	public sealed class AuthorizationPersona
	{

        [JsonConstructor ()]
		public AuthorizationPersona(int id, UserClaimCollection claims)
		{
			this.Id		=	id;
			this.Claims	=	claims;
		}

		public AuthorizationPersona(int id, IEnumerable<UserClaim> claims)
			: this (id, UserClaimCollection.From (claims))
		{
		}

		public int Id
		{
			get;
		}

		public UserClaimCollection Claims
		{
			get;
		}

	}
}
