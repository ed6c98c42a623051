/*
 * Turns a WebKey into JWK text or into an RSA instance that holds only the public key. CreateJwk
 * assembles the JSON by string concatenation. ToRSA builds on ToRSAParameters, which rejects
 * non-RSA keys and keys that lack a modulus or exponent.
 */
using Quanotra.Net.Utilities;

using System;
using System.Security.Cryptography;
using System.Text;

namespace Quanotra.Auth
{
    public static class WebKeyExtensions
    {
        public static string CreateJwk(this WebKey key)
        {
            var builder = new StringBuilder();
            builder.Append("{");
            builder.Append("\"kty\":\"");
            builder.Append(key.KeyType);
            builder.Append("\",\"kid\":\"");
            // The key id is written Base64Url-encoded; WebKeyFactory.TryParse reads kid back with
            // DecodeGuid.
            builder.Append(Base64UrlConverter.Encode(key.KeyId));
            builder.Append("\",\"use\":\"");
            builder.Append(key.Use);
            builder.Append("\",\"n\":\"");
            builder.Append(Base64UrlConverter.Encode(key.PublicKeyModulus));
            builder.Append("\",\"e\":\"");
            builder.Append(Base64UrlConverter.Encode(key.PublicKeyExponent));
            builder.Append("\",\"alg\":\"");
            builder.Append(key.Algorithm);
            builder.Append("\"}");
            return builder.ToString();
        }


        public static RSAParameters ToRSAParameters(this WebKey key)
        {
            if (key.KeyType != "RSA")
            {
                throw new NotSupportedException("Unsupported key type.");
            }
            byte[] exponent = key.PublicKeyExponent;
            byte[] modulus = key.PublicKeyModulus;
            if (exponent == null || modulus == null)
            {
                throw new ArgumentException("Missing parameters for RSA key type.", nameof(key));
            }
            // Only the modulus and exponent are set, so an RSA imported from these parameters
            // holds the public key alone and can verify but not sign.
            return new RSAParameters()
            {
                Exponent = exponent,
                Modulus = modulus,
            };
        }

        public static RSA ToRSA(this WebKey key)
        {
            RSAParameters parameters = key.ToRSAParameters();
            // The caller owns the returned RSA instance and is responsible for disposing it.
            var rsa = RSA.Create();
            rsa.ImportParameters(parameters);
            return rsa;
        }
    }
}
