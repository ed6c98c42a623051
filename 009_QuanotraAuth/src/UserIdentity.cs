/*
 * Immutable user record holding an id, an optimistic lock version, credentials, personae and
 * common claims. Null collections become empty ones. The With methods copy every other field,
 * leaving Version unchanged, and return this when the new collection is the same reference.
 * Equality compares the id and the three collections in order but not Version, and the hash uses
 * only Id.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;

namespace Quanotra.Auth
{
	public sealed class UserIdentity : System.IEquatable<UserIdentity>
	{

		public UserIdentity(Guid id, OptimisticLockVersion version, IEnumerable<UserCredential> credentials = null, IEnumerable<UserPersona> personae = null, UserClaimCollection commonClaims = null)
		{
			this.Id = id;
			this.Version = version;
			this.credentials = credentials == null ? ImmutableList<UserCredential>.Empty : credentials.ToImmutableList ();
			this.personae = personae == null ? ImmutableList<UserPersona>.Empty : personae.ToImmutableList ();
			this.CommonClaims = commonClaims ?? UserClaimCollection.Empty;
		}

		public Guid Id
		{
			get;
		}

		public OptimisticLockVersion Version
		{
			get;
		}

		/// <summary>
		/// A public field rather than a property, so it can be reassigned after construction.
		/// </summary>
		public UserClaimCollection CommonClaims;

		private readonly ImmutableList<UserCredential> credentials;
		private readonly ImmutableList<UserPersona> personae;

		public IReadOnlyList<UserCredential> Credentials => credentials;
		public IReadOnlyList<UserPersona> Personae => personae;

		public UserIdentity WithCredentials(IEnumerable<UserCredential> credentialCollection)
		{
			var credentials = credentialCollection == null ? ImmutableList<UserCredential>.Empty : credentialCollection.ToImmutableList ();

			// ToImmutableList returns an existing ImmutableList as it is, so passing back the
			// current list yields this; any other sequence becomes a new list and a new identity,
			// even with equal contents.
			return this.credentials == credentials
				? this
				: new UserIdentity (this.Id, this.Version, credentials, this.personae, this.CommonClaims);
		}

		public UserIdentity WithPersonae(IEnumerable<UserPersona> personaCollection)
		{
			var personae = personaCollection == null ? ImmutableList<UserPersona>.Empty : personaCollection.ToImmutableList();

			return this.personae == personae
				? this
				: new UserIdentity(this.Id, this.Version, this.Credentials, personae, this.CommonClaims);
		}

        public UserIdentity WithCommonClaims(UserClaimCollection claims)
        {
            // Reference comparison: UserClaimCollection does not override ==, so equal claims in a
            // different instance still produce a copy.
            if (this.CommonClaims == claims)
            {
                return this;
            }
            else
            {
                return new UserIdentity (this.Id, this.Version, this.Credentials, this.Personae, claims);
            }
        }

		public override bool Equals(object obj)
		{
			return obj is UserIdentity other && this.Equals (other);
		}

		public override int GetHashCode()
		{
			return this.Id.GetHashCode ();
		}

		public bool Equals(UserIdentity other)
		{
			if (object.ReferenceEquals (this, other))
			{
				return true;
			}

			return other != null &&
				this.Id == other.Id
				&& this.Credentials.SequenceEqual (other.Credentials)
				&& this.Personae.SequenceEqual (other.Personae)
				&& this.CommonClaims.SequenceEqual (other.CommonClaims);

		}

	}
}
