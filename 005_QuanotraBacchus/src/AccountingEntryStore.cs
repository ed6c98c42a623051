/*
 * Holds one file's ordered list of entries together with the map that gives them numeric exchange
 * ids. Changes go through methods that require a non-empty entry id and correlation id, and Add
 * and Replace keep correlation ids unique within the store. Remove, and Replace under a new id,
 * keep the map in step: they forget the numeric id when the content changes and move it when only
 * the id changes. FillMap is called before export so that every entry has a numeric id.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quanotra.Bacchus
{
    /// <summary>
    /// The <see cref="AccountingEntryStore"/> contains the corresponding entries, at
    /// the scope of one single accounting file.
    /// </summary>
    public sealed class AccountingEntryStore : IAccountingEntryStore
    {
        public AccountingEntryStore(AccountingEntryMap entryMap)
        {
            this.entries = new List<AccountingEntry>();
            this.entryMap = entryMap;
        }

        [JsonConstructor]
        public AccountingEntryStore(AccountingEntryMap entryMap, IEnumerable<AccountingEntry> entries)
        {
            this.entries = new List<AccountingEntry>(entries);
            this.entryMap = entryMap;
        }


        public AccountingEntry this[int index] => this.entries[index];

        public IReadOnlyList<AccountingEntry> Entries => this.entries;

        public AccountingEntryMap EntryMap => this.entryMap;


        /// <summary>
        /// Rejects an entry whose correlation id already appears in the store, and appends it at
        /// the end of the list.
        /// </summary>
        public void Add(AccountingEntry entry)
        {
            this.ValidateEntry(entry);
            this.ValidateCorrelationId(entry);
            this.entries.Add(entry);
            this.OnEntriesChanged();
        }

        /// <summary>
        /// Example with [A, B, C, D]: moving A after C removes index 0 and inserts at 2, giving [B,
        /// C, A, D]. Moving D after A removes index 3 and inserts at 1, giving [A, D, B, C]. The
        /// insert index differs because removing an earlier item shifts the target down.
        /// </summary>
        public void MoveAfter(EntryId entryId, EntryId afterEntryId)
        {
            // Returns before any lookup, so moving an id relative to itself is a no-op even when
            // the id is unknown.
            if (entryId == afterEntryId)
            {
                return;
            }

            var oldIndex = this.entries.FindIndex(x => x.EntryId == entryId);
            var newIndex = this.entries.FindIndex(x => x.EntryId == afterEntryId);

            if (oldIndex < 0 || newIndex < 0)
            {
                throw new ArgumentException();
            }

            var entry = this.entries[oldIndex];

            if (oldIndex < newIndex)
            {
                this.entries.RemoveAt(oldIndex);
                this.entries.Insert(newIndex, entry);
            }
            else
            {
                this.entries.RemoveAt(oldIndex);
                this.entries.Insert(newIndex + 1, entry);
            }

            this.OnEntriesChanged();
        }

        /// <summary>
        /// Example with [A, B, C, D]: moving A before D removes index 0 and inserts at 2, giving
        /// [B, C, A, D]. Moving D before B removes index 3 and inserts at 1, giving [A, D, B, C].
        /// </summary>
        public void MoveBefore(EntryId entryId, EntryId beforeEntryId)
        {
            if (entryId == beforeEntryId)
            {
                return;
            }

            var oldIndex = this.entries.FindIndex(x => x.EntryId == entryId);
            var newIndex = this.entries.FindIndex(x => x.EntryId == beforeEntryId);

            if (oldIndex < 0 || newIndex < 0)
            {
                throw new ArgumentException();
            }

            var entry = this.entries[oldIndex];

            if (oldIndex < newIndex)
            {
                this.entries.RemoveAt(oldIndex);
                this.entries.Insert(newIndex - 1, entry);
            }
            else
            {
                this.entries.RemoveAt(oldIndex);
                this.entries.Insert(newIndex, entry);
            }

            this.OnEntriesChanged();
        }

        /// <summary>
        /// Unknown ids throw; otherwise the numeric id is dropped from the map before the entry is
        /// removed.
        /// </summary>
        public void Remove(EntryId entryId)
        {
            var index = this.entries.FindIndex(x => x.EntryId == entryId);
            if (index < 0)
            {
                throw new ArgumentException();
            }
            else
            {
                this.entryMap.ForgetAbout(entryId);
                this.entries.RemoveAt(index);
                this.OnEntriesChanged();
            }
        }

        public void Replace(EntryId oldEntryId, AccountingEntry newEntry)
        {
            this.ValidateEntry(newEntry);

            var newEntryId = newEntry.EntryId;
            var index = this.entries.FindIndex(x => x.EntryId == oldEntryId);
            if (index < 0)
            {
                throw new ArgumentException();
            }

            var oldEntry = this.entries[index];

            // Checked only when the correlation id changes, since the old entry would otherwise
            // count as its own duplicate.
            if (oldEntry.SourceCorrelationId != newEntry.SourceCorrelationId)
            {
                this.ValidateCorrelationId(newEntry);
            }

            // With the same id the entry is swapped in place and the map keeps its numeric id,
            // whatever the content.
            if (newEntryId == oldEntryId)
            {
                this.entries[index] = newEntry;
            }
            else
            {
                // The new id must not belong to any entry already in the list.
                if (this.entries.Any(x => x.EntryId == newEntryId))
                {
                    throw new ArgumentException();
                }

                // If the entry content remains materially unchanged, we simply
                // replace the entry id; otherwise, we "forget" the entry id (which
                // will give it a new id when needed).

                if (AccountingEntry.ContentEqual(oldEntry, newEntry))
                {
                    this.entryMap.Replace(oldEntryId, newEntryId);
                    this.entries[index] = newEntry;
                }
                else
                {
                    this.entryMap.ForgetAbout(oldEntryId);
                    this.entries[index] = newEntry;
                }
            }
            this.OnEntriesChanged();
        }

        /// <summary>
        /// Returns the first match in list order, or the default value when there is none.
        /// </summary>
        public AccountingEntry Find(EntryId entryId)
        {
            return this.entries.FirstOrDefault(x => x.EntryId == entryId);
        }

        public AccountingEntry Find(CorrelationId sourceCorrelationId)
        {
            return this.entries.FirstOrDefault(x => x.SourceCorrelationId == sourceCorrelationId);
        }

        /// <summary>
        /// Assigns numbers in list order to entries not yet mapped: with NextEntryId 1 and unmapped
        /// entries A and B, A gets 1 and B gets 2; already mapped entries keep their number.
        /// </summary>
        public void FillMap()
        {
            foreach (var entry in this.entries)
            {
                this.entryMap.Resolve(entry.EntryId);
            }
        }

        private void ValidateEntry(AccountingEntry entry)
        {
            if (entry.EntryId.IsEmpty)
            {
                throw new ArgumentException("Entry is invalid: missing entry id.");
            }
            if (entry.SourceCorrelationId.IsEmpty)
            {
                throw new ArgumentException("Entry is invalid: missing correlation id.");
            }
        }

        /// <summary>
        /// Scans the whole list, so each Add costs time linear in the number of entries.
        /// </summary>
        private void ValidateCorrelationId(AccountingEntry entry)
        {
            if (this.entries.Any(x => x.SourceCorrelationId == entry.SourceCorrelationId))
            {
                throw new ArgumentException("Multiple accounting entries share the same correlation id.");
            }
        }

        private void OnEntriesChanged()
        {
        }

        private readonly List<AccountingEntry> entries;
        private readonly AccountingEntryMap entryMap;
    }

}
