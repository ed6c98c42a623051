using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading;
using Quanotra.Auth.JsonConverters;
using Newtonsoft.Json;

namespace Quanotra.Auth
{
	/// <summary>
	/// An instance holds either its scope text, its token list, or both, and derives the missing
	/// form lazily on first access.
	/// </summary>
	[JsonConverter(typeof(ResourceScopeConverter))]
	public sealed class ResourceScope : IEquatable<ResourceScope>
	{
		private string scope;
		private string[] tokens;
		private ImmutableHashSet<string> set;

		/// <summary>
		/// The only instance built with all three forms filled in.
		/// </summary>
		public static readonly ResourceScope Empty = new ResourceScope();

		private ResourceScope()
        {
            this.scope   =   "";
            this.tokens  =   new string[0];
            this.set     =   ImmutableHashSet<string>.Empty;
        }

		/// <summary>
		/// Tokens and set stay null until first requested, then come from splitting on single
		/// spaces.
		/// </summary>
		public ResourceScope(string scope)
		{
			this.scope = scope;
			this.tokens = null;
			this.set = null;
		}

		/// <summary>
		/// Duplicate tokens stay in the list but collapse in the set, so Tokens.Count may exceed
		/// Set.Count.
		/// </summary>
		public ResourceScope(IEnumerable<string> tokens)
		{
			this.scope = null;
			this.tokens = tokens.ToArray ();
			this.set = this.tokens.ToImmutableHashSet ();
		}

		public IReadOnlyList<string> Tokens
        {
            get
            {
                return this.tokens ?? this.PopulateTokens ();
            }
        }

        /// <summary>
        /// Gets the set of tokens as an immutable hash set.
        /// </summary>
        /// <value>The set.</value>
        public ImmutableHashSet<string> Set
        {
            get
            {
                return this.set ?? this.PopulateSet ();
            }
        }

        /// <summary>
        /// Gets the scope.
        /// </summary>
        /// <value>The scope.</value>
        public string Scope
        {
            get
            {
                return this.scope ?? this.PopulateScope ();
            }
        }

        /// <summary>
        /// Determines whether the set of tokens contains the specified token.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns><c>true</c> if the specified token is contained; otherwise, <c>false</c>.</returns>
        public bool ContainsToken(string token)
        {
            return this.Set.Contains (token);
        }

		/// <summary>
		/// Determines whether the set is a subset of the set of tokens in the specified scope.
		/// </summary>
		/// <param name="other">The other scope.</param>
		/// <returns><c>true</c> if this set is a subset; otherwise, <c>false</c>.</returns>
		public bool IsSubsetOf(ResourceScope other)
        {
            var otherSet = other.Set;

            var tokens = this.Tokens;

            // With duplicate tokens this early exit can reject a list whose distinct tokens would
            // all be present.
            if (tokens.Count > otherSet.Count)
            {
            	return false;
            }

            foreach (var token in tokens)
			{
				if (!otherSet.Contains (token))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Intersects the current token set with the token set from the specified scope.
		/// </summary>
		/// <param name="other">The other resource scope.</param>
		/// <returns>The intersection of both sets; possibly empty.</returns>
		public ResourceScope Intersect(ResourceScope other)
		{
			var otherSet = other.Set;

			var tokens = this.Tokens;
			var list = new List<string> (tokens.Count);

            foreach (var token in tokens)
			{
				if (otherSet.Contains (token))
				{
					list.Add (token);
				}
			}

			// Returns the same instance when nothing was dropped, sparing an allocation.
			if (list.Count == tokens.Count)
			{
				return this;
			}

			return new ResourceScope (list);
		}

		/// <summary>
		/// Determines whether the specified <see cref="ResourceScope" />, is equal to this instance.
		/// </summary>
		/// <param name="other">The <see cref="ResourceScope" /> to compare with this instance.</param>
		/// <returns><c>true</c> if the specified <see cref="ResourceScope" /> is equal to this instance; otherwise, <c>false</c>.</returns>
		public bool Equals(ResourceScope other)
        {
            if (object.ReferenceEquals (this, other))
            {
                return true;
            }

            if (other == null)
            {
                return false;
            }

            // Matching scope text is a fast path; differently ordered texts fall through to the
            // set comparison below.
            if (this.Scope == other.Scope)
            {
                return true;
            }

            var mySet = this.Set;
            var otherTokens = other.Tokens;

            // Compares set size with list length, so duplicates in the other scope make otherwise
            // equal scopes unequal.
            if (mySet.Count != otherTokens.Count)
            {
                return false;
            }

            foreach (var token in otherTokens)
            {
                if (!mySet.Contains (token))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns>A hash code for this instance.</returns>
        public override int GetHashCode()
        {
            // XOR ignores order but cancels duplicate pairs, so "a a" hashes like the empty scope.
            int code = 0;

            foreach (var token in this.Tokens)
            {
                code ^= token.GetHashCode ();
            }

            return code;
        }

        public override bool Equals(object obj)
        {
            return obj is ResourceScope other && this.Equals(other);
        }

        public override string ToString()
        {
            return this.Scope;
        }
        
        /// <summary>
        /// Null and empty text both give the shared Empty instance.
        /// </summary>
        public static ResourceScope FromScope(string scope)
        {
            if (string.IsNullOrEmpty(scope))
            {
                return Empty;
            }
            
            return new ResourceScope(scope);
        }
        
        /// <summary>
        /// Populates the token list (and its item set) from the scope.
        /// </summary>
        /// <returns>The token list.</returns>
        private string[] PopulateTokens()
        {
            if (this.tokens != null)
            {
                return this.tokens;
            }

            this.PopulateTokensAndSet ();

            return this.tokens;
        }

        /// <summary>
        /// Populates the token set (and its token list) from the scope.
        /// </summary>
        /// <returns>The token set.</returns>
        private ImmutableHashSet<string> PopulateSet()
        {
            if (this.set != null)
            {
                return this.set;
            }

            this.PopulateTokensAndSet ();

            return this.set;
        }

        /// <summary>
        /// Splitting is on single spaces only, so consecutive spaces produce empty tokens.
        /// </summary>
        private string[] PopulateTokensAndSet()
        {
            string[] tokens;

            if (this.scope == null)
            {
                tokens = new string[0];
            }
            else
            {
                tokens = this.scope.Split (' ');
            }

            this.set = tokens.ToImmutableHashSet ();

            // The set is written before the tokens and a barrier separates them, so a thread that
            // sees the tokens also sees the set.
            Thread.MemoryBarrier ();

            this.tokens = tokens;

            return tokens;
        }

        /// <summary>
        /// Populates the scope.
        /// </summary>
        /// <returns>The scope.</returns>
        private string PopulateScope()
        {
            if (this.scope != null)
            {
                return this.scope;
            }

            // Only reached when tokens were given, since one form always exists.
            this.scope = string.Join (" ", this.tokens);

            return this.scope;
        }

	}
}
