/*
 * A login credential holds a login, a hashed password, a validity window and an optional policy,
 * all fixed at construction. The With methods return the same instance when nothing changes,
 * otherwise a copy with one field replaced. The ShouldSerialize methods let Newtonsoft skip a null
 * password, a NotBefore equal to IssuedAt and an infinite expiry, and the constructor restores
 * those defaults on read. The extension methods find, remove or replace credentials by login in a
 * sequence.
 */
using System.Collections.Generic;
using System.Linq;
using Quanotra.Auth.JsonConverters;
using Quanotra.Auth.Policies;
using Quanotra.Net.Utilities;
using Newtonsoft.Json;

namespace Quanotra.Auth
{
	public sealed class UserCredential : System.IEquatable<UserCredential>
	{
			
		/// <summary>
		/// Issue time and not-before both come from the clock, which is read twice; the credential
		/// has no expiry and no policy.
		/// </summary>
		public UserCredential(IUnixClock clock, string login, Password password)
			: this (login, password, clock.Now, clock.Now, UnixSeconds.Infinite, null)
		{
		}

		[JsonConstructor]
		public UserCredential(
			string			login,				    // user login
			Password		password,			    // password hash and salt
			UnixSeconds		issuedAt,			    // when it was issued
			UnixSeconds		notBefore,			    // not before date
			UnixSeconds		expirationTime,		    // expiration time
			IUserCredentialPolicy policy)
		{
			// IssuedAt must be set, because an empty NotBefore falls back to it.
			if (issuedAt.IsEmpty)
			{
				throw new System.ArgumentException(nameof (issuedAt));
			}

			this.Login			=	login;
			this.Password		=	password;
			this.IssuedAt		=	issuedAt;
			this.NotBefore		=	notBefore.IsEmpty ? issuedAt : notBefore;
			// An empty expiry means the credential never expires, which matches what
			// ShouldSerializeExpirationTime leaves out.
			this.ExpirationTime	=	expirationTime.IsEmpty ? UnixSeconds.Infinite : expirationTime;
			this.Policy			=	policy;
		}

		public string Login
		{
			get;
		}

		public Password Password
		{
			get;
		}

		public UnixSeconds ExpirationTime
		{
			get;
		}

		public UnixSeconds NotBefore
		{
			get;
		}

		public UnixSeconds IssuedAt
		{
			get;
		}

		[JsonConverter (typeof (UserCredentialPolicyConverter))]
		public IUserCredentialPolicy Policy
		{
			get;
		}

		public bool ShouldSerializePassword()
		{
			return this.Password != null;
		}

		public bool ShouldSerializeNotBefore()
		{
			return this.NotBefore != this.IssuedAt;
		}

		public bool ShouldSerializeExpirationTime()
		{
			return !this.ExpirationTime.IsInfinite;
		}

		/// <summary>
		/// Determines whether the credential is enabled and within nor and until bounds at the specified point in time.
		/// </summary>
		/// <param name="clock">The clock.</param>
		/// <returns><c>true</c> if the credential is enabled; otherwise, <c>false</c>.</returns>
		public bool IsEnabled(IUnixClock clock)
		{
			// Valid over the range from NotBefore up to but not including ExpirationTime, so the
			// expiry instant itself already counts as disabled.
			if (clock.Now >= this.ExpirationTime || clock.Now < this.NotBefore)
			{
				return false;
			}

			if (this.Policy == null)
			{
				return true;
			}

			return this.Policy.IsEnabled ();
		}

		public UserCredential WithExpirationTime(UnixSeconds expirationTime)
		{
			if (this.ExpirationTime == expirationTime)
			{
				return this;
			}

			return new UserCredential (this.Login, this.Password, this.IssuedAt, this.NotBefore, expirationTime, this.Policy);
		}

		public UserCredential WithPolicy(IUserCredentialPolicy policy)
		{
			if (this.Policy == policy)
			{
				return this;
			}

			return new UserCredential (this.Login, this.Password, this.IssuedAt, this.NotBefore, this.ExpirationTime, policy);
		}

		public override bool Equals(object obj)
		{
			return obj is UserCredential other && this.Equals (other);
		}

		public override int GetHashCode()
		{
			// The password hash times 43, or 0 without a password, is XORed with the login's hash.
			return this.Login.GetHashCode () ^ (this.Password?.GetHashCode () * 43 ?? 0);
		}

		public bool Equals(UserCredential other)
		{
			if (System.Object.ReferenceEquals (this, other))
			{
				return true;
			}

			if (other == null)
			{
				return false;
			}

			// Equality ignores IssuedAt and NotBefore, and compares Policy by reference.
			return this.Login == other.Login
				&& this.ExpirationTime == other.ExpirationTime
				&& Password.Equal (this.Password, other.Password)
				&& this.Policy == other.Policy;
		}
	}

	public static class UserCredentialExtensions
	{
		public static IEnumerable<UserCredential> Remove(this IEnumerable<UserCredential> list, string login)
		{
			if (login == null)
			{
				return list;
			}
		
			return list.Where (x => x.Login != login);
		}


		/// <summary>
		/// A null login finds nothing, just as Remove leaves the list unchanged for it.
		/// </summary>
		public static UserCredential Find(this IEnumerable<UserCredential> list, string login)
		{
			if (login == null)
			{
				return null;
			}

			return list.FirstOrDefault (x => x.Login == login);
		}

		public static IEnumerable<UserCredential> ReplaceOrAdd(this IEnumerable<UserCredential> list, UserCredential credential)
		{
			// Replaces every credential with a matching login and appends the new one only when
			// none matched; evaluation is lazy, so the list is read only on enumeration.
			var extendList = true;

			foreach (var item in list)
			{
				if (item.Login == credential.Login)
				{
					yield return credential;
					extendList = false;
				}
				else
				{
					yield return item;
				}
			}

			if (extendList)
            {
                yield return credential;
            }
		}
	}
}
