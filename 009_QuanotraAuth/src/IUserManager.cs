/*
 * Adds creation, removal and updates to read-only lookup; an update is an async function given the
 * current identity and a read-only manager.
 */
using System;
using System.Threading.Tasks;

namespace Quanotra.Auth
{
	public interface IUserManager : IReadOnlyUserManager
	{
		Task AddUser(UserIdentity userIdentity);
		Task RemoveUser(Guid id);
		Task<bool> TryUpdateUser(Guid id, Func<UserIdentity, IReadOnlyUserManager, Task<UserIdentity>> update);
	}
}
