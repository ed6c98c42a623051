/*
 * Contract for finding a user by external account id, and for building or updating a UserIdentity
 * from an account id, client id and secret.
 */
using System.Threading.Tasks;

namespace Quanotra.Auth
{
	public interface IUserMigration
	{
		Task<UserIdentity> TryGetUser(string accountId);
		UserIdentity CreateUserIdentity(string accountId, string clientId, string clientSecret);
		UserIdentity UpdateUserIdentity(UserIdentity user, string accountId, string clientId, string clientSecret);
	}
}
