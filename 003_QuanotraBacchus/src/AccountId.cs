/*
 * Wraps an account key string in a value type so accounts can be compared and hashed by key alone.
 * A null value, whether from the default struct or from the constructor, reads as "" through
 * Value. So Empty, default and new AccountId("") are equal, share a hash code and print the same.
 */
using System;

namespace Quanotra.Bacchus
{
    /// <summary>
    /// The ID of an account, which allows to identify it without any chart of accounts.
    /// </summary>
    public readonly struct AccountId : IEquatable<AccountId>
    {
        public readonly static AccountId Empty = new AccountId();


        public AccountId(string value)
        {
            this.value = value;
        }


        private readonly string value;

        /// <summary>
        /// Maps null to "" so that equality, hashing and ToString never see null.
        /// </summary>
        public string Value => this.value ?? "";

        public bool IsEmpty => string.IsNullOrEmpty (this.value);


        public static bool operator ==(AccountId a, AccountId b)
        {
            return a.Value == b.Value;
        }

        public static bool operator !=(AccountId a, AccountId b)
        {
            return a.Value != b.Value;
        }


        public bool Equals(AccountId other)
        {
            return this.Value == other.Value;
        }

        public override bool Equals(object obj)
        {
            if (obj is AccountId)
            {
                return this.Equals ((AccountId) obj);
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
