/*
 * Builds and reads JSON Web Tokens signed with RS512. Create passes its values to the WebToken
 * constructor and supplies a random id when none is given. TryParse splits a compact token on dots
 * and decodes the header and payload as JSON. It requires typ JWT and alg RS512, sorts payload
 * members into the registered fields or custom claims, checks the signature and then builds the
 * result through Create. Parse wraps TryParse and raises its error text as a FormatException. A
 * null RSA key makes any signature pass.
 */
using Quanotra.Net.Utilities;

using Newtonsoft.Json.Linq;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace Quanotra.Auth
{
    public static class WebTokenFactory
    {
        public static WebToken Create(
            string issuer,
            string audience,
            string subject,
            UnixSeconds issuedAt,
            UnixSeconds expirationTime,
            // mandatory parameters above, optional parameters below:
            UnixSeconds notBefore = default,
            string jwtId = null,
            UserClaimCollection claims = null)
        {
            // When jwtId is null, a new Guid in "N" format gives 32 hex digits with no hyphens,
            // lowercased; an omitted notBefore stays default(UnixSeconds).
            return new WebToken(
                issuer,
                audience,
                subject,
                issuedAt,
                expirationTime,
                notBefore,
                jwtId ?? Guid.NewGuid().ToString("N").ToLowerInvariant(),
                claims
                );
        }

        public static WebToken Parse(string jwt)
        {
            // With no key, the token's format, header and mandatory claims are still checked, but
            // any signature is accepted.
            return Parse(null, jwt);
        }

        public static WebToken Parse(RSA rsa, string jwt)
        {
            WebToken token;
            string error;
            if (TryParse(rsa, jwt, out token, out error))
            {
                return token;
            }
            else
            {
                throw new FormatException(error);
            }
        }

        public static bool TryParse(RSA rsa, string jwt, out WebToken token, out string error)
        {
            // Split header, payload, and signature
            var parts = jwt.Split('.');
            // For example, "h.p.s" gives three parts, while an unsigned "h.p" or a trailing-dot
            // "h.p.s." gives two or four and is rejected here.
            if (parts.Length != 3)
            {
                error = "Incorrect JWT format.";
                token = null;
                return false;
            }
            var headerBase64 = parts[0];
            var payloadBase64 = parts[1];
            var signature = parts[2];

            // Parse payload
            JObject headerObj = null;
            JObject payloadObj = null;
            // A base64url or JSON failure in either part hits this bare catch, so both cases
            // report the same message.
            try
            {
                var headerStr = Base64UrlConverter.DecodeString(headerBase64);
                var payloadStr = Base64UrlConverter.DecodeString(payloadBase64);
                headerObj = JObject.Parse(headerStr);
                payloadObj = JObject.Parse(payloadStr);
            }
            catch
            {
                error = "Incorrect JWT header/payload.";
                token = null;
                return false;
            }

            // Check header type and algorithm
            var jwttype = (string)headerObj["typ"];
            var jwtalg = (string)headerObj["alg"];
            // A missing typ or alg casts to null and fails this test, so only tokens declaring
            // RS512 get past it.
            if (jwttype != "JWT" || jwtalg != "RS512")
            {
                error = "Incorrect JWT type.";
                token = null;
                return false;
            }

            // Get mandatory parameters from payload
            string issuer = null;
            string subject = null;
            string audience = null;
            // Time fields left absent stay UnixSeconds.Empty; only iss, aud and sub are checked
            // for presence below.
            UnixSeconds expirationTime = UnixSeconds.Empty;
            UnixSeconds notbefore = UnixSeconds.Empty;
            UnixSeconds issuetime = UnixSeconds.Empty;
            string jwt_id = null;
            var claims = new List<UserClaim>();
            // The explicit casts inside this loop are not wrapped in a try, so a nested object or
            // array value, or a non-numeric time, throws out of TryParse instead of setting error.
            foreach (var pair in payloadObj)
            {
                switch (pair.Key)
                {
                    case "iss":
                        issuer = (string)pair.Value;
                        break;
                    case "sub":
                        subject = (string)pair.Value;
                        break;
                    case "aud":
                        audience = (string)pair.Value;
                        break;
                    case "jti":
                        jwt_id = (string)pair.Value;
                        break;
                    case "exp":
                        expirationTime = (UnixSeconds)(long)pair.Value;
                        break;
                    case "nbf":
                        notbefore = (UnixSeconds)(long)pair.Value;
                        break;
                    case "iat":
                        issuetime = (UnixSeconds)(long)pair.Value;
                        break;
                    // Every key other than the seven registered names becomes a UserClaim, with
                    // its value cast to string.
                    default:
                        claims.Add(new UserClaim(pair.Key, (string)pair.Value));
                        break;
                }
            }

            // Check mandatory parameters are present
            if (issuer == null || audience == null || subject == null)
            {
                error = "JST is missing mandatory props.";
                token = null;
                return false;
            }

            // Check signature using supplied RSA public key
            byte[] message = System.Text.Encoding.ASCII.GetBytes(headerBase64 + "." + payloadBase64);
            byte[] signatureBytes;
            try
            {
                signatureBytes = Base64UrlConverter.DecodeBytes(signature);
            }
            catch (FormatException)
            {
                error = "Incorrect JWT signature.";
                token = null;
                return false;
            }
            // A null rsa short-circuits the check, so only a supplied key can reject a token here.
            if (rsa == null || CheckSignature(rsa, message, signatureBytes))
            {
                error = null;
                token = Create(
                    issuer: issuer,
                    subject: subject,
                    audience: audience,
                    issuedAt: issuetime,
                    expirationTime: expirationTime,
                    notBefore: notbefore,
                    jwtId: jwt_id,
                    claims: UserClaimCollection.From(claims)
                    );
                return true;
            }
            else
            {
                error = "Incorrect JWT signature.";
                token = null;
                return false;
            }
        }

        public static bool CheckSignature(RSA rsa, byte[] message, byte[] signature)
        {
            try
            {
                // RS512 means PKCS#1 v1.5 padding with SHA-512, which matches the alg value
                // required in TryParse; a mismatch returns false.
                return rsa.VerifyData(message, signature, HashAlgorithmName.SHA512, RSASignaturePadding.Pkcs1);
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }
}
