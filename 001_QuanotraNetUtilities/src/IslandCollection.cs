/*
 * Holds islands keyed by Id in an immutable dictionary. Writers replace the dictionary atomically
 * through ImmutableInterlocked, and readers work on whichever snapshot the field holds when they
 * read it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;

namespace Quanotra.Net.Utilities
{
    /// <summary>
    /// A thread-safe collection of persistable islands.
    /// </summary>
    public class IslandCollection
    {
        #region Lifetime

        public IslandCollection()
        {
            this.islands = ImmutableDictionary<string, Island>.Empty;
        }

        public IslandCollection(IEnumerable<Island> islands)
        {
            // Keys are taken from each island's Id.
            this.islands = islands.ToImmutableDictionary(x => x.Id, x => x);
        }

        #endregion

        /// <summary>
        /// Enumerates the snapshot current at the time of the call, so later adds and removes do
        /// not affect an ongoing enumeration.
        /// </summary>
        public IEnumerable<Island> Islands => this.islands.Values;

        public bool TryAdd(Island island)
        {
            // Returns false and keeps the stored island when the Id is already present.
            return ImmutableInterlocked.TryAdd(ref this.islands, island.Id, island);
        }

        public bool TryRemove(Island island)
        {
            // The entry is compared before removing, so a mismatch throws and leaves the stored island in place.
            return ImmutableInterlocked.Update(ref this.islands, current =>
            {
                // Update may run this lambda more than once when another thread swaps the
                // dictionary in between. Returning current unchanged makes Update return false.
                if (!current.TryGetValue(island.Id, out var value))
                {
                    return current;
                }
                // Island does not overload ==, so this is a reference comparison: only the very
                // instance that is stored gets removed.
                if (value == island)
                {
                    return current.Remove(island.Id);
                }
                throw new ArgumentException("Island mismatch.", nameof(island));
            });
        }

        public Island Find(string id)
        {
            if (this.islands.TryGetValue(id, out var island))
            {
                return island;
            }
            return null;
        }

        private ImmutableDictionary<string, Island> islands;
    }
}
