/*
 * Represents one booked accounting entry: an identity, a date, a document number, a source
 * correlation and an ordered, immutable list of lines. Identity and content are kept apart. Equals
 * and GetHashCode look only at EntryId, while ContentEqual compares everything else, so a copy
 * with a fresh id is content-equal but not Equal.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;

namespace Quanotra.Bacchus
{
    /// <summary>
    /// An entry in the accounting. It consists of several <see cref="AccountingEntryLine"/>.
    /// </summary>
    public class AccountingEntry
    {
        /// <summary>
        /// Json.NET uses this constructor when deserializing, so a stored entry keeps its EntryId.
        /// The shorter constructor instead assigns a new GUID-based id.
        /// </summary>
        [JsonConstructor]
        public AccountingEntry
        (
            EntryId entryId,
            EntryDate date,
            string documentNumber,
            CorrelationId sourceCorrelationId,
            IEnumerable<AccountingEntryLine> lines
        )
        {
            this.EntryId = entryId;
            this.Date = date;
            this.DocumentNumber = documentNumber;
            // Builds an immutable list from the lines, so later changes to the caller's collection
            // do not reach the entry.
            this.lines = lines.ToImmutableList ();
            this.SourceCorrelationId = sourceCorrelationId;
        }

        public AccountingEntry
        (
            EntryDate date,
            string documentNumber,
            CorrelationId sourceCorrelationId,
            IEnumerable<AccountingEntryLine> lines
        ) : this
        (
            entryId: Quanotra.Bacchus.EntryId.NewId (),
            date: date,
            documentNumber: documentNumber,
            sourceCorrelationId: sourceCorrelationId,
            lines: lines
        )
        {
        }


        public EntryId EntryId { get; }
        public EntryDate Date { get; }
        public string DocumentNumber { get; }

        private readonly ImmutableList<AccountingEntryLine> lines;
        public IImmutableList<AccountingEntryLine> Lines => this.lines;

        public CorrelationId SourceCorrelationId { get; }


        #region Equality
        public override bool Equals(object obj)
        {
            return obj is AccountingEntry entry && this.EntryId == entry.EntryId;
        }

        public override int GetHashCode()
        {
            return this.EntryId.GetHashCode ();
        }
        #endregion


        public static bool ContentEqual(AccountingEntry a, AccountingEntry b)
        {
            // Lines must match in the same order, each compared with AccountingEntryLine.Equals.
            // EntryId plays no part here.
            if (a.Date == b.Date
                && a.DocumentNumber == b.DocumentNumber
                && a.SourceCorrelationId == b.SourceCorrelationId
                && a.Lines.SequenceEqual (b.Lines))
            {
                return true;
            }

            return false;
        }
    }
}
