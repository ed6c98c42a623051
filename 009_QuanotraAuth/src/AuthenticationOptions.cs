/*
 * Authentication settings; Default builds a fresh instance that requests a refresh token.
 */
namespace Quanotra.Auth
{
	public class AuthenticationOptions
	{
		public static AuthenticationOptions Default => new AuthenticationOptions ()
		{
			RequestRefreshToken = true
		};

		public bool RequestRefreshToken
		{
			get;
			set;
		}
	}
}
