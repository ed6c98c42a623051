/*
 * Contract for authenticating a client into a chosen persona, listing the personae its credentials
 * and scope allow, and refreshing from a refresh token.
 */
using System.Threading.Tasks;

namespace Quanotra.Auth
{
	public interface IAuthentication
	{
		Task<AuthorizationResult> Authenticate(string clientId, int personaId, string clientSecret, string scope, AuthenticationOptions options, string nonce);
		Task<AuthorizationPersonae> GetPersonae(string clientId, string clientSecret, string scope);
		Task<AuthorizationResult> Refresh(string refreshToken, string scope, string nonce);
	}
}
