/*
 * Shared interface for credential policies, each of which reports through IsEnabled whether it is
 * enabled.
 */
namespace Quanotra.Auth.Policies
{
	public interface IUserCredentialPolicy
	{
		bool IsEnabled();
	}
}
