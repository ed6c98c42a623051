/*
 * Builds an RS512-signed compact JWT from any serializable payload, with the typ value that
 * JwtReader.Parse requires.
 */
using System.Text;
using System.Security.Cryptography;
using Quanotra.Net.Utilities;
using Newtonsoft.Json;
namespace Quanotra.Auth
{
	public class Jwt
	{
		public static string Create<T>(T payload, RSA rsa)
		{
			string header = Newtonsoft.Json.JsonConvert.SerializeObject(new {alg = "RS512", typ = "JWT"});
			string content = Newtonsoft.Json.JsonConvert.SerializeObject(payload);
			string headerEnc = Base64UrlConverter.Encode(header);
			string contentEnc = Base64UrlConverter.Encode(content);
			string full = headerEnc+"."+contentEnc;

			byte[] fullData = System.Text.Encoding.UTF8.GetBytes(full);
			// The signature covers the UTF-8 bytes of the two encoded parts joined by a dot, using
			// SHA-512 with PKCS#1 v1.5 padding.
			string signature = Base64UrlConverter.Encode(rsa.SignData(fullData, HashAlgorithmName.SHA512, RSASignaturePadding.Pkcs1));
			return full+"."+signature;

		}
	}
}
