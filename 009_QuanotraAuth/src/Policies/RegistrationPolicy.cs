using Quanotra.Net.Utilities;

namespace Quanotra.Auth.Policies
{
	/// <summary>
	/// Defines the registration policy for new users.
	/// This policy includes the last user code verifier in order to
	/// verify it during registration.
	/// </summary>
	[RuntimeType("9584440f-463a-4f56-b180-8b09c094a330")]
	public class RegistrationPolicy : IUserCredentialPolicy
	{
		/// <summary>
		/// Holds a single verifier; a new registration needs a new policy.
		/// </summary>
		public RegistrationPolicy(PkceCodeVerifier codeVerifier)
		{
			this.CodeVerifier = codeVerifier;
		}
		
		public PkceCodeVerifier CodeVerifier { get; }

		public bool IsEnabled()
		{
			return false;
		}

		/// <summary>
		/// No expiry check, unlike the password reset policy: any matching challenge passes.
		/// </summary>
		public bool VerifyChallenge(string challenge)
		{
			return Pkce.Verify(this.CodeVerifier.Verifier, challenge, this.CodeVerifier.Method);
		}

		public static RegistrationPolicy Create(IUnixClock unixClock)
		{
			return new RegistrationPolicy(Pkce.CreateCodeVerifier(unixClock));
		}
	}
}
