using System;
using Newtonsoft.Json;

namespace Quanotra.Auth
{
	/// <summary>
	/// A default instance has a null type and counts as empty; the Type and Value accessors turn
	/// nulls into empty strings.
	/// </summary>
	public struct UserClaim : IEquatable<UserClaim>
	{
		public static UserClaim Empty;

		public UserClaim(string type, string value)
		{
			if (string.IsNullOrEmpty (type))
			{
				// An empty type is rejected too, though the exception names it as null.
				throw new ArgumentNullException(nameof (type));
			}
			// A colon in the type would break the type:value form that Parse splits on the first
			// colon.
			if (type.Contains (":"))
			{
				throw new FormatException ("Type may not contain ':' character.");
			}

			this.type = type;
			this.value = value;
		}

		private readonly string type;
		private readonly string value;

		/// <summary>
		/// The empty claim and one with empty fields compare equal through these accessors.
		/// </summary>
		public string Type => type ?? "";
		public string Value => value ?? "";

		[JsonIgnore]
		public bool IsEmpty => type == null;

		/// <summary>
		/// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
		/// </summary>
		/// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
		/// <returns><c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.</returns>
		public override bool Equals(object obj)
		{
			if (obj is UserClaim claim)
			{
				return this.Equals (claim);
			}

			return false;
		}

		/// <summary>
		/// Gets the hash code.
		/// </summary>
		/// <returns>A hash code for this instance.</returns>
		public override int GetHashCode()
		{
			// Multiplication binds tighter than XOR, so only the value hash is scaled by 43.
			return Type.GetHashCode () ^ 43 * Value.GetHashCode ();
		}

		/// <summary>
		/// Determines whether the specified <see cref="UserClaim" /> is equal to this instance.
		/// </summary>
		/// <param name="other">The <see cref="UserClaim" /> to compare with this instance.</param>
		/// <returns><c>true</c> if the specified <see cref="UserClaim" /> is equal to this instance; otherwise, <c>false</c>.</returns>
		public bool Equals(UserClaim other)
		{
			return Type == other.Type && Value == other.Value;
		}

		/// <summary>
		/// Returns a <see cref="string" /> that represents this instance.
		/// </summary>
		/// <returns>A <see cref="string" /> that represents this instance.</returns>
		public override string ToString()
		{
			// Uses the raw fields, so an empty claim prints as just ":".
			return type + ":" + value;
		}

		/// <summary>
		/// Splits at the first colon only, so "mail:a:b" gives type "mail" and value "a:b"; a
		/// leading or missing colon throws.
		/// </summary>
		public static UserClaim Parse(string value)
		{
			var n = value.IndexOf (':');
			if (n <= 0)
			{
				throw new FormatException("Invalid format for user claim.");
			}

			return new UserClaim (value.Substring(0, n), value.Substring (n+1));
		}

	}
}
