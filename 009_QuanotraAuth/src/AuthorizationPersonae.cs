/*
 * Holds personae as an immutable list built from the input sequence at construction; an empty
 * input gives an empty list.
 */
using System.Collections.Generic;
using System.Collections.Immutable;

namespace Quanotra.Auth
{
	public sealed class AuthorizationPersonae
	{
		public AuthorizationPersonae(IEnumerable<AuthorizationPersona> personae)
        {
            this.Personae   =   personae.ToImmutableList ();
        }

        public ImmutableList<AuthorizationPersona> Personae
        {
            get;
        }

	}
}
