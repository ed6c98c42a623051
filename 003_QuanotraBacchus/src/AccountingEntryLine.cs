/*
 * Describes one debit or credit line of an entry and shapes its Json.NET form. The constructor
 * turns null strings into "", which lets equality compare text without null checks and lets the
 * ShouldSerialize methods drop empty text fields. A null Vat is dropped through
 * NullValueHandling.Ignore. Lines compare by value over every field, and
 * AccountingEntry.ContentEqual relies on that.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace Quanotra.Bacchus
{
    /// <summary>
    /// A line in an accounting entry, which consists in either a debit or a credit
    /// for some account, with a specific amount.
    /// </summary>
    public sealed class AccountingEntryLine : IEquatable<AccountingEntryLine>
    {
        public AccountingEntryLine
        (
            AccountId accountId,
            AccountingEntryLineOperation operation,
            string bookingText,
            EntryAmount amount,
            EntryVatDetails vat = null,
            string costAccountingInfo = null,
            string accountingGroup = null,
            string accountingReference = null,
            CorrelationId sourceCorrelationId = default
        )
        {
            this.AccountId = accountId;
            this.Operation = operation;
            this.BookingText = bookingText ?? "";
            this.Amount = amount;
            this.Vat = vat;
            this.CostAccountingInfo = costAccountingInfo ?? "";
            this.AccountingGroup = accountingGroup ?? "";
            this.AccountingReference = accountingReference ?? "";
            this.SourceCorrelationId = sourceCorrelationId;
        }


        public AccountId AccountId { get; }
        /// <summary>
        /// Writes the operation as its name, Debit or Credit, rather than as its number.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public AccountingEntryLineOperation Operation { get; }
        public string BookingText { get; }
        public EntryAmount Amount { get; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public EntryVatDetails Vat { get; }
        public string CostAccountingInfo { get; }
        public string AccountingGroup { get; }
        public string AccountingReference { get; }


        /// <summary>
        /// Json.NET calls ShouldSerialize plus a property name before writing that property, so
        /// these three fields appear in JSON only when non-empty. On reading, a missing field
        /// reaches the constructor as null and becomes "" again.
        /// </summary>
        public bool ShouldSerializeCostAccountingInfo() => !string.IsNullOrEmpty (this.CostAccountingInfo);
        public bool ShouldSerializeAccountingGroup() => !string.IsNullOrEmpty (this.AccountingGroup);
        public bool ShouldSerializeAccountingReference() => !string.IsNullOrEmpty (this.AccountingReference);

        public CorrelationId SourceCorrelationId { get; }


        #region Equality
        public bool Equals(AccountingEntryLine other)
        {
            // Amount and Vat go through their own == operators, which treat two nulls as equal and
            // compare other values field by field.
            return this.AccountId == other.AccountId
                && this.Operation == other.Operation
                && this.BookingText == other.BookingText
                && this.Amount == other.Amount
                && this.Vat == other.Vat
                && this.CostAccountingInfo == other.CostAccountingInfo
                && this.AccountingGroup == other.AccountingGroup
                && this.AccountingReference == other.AccountingReference
                && this.SourceCorrelationId == other.SourceCorrelationId;
        }

        public override bool Equals(object obj)
        {
            return obj is AccountingEntryLine line && this.Equals (line);
        }

        public override int GetHashCode()
        {
            // Hashes only fields that Equals also compares, so equal lines always get equal hash
            // codes. Lines that differ only in amount or operation collide.
            int hashCode = -465588319;
            hashCode = hashCode * -1521134295 + this.AccountId.GetHashCode ();
            hashCode = hashCode * -1521134295 + this.BookingText.GetHashCode ();
            hashCode = hashCode * -1521134295 + this.SourceCorrelationId.GetHashCode ();
            return hashCode;
        }

        public static bool operator ==(AccountingEntryLine left, AccountingEntryLine right)
        {
            // The default comparer handles null on either side before calling Equals: a line
            // compared with null gives false, and null compared with null gives true.
            return EqualityComparer<AccountingEntryLine>.Default.Equals (left, right);
        }

        public static bool operator !=(AccountingEntryLine left, AccountingEntryLine right)
        {
            return !(left == right);
        }
        #endregion
    }
}
