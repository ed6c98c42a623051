/*
 * Public RSA signing key description. Key type, use and algorithm are fixed to RSA, sig and RS512,
 * while the key id, modulus and exponent come from the caller.
 */
using System;

namespace Quanotra.Auth
{
	/// <summary>
	/// The owned data from https://developer.mozilla.org/fr/docs/Web/JavaScript/Reference/Global_Objects/JsonWebKey.
	/// </summary>
	public sealed class WebKey
	{
		public WebKey(Guid keyId, byte[] publicKeyModulus, byte[] publicKeyExponent)
		{
			this.KeyType			= "RSA";
			this.KeyId				= keyId;
			this.Use				= "sig";
			this.Algorithm			= "RS512";
			this.PublicKeyModulus	= publicKeyModulus;
			this.PublicKeyExponent	= publicKeyExponent;
		}

		public string KeyType
		{
			get;
		}

		public Guid KeyId
		{
			get;
		}

		public string Use
		{
			get;
		}

		public string Algorithm
		{
			get;
		}

		/// <summary>
		/// The byte arrays are stored and exposed as passed, so any caller holding them sees later
		/// changes.
		/// </summary>
		public byte[] PublicKeyModulus
		{
			get;
		}

		public byte[] PublicKeyExponent
		{
			get;
		}
	}
}
