/*
 * Identifies an accounting entry by a string, which is used for comparing, hashing and ordering.
 * NewId and the Guid constructor write the GUID as 32 hex digits without hyphens. Implicit
 * conversions let a string or a Guid be passed wherever an EntryId is expected. AccountingEntry
 * uses this id as its whole identity for Equals and GetHashCode.
 */
using System;

namespace Quanotra.Bacchus
{
    /// <summary>
    /// The ID of an entry in the accounting.
    /// </summary>
    public readonly struct EntryId : IEquatable<EntryId>, IComparable<EntryId>
    {
        public EntryId(Guid guid)
        {
            this.Value = guid.ToString("n");
        }

        public EntryId(string value)
        {
            this.Value = value ?? "";
        }


        public string Value { get; }


        public bool IsEmpty => string.IsNullOrEmpty(this.Value);


        public static EntryId NewId()
        {
            return new EntryId(Guid.NewGuid());
        }


        public static implicit operator EntryId(string value)
        {
            return new EntryId(value);
        }


        public static implicit operator EntryId(Guid value)
        {
            return new EntryId(value);
        }


        public static bool operator ==(EntryId a, EntryId b)
        {
            return a.Value == b.Value;
        }

        public static bool operator !=(EntryId a, EntryId b)
        {
            return a.Value != b.Value;
        }


        public bool Equals(EntryId other)
        {
            return this.Value == other.Value;
        }

        public override bool Equals(object obj)
        {
            if (obj is EntryId)
            {
                return this.Equals((EntryId) obj);
            }

            return false;
        }

        public override int GetHashCode()
        {
            // A default EntryId skips both constructors, so Value can be null here even though the
            // constructors store "" for null.
            if (this.Value is null)
            {
                return 0;
            }

            return this.Value.GetHashCode();
        }

        public override string ToString()
        {
            return this.Value ?? throw new ArgumentNullException();
        }

        public int CompareTo(EntryId other)
        {
            // Uses string.CompareTo, which compares according to the current culture.
            return this.Value.CompareTo(other.Value);
        }
    }
}
