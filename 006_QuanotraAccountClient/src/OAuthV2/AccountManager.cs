using Quanotra.Account.Common;
using Quanotra.Account.Model;
using Quanotra.Auth;

namespace Quanotra.Account.OAuthV2
{
	public class AccountManager : IAccountManager
	{
		/// <summary>
		/// The mail claim of the token that the OAuthV2 sign-in left in its session, once the login
		/// server's key has checked it: a foreign or expired token throws.
		/// </summary>
		public string GetUserMail()
		{
			return AccountSession.EnsureMail(new TokenValidator().Validate(AccountSession.Read("OAuthV2")).Claims.GetClaim("mail"));
		}
	}
}
