/*
 * Holds an amount in the booking currency, optionally with a foreign-currency amount and an
 * exchange rate, and round-trips it through text. Equality compares all three decimals, while the
 * hash uses Value alone, which keeps equal amounts hashing alike. ToString and Parse use the
 * invariant culture, so the decimal separator is a dot whatever the current culture.
 */
using System;
using System.Globalization;

namespace Quanotra.Bacchus
{
    public class EntryAmount : IEquatable<EntryAmount>
    {
        /// <summary>
        /// Leaves ValueForeignCurrency and ExchangeRate at zero, which ToString treats as a plain
        /// amount.
        /// </summary>
        public EntryAmount(decimal value)
        {
            this.Value = value;
        }

        public EntryAmount(decimal value, decimal valueForeignCurrency, decimal exchangeRate)
        {
            this.Value = value;
            this.ValueForeignCurrency = valueForeignCurrency;
            this.ExchangeRate = exchangeRate;
        }


        public decimal Value { get; }
        public decimal ValueForeignCurrency { get; }
        public decimal ExchangeRate { get; }


        #region Equality
        public static bool operator ==(EntryAmount a, EntryAmount b)
        {
            return a is null ? b is null : a.Equals(b);
        }

        public static bool operator !=(EntryAmount a, EntryAmount b)
        {
            return !(a == b);
        }

        public bool Equals(EntryAmount other)
        {
            return !(other is null)
                && this.Value == other.Value
                && this.ValueForeignCurrency == other.ValueForeignCurrency
                && this.ExchangeRate == other.ExchangeRate;
        }

        public override bool Equals(object obj)
        {
            return obj is EntryAmount amount && this.Equals(amount);
        }

        public override int GetHashCode()
        {
            return this.Value.GetHashCode();
        }
        #endregion


        public override string ToString()
        {
            // The short form is used only when both foreign fields are zero. For example, 100
            // prints as "100", while new EntryAmount(100, 90, 1.1) prints as "100/90/1.1".
            if (this.ValueForeignCurrency == 0 && this.ExchangeRate == 0)
            {
                return this.Value.ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                return this.Value.ToString(CultureInfo.InvariantCulture)
                    + "/" + this.ValueForeignCurrency.ToString(CultureInfo.InvariantCulture)
                    + "/" + this.ExchangeRate.ToString(CultureInfo.InvariantCulture);
            }
        }

        public static EntryAmount Parse(string value)
        {
            // A slash anywhere past the first character selects the three-part form. The parts are
            // read in the order value, foreign value, rate, and any further parts are ignored.
            if(value.IndexOf('/') > 0)
            {
                var parts = value.Split('/');

                decimal a = decimal.Parse(parts[0], NumberFormatInfo.InvariantInfo);
                decimal b = decimal.Parse(parts[1], NumberFormatInfo.InvariantInfo);
                decimal c = decimal.Parse(parts[2], NumberFormatInfo.InvariantInfo);

                return new EntryAmount(a, b, c);
            }

            return new EntryAmount(decimal.Parse(value, NumberFormatInfo.InvariantInfo));
        }
    }
}
