using Quanotra.Account.Common;
using Quanotra.Account.Model;

namespace Quanotra.Account.Libcreact
{
	public class AccountManager : IAccountManager
	{
		/// <summary>
		/// The mail that the Libcreact sign-in left in its session.
		/// </summary>
		public string GetUserMail()
		{
			return AccountSession.EnsureMail(AccountSession.Read("Libcreact"));
		}
	}
}
