/*
 * Exposes the signing key and its public form, and converts WebToken to and from signed JWT
 * strings.
 */
namespace Quanotra.Auth
{
	public interface IWebKeyProvider
	{
		WebKey	WebKey		{ get; }
		string	PublicKey	{ get; }
		
		string CreateSignedJwt(WebToken token);
		WebToken FromSignedJwt(string jwt);
	}
}
