/*
 * Stores salt and hash as Base64 strings with value equality over both; Equal adds a static
 * comparison that treats two nulls as equal and one null as unequal.
 */
using System;

namespace Quanotra.Auth
{
	public sealed class Password : System.IEquatable<Password>
	{

		public Password(byte[] salt, byte[] hash)
		{
            Hash    =   Convert.ToBase64String (hash);
            Salt    =   Convert.ToBase64String (salt);
		}

		public string Salt
		{
			get;
		}
		
		public string Hash
		{
			get;
		}

		public override bool Equals(object obj)
		{
			return obj is Password other && this.Equals(other);
		}

		public override int GetHashCode()
		{
			// Multiplication binds before XOR, so this computes Hash ^ (43 * Salt).
			return Hash.GetHashCode() ^ 43 * Salt.GetHashCode();
		}

		public bool Equals(Password other)
		{
			return other != null && Hash == other.Hash && Salt == other.Salt;
		}

		public static bool Equal(Password a, Password b)
		{
			if (object.ReferenceEquals(a, b))
			{
				return true;
			}

			if (a == null || b == null)
			{
				return false;
			}

			return a.Equals(b);
		}

	}
}
