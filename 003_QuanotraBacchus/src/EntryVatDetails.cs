/*
 * Holds the VAT code, rate and amount of an entry line, compared by value. A null code is stored
 * as "", which keeps Code non-null for equality and for GetHashCode. Hashing on Code alone stays
 * consistent with Equals.
 */
using System;

namespace Quanotra.Bacchus
{
    public class EntryVatDetails : IEquatable<EntryVatDetails>
    {
        public EntryVatDetails(string code = null, decimal rate = 0, decimal amount = 0)
        {
            this.Code = code ?? "";
            this.Rate = rate;
            this.Amount = amount;
        }

        public string Code { get; }
        public decimal Rate { get; }
        public decimal Amount { get; }


        #region Equality
        public static bool operator !=(EntryVatDetails a, EntryVatDetails b)
        {
            return !(a == b);
        }

        public static bool operator ==(EntryVatDetails a, EntryVatDetails b)
        {
            // Two nulls are equal, and null never equals an instance, which lets
            // AccountingEntryLine compare lines that have no VAT.
            return a is null ? b is null : a.Equals(b);
        }

        public bool Equals(EntryVatDetails other)
        {
            return !(other is null)
                && this.Code == other.Code
                && this.Rate == other.Rate
                && this.Amount == other.Amount;
        }

        public override bool Equals(object obj)
        {
            return obj is EntryVatDetails details && this.Equals(details);
        }

        public override int GetHashCode()
        {
            return this.Code.GetHashCode();
        }
        #endregion
    }
}
