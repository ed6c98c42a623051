using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Quanotra.Net.Utilities;

namespace Quanotra.Auth.Policies
{
	/// <summary>
	/// Defines the password reset policy for a user.
	/// This policy includes the last user change request in order to
	/// verify them when executing the request.
	/// </summary>
	[RuntimeType("a688a1e8-6399-4df2-8dae-871dcb57a0df")]
	public class PasswordResetPolicy : IUserCredentialPolicy
	{
		/// <summary>
		/// Every verifier issued so far; Add appends without removing expired ones.
		/// </summary>
		private readonly ImmutableList<PkceCodeVerifier> codeVerifiers;

		public PasswordResetPolicy(IEnumerable<PkceCodeVerifier> codeVerifiers)
		{
			this.codeVerifiers = codeVerifiers.ToImmutableList();
		}

		public IReadOnlyList<PkceCodeVerifier> CodeVerifiers => this.codeVerifiers;

		public static TimeSpan ExpirationDelay
		{
			get
			{
				// A verifier is accepted only within 60 minutes of its issue time.
				return TimeSpan.FromMinutes(60);
			}
		}

		public bool IsEnabled()
		{
			return true;
		}

		public PasswordResetPolicy Add(PkceCodeVerifier codeVerifier)
		{
			return new PasswordResetPolicy(this.codeVerifiers.Add(codeVerifier));
		}

		/// <summary>
		/// Any unexpired verifier that matches the challenge passes. Example: one issued 59 minutes
		/// ago passes, one issued 61 minutes ago does not.
		/// </summary>
		public bool VerifyChallenge(IUnixClock unixClock, string challenge)
		{
			var notBefore = unixClock.Since(PasswordResetPolicy.ExpirationDelay);
			
			// Strictly greater: a verifier issued exactly at the cutoff is rejected.
			return this.codeVerifiers.Any(x => x.IssuedAt > notBefore && Pkce.Verify(x.Verifier, challenge, x.Method));
		}

		public static PasswordResetPolicy Create(IUnixClock unixClock)
		{
			return new PasswordResetPolicy(new[] { Pkce.CreateCodeVerifier(unixClock) });
		}
	}
}
