/*
 * Converts accounting entries into exchange entries, flattening a collection through SelectMany.
 * An entry with two matching lines becomes one combined debit/credit record, and any other entry
 * with several lines becomes one record per line, numbered within the entry. Both paths call
 * Resolve on the map, so converting an entry gives it a numeric id if it had none. The conversions
 * are lazy, so their checks and Resolve calls run only when the result is enumerated.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Quanotra.Bacchus;

namespace Quanotra.Bacchus
{
    public static class AccountingExchange
    {
        public static IEnumerable<AccountingExchangeEntry> ToExchangeEntries(this IEnumerable<AccountingEntry> entries, AccountingEntryMap map)
        {
            return entries.SelectMany(entry => entry.ToExchangeEntries(map));
        }

        public static IEnumerable<AccountingExchangeEntry> ToExchangeEntries(this AccountingEntry entry, AccountingEntryMap map)
        {
            // Zero lines give no records, one line throws ArgumentException, two lines try the
            // combined form, and more lines are split per line.
            switch (entry.Lines.Count)
            {
                case 0:
                    return ImmutableList<AccountingExchangeEntry>.Empty;

                case 1:
                    throw new ArgumentException();

                case 2:
                    return ToSingleExchangeEntry(entry, map);

                default:
                    return ToMultipleExchangeEntries(entry, map);
            }
        }

        /// <summary>
        /// <para>An accounting entry with only two lines can be exchanged as a
        /// single entry, if both lines are perfectly symmetric (the same amounts,
        /// the same description)...</para>
        /// </summary>
        private static IEnumerable<AccountingExchangeEntry> ToSingleExchangeEntry(AccountingEntry entry, AccountingEntryMap map)
        {
            var line0 = entry.Lines[0];
            var line1 = entry.Lines[1];

            // Any difference in text, amount, VAT, cost info, group or reference falls back to
            // per-line output, so the two-line entry then yields two records.
            if (line0.BookingText != line1.BookingText ||
                line0.Amount != line1.Amount ||
                line0.Vat != line1.Vat ||
                line0.CostAccountingInfo != line1.CostAccountingInfo ||
                line0.AccountingGroup != line1.AccountingGroup ||
                line0.AccountingReference != line1.AccountingReference)
            {
                foreach (var exchangeEntry in ToMultipleExchangeEntries(entry, map))
                {
                    yield return exchangeEntry;
                }
                yield break;
            }

            var debit = AccountId.Empty;
            var credit = AccountId.Empty;

            // One line must debit and the other credit; two debits or two credits throw
            // ArgumentException during enumeration.
            if (line0.Operation == AccountingEntryLineOperation.Debit && line1.Operation == AccountingEntryLineOperation.Credit)
            {
                debit = line0.AccountId;
                credit = line1.AccountId;
            }
            else if (line1.Operation == AccountingEntryLineOperation.Debit && line0.Operation == AccountingEntryLineOperation.Credit)
            {
                debit = line1.AccountId;
                credit = line0.AccountId;
            }
            else
            {
                throw new ArgumentException();
            }

            var date = entry.Date;
            var bookingText = line0.BookingText;
            var amount = line0.Amount.Value;
            var amountForeignCurrency = line0.Amount.ValueForeignCurrency;
            var amountExchangeRate = line0.Amount.ExchangeRate;
            var vatInfo = line0.Vat.ToCompactString();
            var costAccountingInfo = line0.CostAccountingInfo;
            var accountingGroup = line0.AccountingGroup;
            var accountingReference = line0.AccountingReference;

            // MultipleEntryId 0 marks a combined record, and both account sides are filled.
            var singleEntry = new AccountingExchangeEntry(date, debit, credit, entry.DocumentNumber, bookingText,
                amount, amountForeignCurrency, amountExchangeRate, 0, map.Resolve(entry.EntryId), vatInfo, costAccountingInfo, accountingGroup, accountingReference);
            yield return singleEntry;
        }

        private static IEnumerable<AccountingExchangeEntry> ToMultipleExchangeEntries(AccountingEntry entry, AccountingEntryMap map)
        {
            // Numbering restarts at 1 for each entry: three lines give 1, 2 and 3, all with the
            // same resolved entry id.
            var multipleEntryId = 1u;

            foreach (var line in entry.Lines)
            {
                var debit = AccountId.Empty;
                var credit = AccountId.Empty;

                // Only the side matching the line's operation is filled; the other stays empty and
                // becomes null in AccountingExchangeEntry.
                switch (line.Operation)
                {
                    case AccountingEntryLineOperation.Debit: debit = line.AccountId; break;
                    case AccountingEntryLineOperation.Credit: credit = line.AccountId; break;
                    default: throw new ArgumentException();
                }

                var amount = line.Amount.Value;
                var amountForeignCurrency = line.Amount.ValueForeignCurrency;
                var amountExchangeRate = line.Amount.ExchangeRate;
                var vatInfo = line.Vat.ToCompactString();
                var costAccountingInfo = line.CostAccountingInfo;
                var accountingGroup = line.AccountingGroup;
                var accountingReference = line.AccountingReference;
                var exchangeEntry = new AccountingExchangeEntry(entry.Date, debit,
                    credit,
                    entry.DocumentNumber,
                    line.BookingText,
                    amount,
                    amountForeignCurrency,
                    amountExchangeRate,
                    multipleEntryId++,
                    map.Resolve(entry.EntryId),
                    vatInfo, costAccountingInfo, accountingGroup, accountingReference);
                yield return exchangeEntry;
            }
        }
    }
}
