using System;
using System.IO;
using System.Security.Cryptography;
using Quanotra.Auth;
using Quanotra.Net.Utilities;
using Quanotra.Sync.Common;

namespace Quanotra.Account.Common
{
	public class TokenValidator
	{
		private readonly RSA key;

		/// <summary>
		/// Fetches the login server's public key (its JWK); throws when the server can't be reached.
		/// </summary>
		public TokenValidator()
		{
			WebKey webKey;
			string error;
			if (!WebKeyFactory.TryParse(File.ReadAllText(Path.Combine(SyncConfiguration.Current.LoginServer, "jwk.json")), out webKey, out error))
			{
				throw new FormatException(error);
			}
			this.key = webKey.ToRSA();
		}

		/// <summary>
		/// The token, once its signature is the login server's and it has not expired; throws otherwise.
		/// </summary>
		public WebToken Validate(string jwt)
		{
			var token = WebTokenFactory.Parse(this.key, jwt);
			token.Validate(new UnixClock());
			return token;
		}
	}
}
