/*
 * Parses a signed JWT and checks its signature, issuer, audience and time claims. Parse splits the
 * token, decodes header and payload into JObjects, and keeps the encoded bytes and the signature.
 * CheckValidity and CheckValidityError then run the signature, iss, aud and time checks in that
 * order against a JWK supplied by the caller. MaxTimeDifference widens the iat and exp checks to
 * allow for clock skew.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Quanotra.Net.Utilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace Quanotra.Auth
{
	public class JwtReader
	{
		private readonly JObject header;
		private readonly JObject payload;
		private readonly byte[] signedBytes;
		private readonly byte[] signature;

		private JwtReader(JObject header, JObject payload, byte[] signedBytes, byte[] signature)
		{
			this.header = header;
			this.payload = payload;
			this.signedBytes = signedBytes;
			this.signature = signature;
			MaxTimeDifference = TimeSpan.Zero;
		}

		public TimeSpan MaxTimeDifference { get; set; }

		public string Issuer
		{
			get
			{
				return Get("iss") ?? "";
			}
		}

		public static JwtReader Parse(string jwt)
		{
			string[] parts = jwt.Split('.');
			if (parts.Length!=3)
			{
				throw new FormatException("Not a signed JSON Web Token");
			}
			string headerPart = parts[0];
			string payloadPart = parts[1];
			string signaturePart = parts[2];
			try
			{
				JObject header = JObject.Parse(Base64UrlConverter.DecodeString(headerPart));
				JObject payload = JObject.Parse(Base64UrlConverter.DecodeString(payloadPart));
				// Check for type
                if (header["typ"]?.ToObject<string>() != "JWT")
                {
					throw new FormatException("header.typ is not \"JWT\"");
				}
				// The signed bytes come from the encoded parts as received, not from re-serialized
				// JSON, so verification sees exactly what was signed.
				byte[] bytes = System.Text.Encoding.UTF8.GetBytes(headerPart+"."+payloadPart);
				byte[] signature = Base64UrlConverter.DecodeBytes(signaturePart);
				return new JwtReader(header, payload, bytes, signature);
			}
			catch (JsonException x)
			{
				// JSON errors surface as FormatException, so callers catch a single exception type
				// for malformed tokens.
				throw new FormatException("JSON cannot be parsed", x);
			}
		}

		public T Get<T>(string propertyName) where T:class
		{
			JToken obj = payload[propertyName];
			if (obj==null)
			{
				return default(T);
			}
			return obj.ToObject<T>();
		}
		public string Get(string propertyName)
		{
			return payload[propertyName]?.ToString();
		}

		public bool CheckValidity(string issuer, string audience, string jwk)
		{
			// Evaluation short-circuits, so once a check fails the later ones are skipped. The aud
			// claim must be a single string equal to audience.
			return CheckSignature(jwk) && Get("iss")==issuer && Get("aud")==audience && CheckTimes();
		}

		public string CheckValidityError(string issuer, string audience, string jwk)
		{
			if (!CheckSignature(jwk))
			{
				return "Invalid token signature";
			}
			if (Get("iss")!=issuer)
			{
				return "Invalid token issuer";
			}
			if (Get("aud")!=audience)
			{
				return "Invalid token audience";
			}
			if (!CheckTimes())
			{
				return "Invalid token times";
			}
			// An empty string means every check passed.
			return "";
		}


		#region private methods
		/// <summary>
		/// Both iat and exp must be present. With a MaxTimeDifference of 30s, an iat 20s in the
		/// future and an exp 20s in the past both pass.
		/// </summary>
		private bool CheckTimes()
		{
			DateTime now = DateTime.UtcNow;
			DateTime? time = GetDateTime("iat");
			if (time!=null && time <= now.Add(MaxTimeDifference))
			{
				if ((time=GetDateTime("exp"))!=null && time.Value.Add(MaxTimeDifference) >= now)
				{
					return true;
				}
			}
			return false;
		}
		private DateTime? GetDateTime(string propertyName)
		{
            var value = payload[propertyName];
			if (value==null)
			{
				return null;
			}
			long longValue = value.ToObject<long>();
			try
			{
				return UnixTime.LongToDateTime(longValue);
			}
			catch (ArgumentOutOfRangeException)
			{
				// Seconds outside DateTimeOffset's range give null, which CheckTimes treats as a
				// failed time check.
				return null;
			}
		}
		private bool CheckSignature(string jwk)
		{
			try
			{
                RSAParameters parameters = Quanotra.Auth.Jwk.ToRSAParameters(jwk);
                var rsa = RSA.Create();
                rsa.ImportParameters(parameters);
                return rsa.VerifyData(signedBytes, signature, HashAlgorithmName.SHA512, RSASignaturePadding.Pkcs1);
			}
			catch (FormatException)
			{
				// JWK parse or decode failures count as an invalid signature instead of reaching
				// the caller.
				return false;
			}
			catch (JwkException)
			{
				return false;
			}
		}
		#endregion

	}
}
