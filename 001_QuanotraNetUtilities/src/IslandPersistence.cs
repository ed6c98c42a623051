/*
 * Pairs an Expiration kind with its absolute deadline. The constructor enforces that None has an
 * empty time and every other kind has a non-empty time. Equality compares both parts. New derives
 * the deadline from a clock through ExpirationExtensions.
 */
using System;
using Newtonsoft.Json;

namespace Quanotra.Net.Utilities
{
    /// <summary>
    /// Defines whether and when an island will be deleted.
    /// </summary>
    public struct IslandPersistence : IEquatable<IslandPersistence>
    {
        public IslandPersistence(Expiration expiration, UnixSeconds expirationTime)
        {
            // None must come with UnixSeconds.Empty. Any other kind must come with a non-empty
            // time. Either mismatch throws.
            if (expiration == Expiration.None)
            {
                if (!expirationTime.IsEmpty)
                {
                    throw new ArgumentException("Invalid expiration time provided for infinite persistence.", nameof(expirationTime));
                }
            }
            else if (expirationTime.IsEmpty)
            {
                throw new ArgumentException("No expiration time provided for finite persistence.", nameof(expirationTime));
            }
            this.Expiration = expiration;
            this.ExpirationTime = expirationTime;
        }

        public Expiration Expiration { get; }
        public UnixSeconds ExpirationTime { get; }

        /// <summary>
        /// JsonIgnore keeps this derived flag out of the serialized form, so only Expiration and
        /// ExpirationTime are written.
        /// </summary>
        [JsonIgnore]
        public bool CanExpire => !this.ExpirationTime.IsEmpty;

        /// <summary>
        /// An island has expired once the time reaches or passes the deadline. With ExpirationTime
        /// 1000, a time of 1000 gives true and 999 gives false. Persistence that cannot expire
        /// always gives false.
        /// </summary>
        public bool HasExpired(UnixSeconds time) => this.CanExpire && !((long)time < (long)this.ExpirationTime);
        /// <summary>
        /// Reads the clock once, so a null clock throws a NullReferenceException.
        /// </summary>
        public bool HasExpired(IUnixClock clock) => this.HasExpired(clock.Now);

        #region IEquatable Support

        public bool Equals(IslandPersistence other)
        {
            return
                (this.Expiration == other.Expiration) &&
                ((long)this.ExpirationTime == (long)other.ExpirationTime);
        }

        public override bool Equals(object obj)
        {
            if (obj is IslandPersistence)
            {
                var other = (IslandPersistence)obj;
                return this.Equals(other);
            }
            return false;
        }

        /// <summary>
        /// Equal values always share ExpirationTime, so hashing only the time stays consistent with
        /// Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return this.ExpirationTime.GetHashCode();
        }

        public static bool operator ==(IslandPersistence a, IslandPersistence b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(IslandPersistence a, IslandPersistence b)
        {
            return !a.Equals(b);
        }

        #endregion

        /// <summary>
        /// The clock may be null only for Expiration.None. Every other kind throws
        /// ArgumentNullException inside ToSeconds.
        /// </summary>
        public static IslandPersistence New(Expiration expiration, IUnixClock clock = null)
        {
            return new IslandPersistence(expiration, expiration.ToSeconds(clock));
        }
    }
}
