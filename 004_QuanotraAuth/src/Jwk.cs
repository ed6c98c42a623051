/*
 * Converts between an RSA public key held in RSAParameters and its JSON Web Key text.
 * ToRSAParameters reads kty, n and e and reports parse or decode failures as a JwkException.
 * FromRSAParameters writes the modulus and exponent with fixed kty, use and alg values.
 * JwtReader.CheckSignature uses ToRSAParameters to turn a JWK string into a verification key.
 */
using System;
using Quanotra.Net.Utilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;
namespace Quanotra.Auth
{
	public class JwkException:Exception
	{
		public JwkException()
		{
		}

		public JwkException(string message) : base(message)
		{
		}

		public JwkException(string message, Exception inner) : base(message, inner)
		{
		}
	}
	public static class Jwk
	{
		public static RSAParameters ToRSAParameters(string jwk)
		{
			JObject obj;

			RSAParameters retval;
			try
			{
                obj = JObject.Parse(jwk);
                // Only RSA keys are accepted; a missing kty yields null and fails this check too.
                if (obj["kty"]?.ToObject<string>() != "RSA")
                {
					throw new JwkException("Unknonwn key type");
				}
				if (obj["e"]==null || obj["n"]==null)
				{
					throw new JwkException("Missing parameters for RSA key type");
				}
				retval=new RSAParameters();
				retval.Exponent = Base64UrlConverter.DecodeBytes(obj["e"].ToObject<string>());
				retval.Modulus = Base64UrlConverter.DecodeBytes(obj["n"].ToObject<string>());
			}
			catch (JsonException x)
			{
				// JwkExceptions thrown inside the try pass straight through; only JSON and
				// Base64Url failures are wrapped here.
				throw new JwkException("JSON cannot be parsed", x);
			}
			catch (FormatException x)
			{
				throw new JwkException("Not a valid base-64-url encoded string", x);
			}
			return retval;
		}
		public static string FromRSAParameters(RSAParameters publicKey, string keyId)
		{
            if (keyId == null)
            {
                throw new ArgumentNullException(nameof(keyId));
            }

            var jwk = new
			{
				kty = "RSA",
				kid = keyId,
				use = "sig",
				n = Base64UrlConverter.Encode(publicKey.Modulus),
				e = Base64UrlConverter.Encode(publicKey.Exponent),
				alg = "RS512"
			};
			return Newtonsoft.Json.JsonConvert.SerializeObject(jwk);
		}
	}
}
