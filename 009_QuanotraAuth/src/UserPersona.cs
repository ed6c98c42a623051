/*
 * Immutable persona made of an integer id and a claim collection. The resource scope is derived
 * once, in the constructor, from the scope claim. That scope is excluded from JSON, so only the id
 * and claims are serialized. With builds a new persona when the claims change.
 */
using Newtonsoft.Json;

namespace Quanotra.Auth
{
    public sealed class UserPersona
    {
        private readonly UserClaimCollection claims;

        // Contains the resource scope as extracted from the "scope" claim
        private readonly ResourceScope resourceScope;

        public UserPersona(int id, UserClaimCollection claims = null)
        {
            this.Id = id;
            // A null collection becomes Empty, so neither Claims nor the scope lookup ever sees
            // null.
            this.claims = claims ?? UserClaimCollection.Empty;

            var scopeString = this.claims.GetClaim("scope");
            // The scope is computed eagerly, and whatever GetClaim returns for a persona without a
            // scope claim still goes to FromScope.
            this.resourceScope = ResourceScope.FromScope(scopeString);
        }

        public int Id
        {
            get;
        }

        public UserClaimCollection Claims
        {
            get
            {
                return this.claims;
            }
        }

        /// <summary>
        /// Returns the resource scope as computed from the "scope" claim.
        /// </summary>
        [JsonIgnore]
        public ResourceScope ResourceScope
        {
            get
            {
                return this.resourceScope;
            }
        }

        public UserPersona With(UserClaimCollection claims)
        {
            // Reference equality: the same collection instance returns this. An equal but distinct
            // collection rebuilds the persona and recomputes its scope.
            if (this.Claims == claims)
            {
                return this;
            }
            else
            {
                return new UserPersona(this.Id, claims);
            }
        }
    }
}
