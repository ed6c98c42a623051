/*
 * Signs a WebToken as a compact JWT and checks its nbf and exp claims against a clock.
 * CreateSignedJwt writes the payload JSON by hand, escaping each string value through Escape, then
 * signs the Base64Url header and payload joined by a dot. Validate throws an
 * AuthorizationException with InvalidToken when the token is not yet valid or has expired.
 */
using Quanotra.Net.Utilities;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Quanotra.Auth
{
    public static class WebTokenExtensions
    {
        public static string CreateSignedJwt(this WebToken token, RSA rsa)
        {
            var payload = new StringBuilder();
            payload.Append("{");
            payload.Append("\"iss\":\"");
            payload.Append(Escape(token.Issuer));
            payload.Append("\",\"sub\":\"");
            payload.Append(Escape(token.Subject));
            payload.Append("\",\"aud\":\"");
            payload.Append(Escape(token.Audience));
            payload.Append("\",\"jti\":\"");
            payload.Append(Escape(token.JwtId));
            payload.Append("\",\"exp\":");
            payload.Append((long)token.ExpirationTime);
            // nbf is written only when it is set; exp and iat are always written.
            if (!token.NotBefore.IsEmpty)
            {
                payload.Append(",\"nbf\":");
                payload.Append((long)token.NotBefore);
            }
            payload.Append(",\"iat\":");
            payload.Append((long)token.IssuedAt);
            // Each claim becomes a string-valued member placed after the standard ones.
            foreach (var claim in token.Claims)
            {
                payload.Append(",\"");
                payload.Append(Escape(claim.Type));
                payload.Append("\":\"");
                payload.Append(Escape(claim.Value));
                payload.Append("\"");
            }
            payload.Append("}");

            var header = "{\"alg\":\"" + token.Algorithm + "\",\"typ\":\"" + token.Type + "\"}";
            var payloadStr = payload.ToString();
            var headerEnc = Base64UrlConverter.Encode(header);
            var payloadEnc = Base64UrlConverter.Encode(payloadStr);
            var full = headerEnc + "." + payloadEnc;
            // ASCII suffices because Base64Url output and the dot are ASCII, so these bytes equal
            // the UTF-8 bytes that JwtReader verifies.
            var fullData = System.Text.Encoding.ASCII.GetBytes(full);
            var signature = Base64UrlConverter.Encode(rsa.SignData(fullData, HashAlgorithmName.SHA512, RSASignaturePadding.Pkcs1));
            return full + "." + signature;
        }

        public static void Validate(this WebToken token, IUnixClock unixClock)
        {
            var now = unixClock.Now;
            // A token is valid at its nbf second but not at its exp second, so exp 1000 with now
            // 1000 throws. An empty exp disables the expiry check.
            if (!token.NotBefore.IsEmpty && (long)token.NotBefore > (long)now)
            {
                throw new AuthorizationException(AuthorizationError.InvalidToken);
            }
            if (!token.ExpirationTime.IsEmpty && (long)token.ExpirationTime <= (long)now)
            {
                throw new AuthorizationException(AuthorizationError.InvalidToken);
            }
        }

        private static string Escape(string value)
        {
            if (value == null)
            {
                return null;
            }
            // JsonConvert.ToString returns a quoted JSON string literal, and stripping its first
            // and last characters leaves the escaped content. A null value yields null, which
            // StringBuilder.Append writes as nothing.
            var quoted = JsonConvert.ToString(value);
            return quoted.Substring(1, quoted.Length - 2);
        }
    }
}
