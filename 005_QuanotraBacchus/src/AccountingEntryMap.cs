/*
 * Keeps a thread-safe mapping from entry ids to numeric ids drawn from a shared
 * AccountingExchangeInfo counter. The dictionary is immutable and replaced through UpdateDict,
 * which repeats its update function until a compare-exchange installs the result over an unchanged
 * original. Resolve adds ids on first use, ForgetAbout drops them, and Replace moves a numeric id
 * to a new entry id. The store calls these as its entries change, and the exchange conversion
 * calls Resolve.
 */
using System.Collections.Immutable;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.CompilerServices;

namespace Quanotra.Bacchus
{
    /// <summary>
    /// The <see cref="AccountingEntryMap"/> maps the entry ids to the numeric
    /// entry ids used in the exchange files.
    /// </summary>
    public sealed class AccountingEntryMap
    {
        public AccountingEntryMap(AccountingExchangeInfo info)
        {
            this.info = info;
            this.dict = ImmutableDictionary<EntryId, uint>.Empty;
        }

        [JsonConstructor]
        public AccountingEntryMap(AccountingExchangeInfo info, IDictionary<EntryId, uint> entries)
        {
            this.info = info;
            this.dict = entries.ToImmutableDictionary();
        }


        public AccountingExchangeInfo Info
        {
            get
            {
                return this.info;
            }
        }

        /// <summary>
        /// Returns a new sorted copy on every read, so changes to the result never reach the map.
        /// </summary>
        public SortedDictionary<EntryId, uint> Entries
        {
            get
            {
                return new SortedDictionary<EntryId, uint>(this.dict);
            }
        }


        public bool Contains(EntryId entryId)
        {
            return this.dict.ContainsKey(entryId);
        }

        /// <summary>
        /// Returns the existing number, or draws the next one from the info counter and records it.
        /// Example: with NextEntryId 7 and an unmapped id, the result is 7 and the counter moves to
        /// 8.
        /// </summary>
        public uint Resolve(EntryId entryId)
        {
            var value = 0u;
            this.UpdateDict(dict =>
            {
                if (this.dict.TryGetValue(entryId, out value))
                {
                    return dict;
                }
                else
                {
                    value = this.info.GetNewEntryId();

                    return dict.SetItem(entryId, value);
                }
            });
            return value;
        }

        public void ForgetAbout(EntryId entryId)
        {
            this.UpdateDict(dict =>
            {
                return dict.Remove(entryId);
            });
        }

        /// <summary>
        /// Keeps the numeric id under the new entry id, and does nothing when the old id is
        /// unmapped.
        /// </summary>
        public void Replace(EntryId oldEntryId, EntryId newEntryId)
        {
            this.UpdateDict(dict =>
            {
                if (dict.TryGetValue(oldEntryId, out var value))
                {
                    return dict.Remove(oldEntryId).SetItem(newEntryId, value);
                }
                else
                {
                    return dict;
                }
            });
        }

        /// <summary>
        /// An update that returns the same instance ends the loop without writing; this covers
        /// Remove of an absent key and lookups that find a value. Otherwise the swap succeeds only
        /// if no other thread changed dict since it was read. On failure the update runs again on
        /// the newer dictionary, so update functions must tolerate being repeated.
        /// </summary>
        private void UpdateDict(Func<ImmutableDictionary<EntryId, uint>, ImmutableDictionary<EntryId, uint>> update)
        {
            var original = ImmutableDictionary<EntryId, uint>.Empty;
            var updated = ImmutableDictionary<EntryId, uint>.Empty;
            do
            {
                original = this.dict;
                updated = update(original);
                if ((object)updated == original)
                {
                    break;
                }
            }
            while (Interlocked.CompareExchange(ref this.dict, updated, original) != original);
        }

        private readonly AccountingExchangeInfo info;
        /// <summary>
        /// Not readonly because UpdateDict replaces it by compare-exchange.
        /// </summary>
        private ImmutableDictionary<EntryId, uint> dict;
    }
}
