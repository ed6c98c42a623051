/*
 * Immutable record of one PKCE pair: the verifier, the challenge derived from it, the method used
 * and the issue time taken from the clock.
 */
using Quanotra.Net.Utilities;

namespace Quanotra.Auth
{
    public class PkceCodeVerifier
    {
        public PkceCodeVerifier(UnixSeconds issuedAt, string verifier, string challenge, PkceCodeChallengeMethod method)
        {
            IssuedAt = issuedAt;
            Verifier = verifier;
            Challenge = challenge;
            Method = method;
        }

        public UnixSeconds IssuedAt
        {
            get;
        }

        public PkceCodeChallengeMethod Method
        {
            get;
        }

        public string Challenge
        {
            get;
        }

        public string Verifier
        {
            get;
        }
    }
}
