/*
 * Chooses an account manager from the configured auth type on construction, and reports login
 * state by whether asking that manager for the user's mail throws. For OAuthV2 it also creates a
 * token validator, turning any failure there into a login-server SyncException.
 */
using System;
using Quanotra.Account.Model;
using Quanotra.Sync.Client.Exception;
using Quanotra.Sync.Common;

namespace Quanotra.Account.Client
{
	public class AccountClient
	{
		private IAccountManager accountManager;
		private Quanotra.Account.Common.TokenValidator tokenValidator;

		public AccountClient()
		{
			switch(SyncConfiguration.Current.Auth)
			{
				// With None, accountManager stays null, so the call in IsLogged throws, is caught,
				// and IsLogged returns false.
				case Configuration.Model.AuthType.None:
					break;
				case Configuration.Model.AuthType.Libcreact:
					this.accountManager = new Quanotra.Account.Libcreact.AccountManager();
					break;
				case Configuration.Model.AuthType.OAuth:
					this.accountManager = new Quanotra.Account.OAuth.AccountManager();
					break;
				case Configuration.Model.AuthType.OAuthV2:
					this.accountManager = new Quanotra.Account.OAuthV2.AccountManager();
					try
					{ 
						this.tokenValidator = new Quanotra.Account.Common.TokenValidator();
					}
					catch (Exception)
					{
						throw new SyncException("Can't connect to login server", ErrorCode.LoginServerError);
					}
					break;
				default:
					break;
			}
		}

		public bool IsLogged()
		{
			try
			{
				this.accountManager.GetUserMail();
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}
	}
}
