using Quanotra.Configuration.Model;

namespace Quanotra.Sync.Common
{
	public class SyncConfiguration
	{
		public static SyncConfiguration Current { get; } = new SyncConfiguration();

		public AuthType Auth { get; set; }

		/// <summary>
		/// The login server's folder, which publishes its public key as jwk.json.
		/// </summary>
		public string LoginServer { get; set; }

		/// <summary>
		/// The folder where each sign-in leaves its session (Libcreact.session, OAuth.session, OAuthV2.session).
		/// </summary>
		public string Sessions { get; set; }
	}
}
