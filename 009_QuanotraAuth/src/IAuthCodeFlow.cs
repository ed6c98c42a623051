/*
 * Contract for issuing a code bound to a code challenge, resolving it back with a verifier, and
 * pruning stored codes.
 */
using System.Threading.Tasks;

namespace Quanotra.Auth
{
	public interface IAuthCodeFlow
	{
		Task Prune();
		Task<string> CreateCode(AuthorizationResult authResult, string codeChallenge);
		Task<AuthorizationResult> ResolveCode(string code, string codeVerifier);
	}
}
