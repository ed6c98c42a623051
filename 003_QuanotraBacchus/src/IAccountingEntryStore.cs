namespace Quanotra.Bacchus
{
    /// <summary>
    /// This interface allows to find, add, remove and replace
    /// an accounting entry.
    /// </summary>
    public interface IAccountingEntryStore
    {
        /// <summary>
        /// Adds an entry to the accounting. Another entry with the same ID
        /// must not exist.
        /// </summary>
        /// <param name="entry">The entry.</param>
        void Add(AccountingEntry entry);

        /// <summary>
        /// Replaces an existing entry with a new entry.
        /// </summary>
        /// <param name="entryId">The ID of the entry to replace.</param>
        /// <param name="entry">The new entry.</param>
        void Replace(EntryId entryId, AccountingEntry entry);

        /// <summary>
        /// Removes the entry with the specified ID.
        /// </summary>
        /// <param name="entryId">The ID of the entry to remove.</param>
        void Remove(EntryId entryId);

        /// <summary>
        /// Moves the specified entry after the entry with the specified ID.
        /// </summary>
        void MoveAfter(EntryId entryId, EntryId afterEntryId);

        /// <summary>
        /// Moves the specified entry before the entry with the specified ID.
        /// </summary>
        void MoveBefore(EntryId entryId, EntryId beforeEntryId);

        /// <summary>
        /// Finds a specific entry.
        /// </summary>
        /// <param name="entryId">The entry ID.</param>
        /// <returns>The entry.</returns>
        AccountingEntry Find(EntryId entryId);

        /// <summary>
        /// Finds a specific entry based on a source correlation ID.
        /// </summary>
        /// <param name="sourceCorrelationId">The source correlation.</param>
        /// <returns>The entry.</returns>
        AccountingEntry Find(CorrelationId sourceCorrelationId);
    }
}
