/*
 * Immutable record for one exchange line, built by AccountingExchange from an accounting entry or
 * one of its lines. Empty account ids become null strings, so a per-line record carries only a
 * debit or only a credit account, while a combined record carries both. MultipleEntryId is 0 for a
 * combined record and counts from 1 within a split entry, whose records share one EntryId.
 */
namespace Quanotra.Bacchus
{
    public sealed class AccountingExchangeEntry
    {
        public AccountingExchangeEntry(
               EntryDate date,
               AccountId debit,
               AccountId credit,
               string documentNumber,
               string bookingText,
               decimal amount,
               decimal? amountForeignCurrency,
               decimal amountExchangeRate,
               uint multipleEntryId,
               uint entryId,
               string vatInfo,
               string costAccountingInfo,
               string accountingGroup,
               string accountingReference
            )
        {
            this.Date = date;
            // A null here tells this record does not post to that side.
            this.Debit = debit.IsEmpty ? null : debit.Value;
            this.Credit = credit.IsEmpty ? null : credit.Value;
            this.DocumentNumber = documentNumber;
            this.BookingText = bookingText;
            this.Amount = amount;
            this.AmountForeignCurrency = amountForeignCurrency;
            this.AmountExchangeRate = amountExchangeRate;
            this.MultipleEntryId = multipleEntryId;
            this.EntryId = entryId;
            this.VatInfo = vatInfo;
            this.CostAccountingInfo = costAccountingInfo;
            this.AccountingGroup = accountingGroup;
            this.AccountingReference = accountingReference;
        }

        public EntryDate Date { get; }
        public string Debit { get; }
        public string Credit { get; }
        public string DocumentNumber { get; }
        public string BookingText { get; }
        public decimal Amount { get; }
        /// <summary>
        /// Copied as is from the line's amount, so a null value passes through.
        /// </summary>
        public decimal? AmountForeignCurrency { get; }
        public decimal AmountExchangeRate { get; }
        public uint MultipleEntryId { get; }
        public uint EntryId { get; }
        public string VatInfo { get; }
        public string CostAccountingInfo { get; }
        public string AccountingGroup { get; }
        public string AccountingReference { get; }
    }
}
