/*
 * Names the sign-in kinds that SyncConfiguration.Auth can hold.
 */
namespace Quanotra.Configuration.Model
{
	public enum AuthType
	{
		None,
		Libcreact,
		OAuth,
		OAuthV2,
	}
}
