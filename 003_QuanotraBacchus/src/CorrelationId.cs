/*
 * Wraps a string key that compares by value. It is used as SourceCorrelationId on entries and
 * lines and as a lookup key for IAccountingEntryStore.Find. Null maps to "" through Value, so
 * Empty, default and new CorrelationId("") are equal, hash alike, print as an empty string and are
 * all IsEmpty.
 */
using System;

namespace Quanotra.Bacchus
{
    public readonly struct CorrelationId : IEquatable<CorrelationId>
    {
        public readonly static CorrelationId Empty = new CorrelationId();


        public CorrelationId(string value)
        {
            this.value = value;
        }


        private readonly string value;

        public string Value => this.value ?? "";

        public bool IsEmpty => string.IsNullOrEmpty (this.value);


        public static bool operator ==(CorrelationId a, CorrelationId b)
        {
            return a.Value == b.Value;
        }

        public static bool operator !=(CorrelationId a, CorrelationId b)
        {
            return a.Value != b.Value;
        }


        public bool Equals(CorrelationId other)
        {
            return this.Value == other.Value;
        }

        public override bool Equals(object obj)
        {
            if (obj is CorrelationId)
            {
                return this.Equals ((CorrelationId) obj);
            }

            return false;
        }

        public override int GetHashCode()
        {
            return this.Value.GetHashCode ();
        }

        public override string ToString()
        {
            return this.Value;
        }
    }
}
