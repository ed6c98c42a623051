// Stand-in for the login (sign-in) service that Quanotra.Account.Client (006) relies on, an outside server that is
// not to be had here. The server is a folder: it publishes its public key there as jwk.json (the key pair, key.xml
// beside it, is made on the first sign-in). Signing a user in leaves the session that the account back end reads
// in the session folder: for OAuthV2 a token signed with the server's key, valid for an hour, with the user's
// mail claim; for Libcreact and OAuth the mail.
//   LoginServer.exe <server folder> <session folder> <Libcreact|OAuth|OAuthV2> <mail>
using System;
using System.IO;
using System.Security.Cryptography;
using Quanotra.Auth;
using Quanotra.Net.Utilities;

namespace Quanotra.Account.LoginServer
{
	public static class LoginServer
	{
		public static int Main(string[] args)
		{
			if (args.Length != 4 || Array.IndexOf (new[] { "Libcreact", "OAuth", "OAuthV2" }, args[2]) < 0)
			{
				Console.Error.WriteLine ("usage: LoginServer.exe <server folder> <session folder> <Libcreact|OAuth|OAuthV2> <mail>");
				return 1;
			}
			string server = args[0], sessions = args[1], auth = args[2], mail = args[3];
			Directory.CreateDirectory (server);
			Directory.CreateDirectory (sessions);
			var keyFile = Path.Combine (server, "key.xml");
			var rsa = RSA.Create ();
			if (File.Exists (keyFile))
			{
				rsa.FromXmlString (File.ReadAllText (keyFile));
			}
			else
			{
				File.WriteAllText (keyFile, rsa.ToXmlString (true));
				File.WriteAllText (Path.Combine (server, "jwk.json"), WebKeyFactory.Create (Guid.NewGuid (), rsa.ExportParameters (false)).CreateJwk ());
			}
			var session = mail;
			if (auth == "OAuthV2")
			{
				var clock = new UnixClock ();
				session = WebTokenFactory.Create (server, "Quanotra.Account.Client", Guid.NewGuid ().ToSubject (), clock.Now, clock.Then (3600),
					claims: UserClaimCollection.From ("mail:" + mail)).CreateSignedJwt (rsa);
			}
			File.WriteAllText (Path.Combine (sessions, auth + ".session"), session);
			Console.WriteLine (mail + " signed in (" + auth + ")");
			return 0;
		}
	}
}
