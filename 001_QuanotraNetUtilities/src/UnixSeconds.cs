/*
 * A non-negative count of seconds since the Unix epoch. 0 means Empty and long.MaxValue means
 * Infinite; their text forms are "" and "∞". Arithmetic refuses Empty and keeps Infinite
 * unchanged. Implicit conversions to and from long and DateTime run through the validating
 * constructor.
 */
using System;
using System.Globalization;
using Quanotra.Net.Utilities.JsonConverters;
using Newtonsoft.Json;

namespace Quanotra.Net.Utilities
{
    [JsonConverter(typeof(UnixSecondsConverter))]
    public struct UnixSeconds
    {
        public UnixSeconds(long value)
        {
            // Negative values are rejected, so moments before 1970 cannot be represented. An
            // implicit conversion from a negative long throws too.
            if (value < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(value));
            }
            this.Value = value;
        }

        /// <summary>
        /// A DateTime of Kind Unspecified is read as local time by DateTimeOffset. Sub-second parts
        /// are dropped.
        /// </summary>
        public UnixSeconds(DateTime value)
            : this(new DateTimeOffset(value).ToUnixTimeSeconds())
        {
        }

        public long Value { get; }
        public long ToSeconds() => this.Value;

        public bool IsEmpty => this.Value == 0;
        public bool IsInfinite => this.Value == long.MaxValue;

        /// <summary>
        /// default has Value 0, so uninitialized fields read as Empty.
        /// </summary>
        public static readonly UnixSeconds Empty = default;

        public override string ToString()
        {
            if (this.IsEmpty)
            {
                return "";
            }
            if (this.IsInfinite)
            {
                return "∞";
            }
            return this.Value.ToString(CultureInfo.InvariantCulture);
        }

        #region Factory Methods

        public static UnixSeconds Now => DateTime.UtcNow;

        public static readonly UnixSeconds Infinite = new UnixSeconds(long.MaxValue);

        /// <summary>
        /// Both "" and "0" yield Empty. Negative numbers throw, and so does any other text
        /// long.Parse rejects.
        /// </summary>
        public static UnixSeconds Parse(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return Empty;
            }
            if (text == "∞")
            {
                return Infinite;
            }
            return new UnixSeconds(long.Parse(text, CultureInfo.InvariantCulture));
        }

        #endregion

        #region Conversion Operators

        public static implicit operator long(UnixSeconds time) => time.Value;

        /// <summary>
        /// Whole seconds only. For example, 1000 plus 90 minutes gives 6400, and 1000 plus 1.9
        /// seconds gives 1001.
        /// </summary>
        public static UnixSeconds operator +(UnixSeconds a, TimeSpan b)
        {
            if (a.IsEmpty)
            {
                throw new ArgumentException("Cannot do math on empty value.");
            }
            return a.IsInfinite
                ? Infinite
                : (UnixSeconds)((long)a + (long)b.TotalSeconds);
        }

        /// <summary>
        /// A result below zero throws from the constructor through the implicit conversion. For
        /// example, 100 minus 200 seconds throws.
        /// </summary>
        public static UnixSeconds operator -(UnixSeconds a, TimeSpan b)
        {
            if (a.IsEmpty)
            {
                throw new ArgumentException("Cannot do math on empty value.");
            }
            return a.IsInfinite
                ? Infinite
                : (UnixSeconds)((long)a - (long)b.TotalSeconds);
        }

        /// <summary>
        /// Infinite lies beyond the range FromUnixTimeSeconds accepts, so converting it throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static implicit operator DateTime(UnixSeconds time)
        {
            if (time.IsEmpty)
            {
                throw new ArgumentException("Cannot convert empty value to date.");
            }
            return DateTimeOffset.FromUnixTimeSeconds(time.Value).UtcDateTime;
        }

        public static implicit operator UnixSeconds(long value) => new UnixSeconds(value);

        public static implicit operator UnixSeconds(DateTime value) => new UnixSeconds(value);

        #endregion
    }
}
