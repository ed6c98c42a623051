/*
 * Immutable list of user claims, serialized through UserClaimCollectionConverter. It is read
 * through IReadOnlyList. AddOrUpdate and Remove match claims by Type at the first occurrence and
 * return a new collection, or the same instance when nothing changes.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Quanotra.Auth.JsonConverters;
using Newtonsoft.Json;

namespace Quanotra.Auth
{
	[JsonConverter (typeof (UserClaimCollectionConverter))]
	public class UserClaimCollection : IReadOnlyList<UserClaim>
	{
		/// <summary>
		/// Shared empty instance, also returned by Remove when the last claim is removed.
		/// </summary>
		public static readonly UserClaimCollection Empty = new UserClaimCollection (ImmutableList<UserClaim>.Empty);

        private readonly ImmutableList<UserClaim> claims;

        /// <summary>
        /// Initializes a new instance of the <see cref="UserClaimCollection"/> class.
        /// </summary>
        /// <param name="claims">The claims.</param>
        public UserClaimCollection(ImmutableList<UserClaim> claims)
		{
			this.claims = claims;
		}

		public ImmutableList<UserClaim> ToImmutableList()
		{
			return this.claims;
        }

        /// <summary>
        /// Gets the <see cref="UserClaim"/> at the specified index.
        /// </summary>
        /// <value>The <see cref="UserClaim"/>.</value>
        /// <param name="index">The index.</param>
        public UserClaim this[int index]
        {
            get
            {
                return this.claims[index];
            }
        }

        /// <summary>
        /// Gets the number of elements in the list.
        /// </summary>
        /// <value>The number of elements in the list.</value>
        public int Count
        {
            get
            {
                return this.claims.Count;
            }
        }

        public IEnumerator<UserClaim> GetEnumerator()
        {
            return this.claims.GetEnumerator ();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.claims.GetEnumerator ();
        }
        
        public static UserClaimCollection From(IEnumerable<UserClaim> claims)
        {
            return new UserClaimCollection(claims.ToImmutableList ());
        }

        /// <summary>
        /// UserClaim.Parse splits each string at its first ':', so "mail:a:b" gives type "mail" and
        /// value "a:b"; a missing or leading ':' throws FormatException.
        /// </summary>
        public static UserClaimCollection From(params string[] claims)
        {
            return UserClaimCollection.From (claims.Select (x => UserClaim.Parse (x)));
        }

        public UserClaimCollection AddOrUpdate(string type, string value)
		{
			// Only the first claim of that type is considered; later duplicates stay untouched.
			var index = this.claims.FindIndex (x => x.Type == type);

			if (index < 0)
			{
				return new UserClaimCollection (this.claims.Add (new UserClaim (type, value)));
			}
			else if (this.claims[index].Value == value)
			{
				// Same type and same value means no change, so the same instance is returned and
				// reference comparisons by callers still hold.
				return this;
			}
			else
			{
				// Replaces the claim in place so it keeps its position; for example, [a:1, b:2]
				// updated with b=3 gives [a:1, b:3].
				return new UserClaimCollection (this.claims.RemoveAt (index).Insert (index, new UserClaim (type, value)));
			}
		}

		public UserClaimCollection Remove(string type)
		{
			var index = this.claims.FindIndex (x => x.Type == type);

			if (index < 0)
			{
				return this;
			}
			else
			{
				var list = this.claims.RemoveAt (index);
				// An emptied list maps to the shared Empty instance.
				return list.Count == 0
					? UserClaimCollection.Empty
					: new UserClaimCollection (list);
			}
		}

	}
}
