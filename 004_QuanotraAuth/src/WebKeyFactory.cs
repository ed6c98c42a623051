/*
 * Creates WebKey instances from JWK text or from RSA public parameters. TryParse reports failure
 * through its return value and an error message instead of throwing.
 */
using Quanotra.Net.Utilities;

using Newtonsoft.Json.Linq;
using System;
using System.Security.Cryptography;

using static System.Math;

namespace Quanotra.Auth
{
    public static class WebKeyFactory
    {
        public static bool TryParse(string jwk, out WebKey webKey, out string error)
        {
            string keyType;
            Guid keyId;
            string use;
            byte[] modulus;
            byte[] exponent;
            string algorithm;
            try
            {
                var jwkObj = JObject.Parse(jwk);

                keyType = (string)jwkObj["kty"];
                keyId = Base64UrlConverter.DecodeGuid((string)jwkObj["kid"]);
                use = (string)jwkObj["use"];
                modulus = Base64UrlConverter.DecodeBytes((string)jwkObj["n"]);
                exponent = Base64UrlConverter.DecodeBytes((string)jwkObj["e"]);
                algorithm = (string)jwkObj["alg"];
            }
            catch (Exception ex)
            {
                // Any exception raised while parsing the JSON or decoding kid, n or e is reported
                // with its message; kid must decode as a Guid.
                error = "Invalid JWK: " + ex.Message;
                webKey = null;
                return false;
            }

            // Only RSA signing keys for RS512 are accepted, the same fixed values that
            // Jwk.FromRSAParameters writes.
            if (keyType != "RSA" || use != "sig" || algorithm != "RS512")
            {
                error = "Unsupported JWK format.";
                webKey = null;
                return false;
            }
            webKey = new WebKey(keyId, modulus, exponent);
            error = null;
            return true;
        }

        public static WebKey Create(Guid keyId, RSAParameters publicKey)
        {
            // Private-key fields of publicKey are ignored; only the modulus and exponent reach the
            // WebKey.
            return new WebKey(keyId, publicKey.Modulus, publicKey.Exponent);
        }

    }
}
