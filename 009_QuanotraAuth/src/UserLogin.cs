/*
 * Immutable pairing of a user identity, credential, current persona and the list of available
 * personae. The single-persona constructor seeds that list with the persona, or leaves it empty
 * when the persona is null. WithPersona swaps the current persona and keeps the list.
 */
using System.Collections.Generic;
using System.Collections.Immutable;

namespace Quanotra.Auth
{
	public class UserLogin
	{
		private readonly ImmutableList<UserPersona> personae;

		public UserLogin(UserIdentity identity, UserCredential credential, UserPersona persona)
			: this(identity, credential, persona, persona == null ? ImmutableList<UserPersona>.Empty : ImmutableList<UserPersona>.Empty.Add(persona))
		{
		}

		public UserLogin(UserIdentity identity, UserCredential credential, UserPersona persona, IEnumerable<UserPersona> personae)
		{
			this.Identity = identity;
			this.Credential = credential;
			this.Persona = persona;
			// A null sequence becomes an empty list, so Personae is never null.
			this.personae = personae == null ? ImmutableList<UserPersona>.Empty : personae.ToImmutableList();
		}

		public UserIdentity		Identity 		{ get; }
		public UserCredential	Credential 		{ get; }
		public UserPersona		Persona 		{ get; }
		public IReadOnlyList<UserPersona> Personae => this.personae;
		public UserLogin WithPersona(UserPersona persona)
		{
			// Reference comparison: the same persona instance returns this unchanged. The new
			// persona is not checked against Personae.
			if (this.Persona == persona)
			{
				return this;
			}
			else
			{
				return new UserLogin(this.Identity, this.Credential, persona, this.Personae);
			}
		}
	}
}
