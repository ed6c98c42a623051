using System.IO;
using Quanotra.Net.Utilities;
using Quanotra.Sync.Common;

namespace Quanotra.Account.Common
{
	public static class AccountSession
	{
		/// <summary>
		/// The session that the named sign-in left (name.session in SyncConfiguration.Current.Sessions);
		/// throws when there is none, that is when nobody is signed in.
		/// </summary>
		public static string Read(string name)
		{
			return File.ReadAllText(Path.Combine(SyncConfiguration.Current.Sessions, name + ".session")).Trim();
		}

		/// <summary>
		/// The mail, once it is a mail address; throws otherwise.
		/// </summary>
		public static string EnsureMail(string mail)
		{
			SafetyNet.EnsureValidMailAddress(mail, nameof(mail));
			return mail;
		}
	}
}
