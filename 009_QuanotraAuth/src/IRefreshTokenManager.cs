/*
 * Contract for cancelling a refresh token, identified by its thumbprint string.
 */
using System.Threading.Tasks;

namespace Quanotra.Auth
{
	public interface IRefreshTokenManager
	{
		Task CancelRefreshToken(string thumbprint);
	}
}
