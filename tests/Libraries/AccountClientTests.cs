/*
 * Checks when AccountClient counts a user as logged in, with a temporary folder acting both as the
 * login server, through the jwk.json holding ServerKey's public key, and as the store of session
 * files. Each test sets the shared static SyncConfiguration.Current, then writes a file named
 * after the auth type: for OAuthV2 it holds a signed token, for the other types a mail address.
 * Because the constructor sets the configuration again for each test, a test that changes
 * LoginServer does not affect the others.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Quanotra.Account.Client;
using Quanotra.Auth;
using Quanotra.Configuration.Model;
using Quanotra.Net.Utilities;
using Quanotra.Sync.Client.Exception;
using Quanotra.Sync.Common;
using Xunit;

namespace Quanotra.Tests.Libraries
{
	public class AccountClientTests : IDisposable
	{
		/// <summary>
		/// Static, so every test signs with the same pair; only ServerKey's public part is
		/// published in jwk.json, and OtherKey is never published.
		/// </summary>
		private static readonly RSA ServerKey = RSA.Create ();
		private static readonly RSA OtherKey = RSA.Create ();

		private readonly string folder = Path.Combine (Path.GetTempPath (), "login-" + Guid.NewGuid ().ToString ("N"));

		// The folder plays the login server (its jwk.json) and holds the sessions.
		public AccountClientTests()
		{
			Directory.CreateDirectory (this.folder);
			// ExportParameters(false) exports the public key only.
			File.WriteAllText (Path.Combine (this.folder, "jwk.json"), WebKeyFactory.Create (Guid.NewGuid (), ServerKey.ExportParameters (false)).CreateJwk ());
			SyncConfiguration.Current.LoginServer = this.folder;
			SyncConfiguration.Current.Sessions = this.folder;
		}

		public void Dispose() => Directory.Delete (this.folder, true);

		/// <summary>
		/// The file name is the enum name, for example "OAuthV2.session".
		/// </summary>
		private void SignIn(AuthType auth, string session) => File.WriteAllText (Path.Combine (this.folder, auth + ".session"), session);

		private static string Token(RSA key, int lifetime)
		{
			var clock = new UnixClock ();
			// A negative lifetime puts the expiry before the issue time, which gives an already
			// expired token.
			return WebTokenFactory.Create ("login", "client", Guid.NewGuid ().ToSubject (), clock.Now, clock.Then (lifetime),
				claims: UserClaimCollection.From ("mail:jane@example.com")).CreateSignedJwt (key);
		}

		[Fact]
		public void OAuthV2UserIsLoggedWhileTheSessionHoldsTheServersToken()
		{
			SyncConfiguration.Current.Auth = AuthType.OAuthV2;
			this.SignIn (AuthType.OAuthV2, Token (ServerKey, 300));
			Assert.True (new AccountClient ().IsLogged ());

			// Removing the session file is enough to make the user count as logged out.
			File.Delete (Path.Combine (this.folder, "OAuthV2.session"));
			Assert.False (new AccountClient ().IsLogged ());
		}

		[Fact]
		public void OAuthV2ExpiredOrForeignSignedTokenIsNotLogged()
		{
			SyncConfiguration.Current.Auth = AuthType.OAuthV2;
			this.SignIn (AuthType.OAuthV2, Token (ServerKey, -10));
			Assert.False (new AccountClient ().IsLogged ());

			// Valid dates but signed with a key the server never published, so the signature check
			// fails.
			this.SignIn (AuthType.OAuthV2, Token (OtherKey, 300));
			Assert.False (new AccountClient ().IsLogged ());
		}

		[Fact]
		public void OAuthV2WithoutLoginServerThrowsLoginServerError()
		{
			SyncConfiguration.Current.Auth = AuthType.OAuthV2;
			// No jwk.json exists under this path, and the constructor itself throws.
			SyncConfiguration.Current.LoginServer = Path.Combine (this.folder, "missing");

			var error = Assert.Throws<SyncException> (() => new AccountClient ());
			Assert.Equal (ErrorCode.LoginServerError, error.ErrorCode);
		}

		[Fact]
		public void LibcreactAndOAuthUsersAreLoggedWhileTheirSessionHoldsAMail()
		{
			foreach (var auth in new[] { AuthType.Libcreact, AuthType.OAuth })
			{
				SyncConfiguration.Current.Auth = auth;
				Assert.False (new AccountClient ().IsLogged ());
				this.SignIn (auth, "jane@example.com");
				Assert.True (new AccountClient ().IsLogged ());
			}
			// With AuthType.None the session files written in the loop are ignored.
			SyncConfiguration.Current.Auth = AuthType.None;
			Assert.False (new AccountClient ().IsLogged ());
		}
	}
}
