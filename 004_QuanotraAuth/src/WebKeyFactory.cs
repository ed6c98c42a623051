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
            var jwkObj = JObject.Parse(jwk);

            string keyType = (string)jwkObj["kty"];
            var keyId = Base64UrlConverter.DecodeGuid((string)jwkObj["kid"]);
            string use = (string)jwkObj["use"];
            byte[] modulus = Base64UrlConverter.DecodeBytes((string)jwkObj["n"]);
            byte[] exponent = Base64UrlConverter.DecodeBytes((string)jwkObj["e"]);
            string algorithm = (string)jwkObj["alg"];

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
            return new WebKey(keyId, publicKey.Modulus, publicKey.Exponent);
        }

    }
}
