/*
 * Version counter for optimistic concurrency, serialized through OptimisticLockVersionConverter.
 * Zero means empty, First is 1, and Next steps up by one but refuses an empty version. Equality
 * and hashing use only Value, and ToString and Parse round-trip as invariant-culture integers.
 */
using Quanotra.Auth.JsonConverters;
using Newtonsoft.Json;
using System;
using System.Globalization;

namespace Quanotra.Auth
{
    [JsonConverter(typeof(OptimisticLockVersionConverter))]
    public struct OptimisticLockVersion
    {
        public OptimisticLockVersion(long value)
        {
            Value = value;
        }

        public long Value
        {
            get;
        }

        [JsonIgnore]
        public bool IsEmpty => Value == 0;


        /// <summary>
        /// Same as a version of 0, so IsEmpty holds for it.
        /// </summary>
        public static readonly OptimisticLockVersion Empty = default(OptimisticLockVersion);
        public static readonly OptimisticLockVersion First = new OptimisticLockVersion (1);

        public static bool operator ==(OptimisticLockVersion a, OptimisticLockVersion b)
        {
            return a.Value == b.Value;
        }

        public static bool operator !=(OptimisticLockVersion a, OptimisticLockVersion b)
        {
            return a.Value != b.Value;
        }

        public override bool Equals(object obj)
        {
            if (obj is OptimisticLockVersion version)
            {
                return this == version;
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            return this.Value.GetHashCode ();
        }

        public OptimisticLockVersion Next()
        {
            // Zero throws here, so a first version comes from First rather than from Empty.Next();
            // for example 5 gives 6.
            if (IsEmpty)
            {
                throw new InvalidOperationException ("Empty lock version cannot be incremented.");
            }

            return new OptimisticLockVersion (Value + 1);
        }

        public override string ToString()
        {
            return Value.ToString (CultureInfo.InvariantCulture);
        }

        public static OptimisticLockVersion Parse(string value)
        {
            // Null or empty text yields Empty rather than an error, so a missing version reads as
            // zero.
            if (String.IsNullOrEmpty (value))
            {
                return Empty;
            }

            // Allows a sign and surrounding whitespace, so " 42" gives 42, while "4.2" falls
            // through to FormatException.
            if (Int64.TryParse (value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var x))
            {
                return new OptimisticLockVersion(x);
            }

            throw new FormatException ("Invalid format for optimistic lock version.");
        }


    }
}
