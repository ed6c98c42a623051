/*
 * Packs a calendar date from 1970 to 2145 into one 16-bit number and does all comparison, hashing
 * and ordering on that number. The public constructor validates each part and encodes it, and Day,
 * Month and Year decode it. The Add methods convert to DateTime, do the arithmetic there and come
 * back through the validating constructor. The text form is day.month.year, which Parse reads
 * back.
 */
using System;
using System.Globalization;

namespace Quanotra.Bacchus
{
    /// <summary>
    /// A date with day, month and year in our accounting tool. It uses less memory
    /// than <see cref="DateTime"/>, is immutable and its format is precisely defined,
    /// so that it can be put everywhere. It can also simply be sorted as a simple
    /// <see cref="value"/>.
    /// </summary>
    public readonly struct EntryDate : IEquatable<EntryDate>, IComparable<EntryDate>
    {
        public EntryDate(int year, int month, int day)
        {
            if (year < 1970 || year > 2145)
            {
                throw new ArgumentOutOfRangeException(nameof(year));
            }
            if (month < 1 || month > 12)
            {
                throw new ArgumentOutOfRangeException(nameof(month));
            }
            if (day < 1 || day > 31)
            {
                throw new ArgumentOutOfRangeException(nameof(day));
            }

            if (day < 1 || day > DateTime.DaysInMonth(year, month))
            {
                throw new ArgumentOutOfRangeException(nameof(day));
            }

            // Each month takes 31 slots and each year 12 months, so numeric order equals calendar
            // order. For example, 15.03.2020 gives (50 * 12 + 2) * 31 + 14 = 18676, and
            // 31.12.2145, the last valid date, gives 65471, which fits in a ushort.
            this.value = (ushort)(((year - 1970) * 12 + (month - 1)) * 31 + (day - 1));
        }

        /// <summary>
        /// Creates a date from the given year month and day, without any check. This is
        /// more efficient.
        /// </summary>
        private EntryDate(int year, int month, int day, bool assignWithoutCheck)
        {
            this.value = (ushort)(((year - 1970) * 12 + (month - 1)) * 31 + (day - 1));
        }

        private EntryDate(ushort value)
        {
            this.value = value;
        }

        private readonly ushort value;

        /// <summary>
        /// Decodes by reversing the packing. For 18676: 18676 % 31 = 14 gives day 15; 18676 / 31 =
        /// 602, and 602 % 12 = 2 gives month 3; 602 / 12 = 50 gives year 2020.
        /// </summary>
        public int Day => this.value % 31 + 1;
        public int Month => this.value / 31 % 12 + 1;
        public int Year => this.value / 31 / 12 + 1970;

        /// <summary>
        /// 01.01.1970 encodes to 0, the same as a default EntryDate, so that date and MinValue
        /// count as empty.
        /// </summary>
        public bool IsEmpty => this.value == 0;

        public static bool operator ==(EntryDate a, EntryDate b) => a.value == b.value;

        public static bool operator !=(EntryDate a, EntryDate b) => a.value != b.value;

        public static bool operator <(EntryDate a, EntryDate b) => a.value < b.value;

        public static bool operator <=(EntryDate a, EntryDate b) => a.value <= b.value;

        public static bool operator >(EntryDate a, EntryDate b) => a.value > b.value;
        public static bool operator >=(EntryDate a, EntryDate b) => a.value >= b.value;

        public EntryDate AddDays(int days)
        {
            var year = this.Year;
            var month = this.Month;
            var day = this.Day;

            var date = new DateTime(year, month, day);

            date = date.AddDays(days);

            // The result is re-checked by the public constructor, so moving past 2145 or before
            // 1970 throws ArgumentOutOfRangeException.
            return new EntryDate(date.Year, date.Month, date.Day);
        }

        public EntryDate AddMonths(int months)
        {
            var year = this.Year;
            var month = this.Month;
            var day = this.Day;

            var date = new DateTime(year, month, day);

            // DateTime.AddMonths clamps to the last day of the target month, so 31.01.2021 plus
            // one month gives 28.02.2021.
            date = date.AddMonths(months);

            return new EntryDate(date.Year, date.Month, date.Day);
        }

        public EntryDate AddYears(int years)
        {
            var year = this.Year;
            var month = this.Month;
            var day = this.Day;

            var date = new DateTime(year, month, day);

            date = date.AddYears(years);

            return new EntryDate(date.Year, date.Month, date.Day);
        }

        public override bool Equals(object obj) => obj is EntryDate date && this.Equals(date);
        public override int GetHashCode() => this.value;

        public bool Equals(EntryDate other) => this.value == other.value;

        /// <summary>
        /// Pads day and month to two digits, as in 05.03.2020.
        /// </summary>
        public override string ToString() => string.Format("{0:D2}.{1:D2}.{2:D}", this.Day, this.Month, this.Year);


        public static EntryDate Parse(string text)
        {
            // Accepts dots or slashes, in day, month, year order. The result goes through the
            // validating constructor, so out-of-range parts throw.
            var parts = text.Split('.', '/');

            int day = int.Parse(parts[0], NumberStyles.Integer);
            int month = int.Parse(parts[1], NumberStyles.Integer);
            int year = int.Parse(parts[2], NumberStyles.Integer);

            return new EntryDate(year, month, day);
        }


        public static readonly EntryDate MinValue = new EntryDate(1970, 1, 1);
        public static readonly EntryDate MaxValue = new EntryDate(2146, 1, 1, true);

        public int CompareTo(EntryDate other)
        {
            if (this.value < other.value)
            {
                return -1;
            }
            else if (this.value > other.value)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
    }
}
