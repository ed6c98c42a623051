/*
 * Holds an inclusive span of EntryDate values and converts it to and from text. Create builds a
 * calendar year. ToString prints a whole calendar year as just its four-digit year and any other
 * span as two dates joined by a space. Parse accepts both of those forms, so the output of
 * ToString parses back to an equal range.
 */
using System;
using System.Globalization;

namespace Quanotra.Bacchus
{
    /// <summary>
    /// A range of dates. The dates are both included.
    /// </summary>
    public readonly struct AccountingDateRange : IEquatable<AccountingDateRange>
    {
        public AccountingDateRange(EntryDate firstDate, EntryDate lastDate)
        {
            this.FirstDate = firstDate;
            this.LastDate = lastDate;
        }


        public EntryDate FirstDate { get; }
        public EntryDate LastDate { get; }


        /// <summary>
        /// Both ends are empty only for the default range, or for a range built from 01.01.1970
        /// twice, because that date encodes to zero.
        /// </summary>
        public bool IsEmpty => this.FirstDate.IsEmpty && this.LastDate.IsEmpty;


        public bool Contains(EntryDate date)
        {
            // Compares the packed date values, so both ends count: a range from 01.01.2020 to
            // 31.12.2020 contains each of those two dates.
            return date >= this.FirstDate && date <= this.LastDate;
        }


        #region Equality and Comparison.
        public bool Equals(AccountingDateRange other)
        {
            return this.FirstDate == other.FirstDate
                && this.LastDate == other.LastDate;
        }

        public override bool Equals(object obj)
        {
            if (obj is AccountingDateRange)
            {
                return this.Equals ((AccountingDateRange) obj);
            }

            return false;
        }

        public override int GetHashCode()
        {
            var hashCode = 1903003160;
            hashCode = hashCode * -1521134295 + this.FirstDate.GetHashCode ();
            hashCode = hashCode * -1521134295 + this.LastDate.GetHashCode ();
            return hashCode;
        }

        public static bool operator ==(AccountingDateRange a, AccountingDateRange b)
        {
            return a.Equals (b);
        }

        public static bool operator !=(AccountingDateRange a, AccountingDateRange b)
        {
            return !a.Equals (b);
        }
        #endregion


        public static AccountingDateRange Create(int year)
        {
            return new AccountingDateRange
            (
                firstDate: new EntryDate (year, 1, 1),
                lastDate: new EntryDate (year, 12, 31)
            );
        }


        public override string ToString()
        {
            // Only a span from 1 January to 31 December of a single year takes the short form, so
            // Create(2021) prints as "2021".
            if (this.FirstDate.Day == 1
                && this.FirstDate.Month == 1
                && this.LastDate.Day == 31
                && this.LastDate.Month == 12
                && this.FirstDate.Year == this.LastDate.Year)
            {
                return this.FirstDate.Year.ToString ("D4");
            }

            return this.FirstDate.ToString () + " " + this.LastDate.ToString ();
        }


        public static AccountingDateRange Parse(string value)
        {
            // Splits on hyphen or space, so "01.01.2020 31.12.2020" and "01.01.2020-31.12.2020"
            // both give two parts, while "2020" gives one part of length four.
            var parts = value.Split ('-', ' ');

            if (parts.Length == 1
                && value.Length == 4)
            {
                int year = int.Parse (value, NumberStyles.Integer);

                return AccountingDateRange.Create (year);
            }
            else if (parts.Length == 2)
            {
                var firstDate = EntryDate.Parse (parts[0]);
                var lastDate = EntryDate.Parse (parts[1]);

                return new AccountingDateRange (firstDate, lastDate);
            }
            else
            {
                throw new FormatException ("Invalid date range format.");
            }
        }
    }
}
