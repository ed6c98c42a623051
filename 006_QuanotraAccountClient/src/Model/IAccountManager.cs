namespace Quanotra.Account.Model
{
	public interface IAccountManager
	{
		/// <summary>
		/// The mail of the signed-in user; throws when nobody is signed in.
		/// </summary>
		string GetUserMail();
	}
}
