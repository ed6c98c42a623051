/*
 * Lookup and update helpers over the user manager interfaces. Lookups by login or refresh token
 * fetch the identity and then narrow it with Select to a UserLogin for one resource scope and
 * persona id, returning null when no user is found. Lookups by id or token subject throw instead.
 * The synchronous update helper wraps a plain function into the async form IUserManager expects.
 */
using System;
using System.Threading.Tasks;

namespace Quanotra.Auth
{
	public static class UserManagerExtensions
	{
		public static Task<UserIdentity> GetUserIdentity(this IReadOnlyUserManager userManager, WebToken token)
		{
			// The token subject is converted by FromSubject into the id taken by the Guid
			// overload.
			return userManager.GetUserIdentity(token.Subject.FromSubject());
		}

		public static async Task<UserIdentity> GetUserIdentity(this IReadOnlyUserManager that, Guid id)
		{
			var identity = await that.TryGetUser(id);

			if (identity != null)
			{
				return identity;
			}

			// A missing user raises a plain Exception naming the id, unlike the FindUser methods,
			// which return null.
			throw new Exception($"User {id} does not exist.");
		}

		public static async Task<UserLogin> FindUserByLogin(this IReadOnlyUserManager that, string login, ResourceScope resourceScope, int personaId)
		{
			var identity = await that.TryGetUser(login);

			if (identity != null)
			{
				return identity?.Select(login, resourceScope, personaId);
			}

			return null;
		}

		public static Task<UserLogin> FindUserByLogin(this IReadOnlyUserManager that, string login, string scope = null, int personaId = 0)
		{
			// The defaults, no scope and persona id 0, are passed through ResourceScope.FromScope
			// and then to Select.
			var resourceScope = ResourceScope.FromScope(scope);
			
			return that.FindUserByLogin(login, resourceScope, personaId);
		}

		public static async Task<UserLogin> FindUserByRefreshToken(this IReadOnlyUserManager that, RefreshToken refreshToken, ResourceScope resourceScope)
		{
			var userId = refreshToken.UserId;
			var login = refreshToken.Login;
			// Login and persona id come from the refresh token rather than the stored identity, so
			// the values recorded in the token drive Select.
			var personaId = refreshToken.PersonaId;
			var identity = await that.TryGetUser(userId);

			if (identity != null)
			{
				return identity.Select(login, resourceScope, personaId);
			}

			return null;
		}

		public static async Task<bool> TryUpdateUser(this IUserManager that, Guid id, Func<UserIdentity, UserIdentity> update)
		{
			return await that.TryUpdateUser(id, (u, s) =>
			{
				// The read-only manager argument is ignored, and update runs synchronously inside
				// a completed task.
				return Task.FromResult(update(u));
			});
		}
	}
}
