/*
 * Read-only user lookup by id or login, plus enumeration of all identities; UserManagerExtensions
 * treats a null lookup result as not found.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Quanotra.Auth
{
	public interface IReadOnlyUserManager
	{
		Task<UserIdentity> TryGetUser(Guid id);
		Task<UserIdentity> TryGetUser(string login);
		Task<IEnumerable<UserIdentity>> GetAllUserIdentities();
	}
}
