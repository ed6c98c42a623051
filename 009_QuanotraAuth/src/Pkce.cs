/*
 * Creates and checks PKCE code verifiers. Thirty-two random bytes are Base64url-encoded into the
 * verifier, and its SHA-256 hash, also Base64url-encoded, becomes the S256 challenge. Verify
 * recomputes that challenge from a verifier and compares the two strings.
 */
using System;
using Quanotra.Net.Utilities;

namespace Quanotra.Auth
{
    public static class Pkce
    {
        public static PkceCodeVerifier CreateCodeVerifier(IUnixClock unixClock)
        {
            var verifierBytes = TrulyRandom.GetBytes(32);

            var verifier = Base64UrlConverter.Encode(verifierBytes);

            var hash = Sha256.ComputeHash(verifier);
            var challenge = Base64UrlConverter.Encode(hash);

            var pkce = new PkceCodeVerifier(unixClock.Now, verifier, challenge, PkceCodeChallengeMethod.S256);

            return pkce;
        }
        
        public static bool ValidateLength(string code)
        {
            // Forty-three characters is the unpadded Base64url length of 32 bytes, that is 32*4/3
            // rounded up.
            return code.Length == 43;
        }

        public static bool Verify(string verifier, string challenge, PkceCodeChallengeMethod method)
        {
            switch (method)
            {
                case PkceCodeChallengeMethod.S256:
                    {
                        var hash = Sha256.ComputeHash(verifier);
                        var compare = Base64UrlConverter.Encode(hash);
                        return challenge == compare;
                    }

                // Any method other than S256 throws instead of returning false.
                default:
                    throw new NotSupportedException($"Method {method} is not supported.");
            }
        }

    }
}
