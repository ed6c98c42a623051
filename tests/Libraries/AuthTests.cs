/*
 * Exercises the authentication library through its public calls: signing and parsing web tokens
 * with RSA keys, JWK export and import, JSON round trips of identities, lock versions, scopes and
 * claims, PKCE checks, refresh tokens and the registration and password-reset policies. Time comes
 * from UnixClockMock, which the tests move forward by hand to reach each time limit. NewUser
 * builds the one sample identity that several tests share, and the two static RSA keys serve as
 * the right key and the wrong one.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Quanotra.Auth;
using Quanotra.Auth.Policies;
using Quanotra.Net.Utilities;
using Quanotra.Net.Utilities.Mocks;
using Xunit;

namespace Quanotra.Tests.Libraries
{
	public class AuthTests
	{
		/// <summary>
		/// Made once per test process and shared by all tests; tokens are only checked against the
		/// key, or the other key, they were signed with.
		/// </summary>
		private static readonly RSA Key = RSA.Create ();
		private static readonly RSA OtherKey = RSA.Create ();

		/// <summary>
		/// Two credentials: "jane" has a password, a reset policy and an expiry 3600 s after the
		/// clock's start; "new" has no password and a registration policy. The one persona (id 1)
		/// holds scope "read write" and its own name claim, so persona claims and common claims can
		/// be told apart.
		/// </summary>
		private static UserIdentity NewUser(IUnixClock clock)
		{
			var credential = new UserCredential (clock, "jane", new Password (new byte[] { 1, 2 }, new byte[] { 3, 4 }))
				.WithPolicy (PasswordResetPolicy.Create (clock))
				.WithExpirationTime (clock.Then (3600));
			var registration = new UserCredential (clock, "new", null).WithPolicy (RegistrationPolicy.Create (clock));
			var shop = new UserPersona (1, UserClaimCollection.From ("scope:read write", "name:Shop"));
			return new UserIdentity (Guid.NewGuid (), OptimisticLockVersion.First, new[] { credential, registration }, new[] { shop }, UserClaimCollection.From ("mail:jane@example.com", "name:Jane"));
		}

		[Fact]
		public void SignedTokenIsCreatedAndValidated()
		{
			var clock = new UnixClockMock ();
			var subject = Guid.NewGuid ();
			var token = WebTokenFactory.Create ("issuer", "audience", subject.ToSubject (), clock.Now, clock.Then (300),
				claims: UserClaimCollection.From ("mail:jane@example.com", "name:Zoë \"Z\""));

			// The name claim holds a non-ASCII letter and quotes, so the round trip also checks
			// how claims are escaped in the token.
			var parsed = WebTokenFactory.Parse (Key, token.CreateSignedJwt (Key));

			Assert.Equal (("issuer", "audience", token.JwtId), (parsed.Issuer, parsed.Audience, parsed.JwtId));
			Assert.Equal (subject, parsed.Subject.FromSubject ());
			// Times are compared through long casts, as the tests do everywhere for UnixSeconds
			// values.
			Assert.Equal (((long) token.IssuedAt, (long) token.ExpirationTime), ((long) parsed.IssuedAt, (long) parsed.ExpirationTime));
			Assert.Equal ("Zoë \"Z\"", parsed.Claims.GetClaim ("name"));
			parsed.Validate (clock);
		}

		[Fact]
		public void SignedTokenIsRefusedWhenTamperedOrOutOfTime()
		{
			var clock = new UnixClockMock ();
			// The token is valid from 10 s to 300 s after the clock's start, so the checks below
			// can fall before, inside and past that window.
			var token = WebTokenFactory.Create ("issuer", "audience", "uid.x", clock.Now, clock.Then (300), notBefore: clock.Then (10));
			var parts = token.CreateSignedJwt (Key).Split ('.');
			var forged = WebTokenFactory.Create ("issuer", "audience", "uid.admin", clock.Now, clock.Then (300)).CreateSignedJwt (OtherKey).Split ('.');

			// The payload of a token signed with the other key, put between this token's header
			// and signature, must fail on the signature.
			Assert.False (WebTokenFactory.TryParse (Key, parts[0] + "." + forged[1] + "." + parts[2], out _, out var error));
			Assert.Equal ("Incorrect JWT signature.", error);
			Assert.False (WebTokenFactory.TryParse (OtherKey, string.Join (".", parts), out _, out _));
			Assert.False (WebTokenFactory.TryParse (Key, parts[0] + "." + parts[1], out _, out error));
			Assert.Equal ("Incorrect JWT format.", error);
			// "x" cannot be read as a header, so the error is about header/payload rather than
			// format or signature.
			Assert.False (WebTokenFactory.TryParse (Key, "x.e30.e30", out _, out error));
			Assert.Equal ("Incorrect JWT header/payload.", error);
			Assert.False (WebTokenFactory.TryParse (Key, parts[0] + "." + parts[1] + ".x", out _, out error));
			Assert.Equal ("Incorrect JWT signature.", error);
			// Parse throws FormatException where TryParse returns false with an error text.
			Assert.Throws<FormatException> (() => WebTokenFactory.Parse (Key, "e30.e30.e30"));

			var parsed = WebTokenFactory.Parse (Key, string.Join (".", parts));
			// At second 0 the token is not yet valid (notBefore is 10).
			Assert.Equal (AuthorizationError.InvalidToken, Assert.Throws<AuthorizationException> (() => parsed.Validate (clock)).Error);
			clock.AddSeconds (10);
			// At second 10 it passes, so notBefore itself counts as valid.
			parsed.Validate (clock);
			clock.AddSeconds (290);
			// At second 300, its expiration time, it is refused again, so the expiration time
			// itself is no longer valid.
			Assert.Equal (AuthorizationError.InvalidToken, Assert.Throws<AuthorizationException> (() => parsed.Validate (clock)).Error);
			Assert.Equal ("{\"error\":\"invalid_token\"}", JsonConvert.SerializeObject (new AuthorizationException (AuthorizationError.InvalidToken)));
		}

		[Fact]
		public void JwtAndJwkSignAndCheckTokens()
		{
			var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds ();
			var jwk = Jwk.FromRSAParameters (Key.ExportParameters (false), "k1");
			// Issued 10 s ago and expiring in 60 s, so it is valid against the real current time
			// that this path uses.
			var reader = JwtReader.Parse (Jwt.Create (new { iss = "me", aud = "you", sub = "jane", iat = now - 10, exp = now + 60 }, Key));

			Assert.True (reader.CheckValidity ("me", "you", jwk));
			// CheckValidityError returns an empty string when every check passes.
			Assert.Equal ("", reader.CheckValidityError ("me", "you", jwk));
			Assert.Equal (("me", "jane"), (reader.Issuer, reader.Get ("sub")));
			Assert.Equal (Key.ExportParameters (false).Modulus, Jwk.ToRSAParameters (jwk).Modulus);

			Assert.Equal ("Invalid token signature", reader.CheckValidityError ("me", "you", Jwk.FromRSAParameters (OtherKey.ExportParameters (false), "k2")));
			Assert.Equal ("Invalid token issuer", reader.CheckValidityError ("other", "you", jwk));
			Assert.Equal ("Invalid token audience", reader.CheckValidityError ("me", "other", jwk));
			// Expired 50 s ago; allowing a time difference of one minute covers those 50 s, so the
			// same token then passes.
			var expired = JwtReader.Parse (Jwt.Create (new { iss = "me", aud = "you", iat = now - 100, exp = now - 50 }, Key));
			Assert.Equal ("Invalid token times", expired.CheckValidityError ("me", "you", jwk));
			expired.MaxTimeDifference = TimeSpan.FromMinutes (1);
			Assert.True (expired.CheckValidity ("me", "you", jwk));

			// Only RSA keys are read, and an RSA key whose "n" is not valid data is refused with
			// the same exception type.
			Assert.Throws<JwkException> (() => Jwk.ToRSAParameters ("{\"kty\":\"EC\"}"));
			Assert.Throws<JwkException> (() => Jwk.ToRSAParameters ("{\"kty\":\"RSA\",\"n\":\"abcde\",\"e\":\"AQAB\"}"));
			// CheckValidity returns false rather than throwing when the JWK lacks its key values.
			Assert.False (reader.CheckValidity ("me", "you", "{\"kty\":\"RSA\"}"));
			Assert.Throws<FormatException> (() => JwtReader.Parse ("a.b"));
		}

		[Fact]
		public void WebKeyGoesThroughItsJwkAndChecksTokens()
		{
			var key = WebKeyFactory.Create (Guid.NewGuid (), Key.ExportParameters (false));
			var jwk = key.CreateJwk ();

			Assert.True (WebKeyFactory.TryParse (jwk, out var parsed, out var error));
			Assert.Equal (key.KeyId, parsed.KeyId);
			Assert.Equal (key.PublicKeyModulus, parsed.PublicKeyModulus);
			var clock = new UnixClockMock ();
			var jwt = WebTokenFactory.Create ("i", "a", "s", clock.Now, clock.Then (60)).CreateSignedJwt (Key);
			Assert.Equal ("s", WebTokenFactory.Parse (parsed.ToRSA (), jwt).Subject);
			// JwtReader takes no clock here, and the test expects it to refuse the times this
			// token got from UnixClockMock, while WebTokenFactory.Parse, which checks no times,
			// accepts it.
			Assert.Equal ("Invalid token times", JwtReader.Parse (jwt).CheckValidityError ("i", "a", jwk));

			// The test relies on the JWK text naming RS512; another algorithm name makes it
			// unsupported.
			Assert.False (WebKeyFactory.TryParse (jwk.Replace ("RS512", "RS256"), out parsed, out error));
			Assert.Equal ("Unsupported JWK format.", error);
			// Dropping the first character breaks the JSON, and the error text starts with
			// "Invalid JWK: ".
			Assert.False (WebKeyFactory.TryParse (jwk.Substring (1), out parsed, out error));
			Assert.StartsWith ("Invalid JWK: ", error);
		}

		[Fact]
		public void UserIdentityWithCredentialsAndPolicyGoesThroughJson()
		{
			var clock = new UnixClockMock ();
			var user = NewUser (clock);

			var json = JsonConvert.SerializeObject (user);
			var back = JsonConvert.DeserializeObject<UserIdentity> (json);

			// OptimisticLockVersion.First is written as the number 1.
			Assert.Contains ("\"Version\":1", json);
			Assert.Equal ((user.Id, OptimisticLockVersion.First), (back.Id, back.Version));
			Assert.Equal (user.CommonClaims, back.CommonClaims);
			Assert.True (back.Personae[0].ResourceScope.ContainsToken ("write"));
			var jane = back.Credentials[0];
			Assert.Equal ((user.Credentials[0].Password, (long) user.Credentials[0].ExpirationTime), (jane.Password, (long) jane.ExpirationTime));
			var reset = Assert.IsType<PasswordResetPolicy> (jane.Policy);
			var verifier = ((PasswordResetPolicy) user.Credentials[0].Policy).CodeVerifiers[0];
			Assert.Equal ((verifier.Verifier, verifier.Challenge, (long) verifier.IssuedAt), (reset.CodeVerifiers[0].Verifier, reset.CodeVerifiers[0].Challenge, (long) reset.CodeVerifiers[0].IssuedAt));
			Assert.IsType<RegistrationPolicy> (back.Credentials[1].Policy);
			Assert.Null (back.Credentials[1].Password);
			// The registration credential was given no expiry, which comes back as infinite.
			Assert.True (back.Credentials[1].ExpirationTime.IsInfinite);
		}

		[Fact]
		public void LockVersionAndScopeReadTheirJsonForms()
		{
			// A JSON null reads as the Empty version and a quoted number as that number, while the
			// next version is written as a plain number: 7 becomes 8.
			Assert.Equal (OptimisticLockVersion.Empty, JsonConvert.DeserializeObject<OptimisticLockVersion> ("null"));
			Assert.Equal (new OptimisticLockVersion (7), JsonConvert.DeserializeObject<OptimisticLockVersion> ("\"7\""));
			Assert.Equal ("8", JsonConvert.SerializeObject (new OptimisticLockVersion (7).Next ()));
			Assert.Throws<FormatException> (() => JsonConvert.DeserializeObject<OptimisticLockVersion> ("\"x\""));
			Assert.Throws<InvalidOperationException> (() => OptimisticLockVersion.Empty.Next ());

			Assert.Equal ("\"read write\"", JsonConvert.SerializeObject (new ResourceScope (new[] { "read", "write" })));
			// An empty scope string gives the shared Empty instance, and tokens keep their written
			// order: "b a" reads as b, then a.
			Assert.Same (ResourceScope.Empty, JsonConvert.DeserializeObject<ResourceScope> ("\"\""));
			Assert.Equal (new[] { "b", "a" }, JsonConvert.DeserializeObject<ResourceScope> ("\"b a\"").Tokens);
		}

		[Fact]
		public void ClaimsAreFoundPersonaFirst()
		{
			var clock = new UnixClockMock ();
			var user = NewUser (clock);
			// Persona 1 covers "read", so the login carries it.
			var login = user.Select ("jane", ResourceScope.FromScope ("read"), 1);

			// A persona's claim comes before the common one of the same name: "Shop", not "Jane";
			// a claim the persona lacks, such as mail, falls back to the common claims.
			Assert.Equal ("Shop", login.GetClaim ("name"));
			Assert.Equal ("jane@example.com", login.GetClaim ("mail"));
			Assert.Equal ("Jane", login.WithPersona (null).GetClaim ("name"));
			Assert.Equal ("Shop", user.GetAnyClaim ("name"));
			Assert.Equal ("Jane", user.GetCommonClaim ("name"));
			Assert.Null (user.GetCommonClaim ("phone"));
			// The claim added as "persona.mail" is returned as a second mail after the common one.
			Assert.Equal (new[] { "jane@example.com", "x@y.ch" }, user.CommonClaims.AddOrUpdate ("persona.mail", "x@y.ch").GetMails ());

			// A claim splits at its first colon only: "mail:a:b" gives mail = "a:b".
			var claims = UserClaimCollection.From ("mail:a:b", "name:A");
			Assert.Equal ("a:b", claims.GetClaim ("mail"));
			Assert.Equal ("{\"mail\":\"c\",\"name\":\"A\"}", JsonConvert.SerializeObject (claims.AddOrUpdate ("mail", "c")));
			// Setting a claim to the value it has returns the same collection, and removing every
			// claim returns the shared Empty collection.
			Assert.Same (claims, claims.AddOrUpdate ("name", "A"));
			Assert.Same (UserClaimCollection.Empty, claims.Remove ("mail").Remove ("name"));
			Assert.Equal (claims, JsonConvert.DeserializeObject<UserClaimCollection> ("{\"mail\":\"a:b\",\"name\":\"A\"}"));

			// A claim needs a non-empty name without a colon; an empty name given to the
			// constructor throws ArgumentNullException instead of FormatException.
			Assert.Throws<FormatException> (() => UserClaim.Parse (":x"));
			Assert.Throws<FormatException> (() => new UserClaim ("a:b", "x"));
			Assert.Throws<ArgumentNullException> (() => new UserClaim ("", "x"));
		}

		[Fact]
		public void PkceVerifierMatchesItsChallengeOnly()
		{
			var pkce = Pkce.CreateCodeVerifier (new UnixClockMock ());

			Assert.True (Pkce.ValidateLength (pkce.Verifier));
			Assert.True (Pkce.Verify (pkce.Verifier, pkce.Challenge, PkceCodeChallengeMethod.S256));
			Assert.False (Pkce.Verify (Pkce.CreateCodeVerifier (new UnixClockMock ()).Verifier, pkce.Challenge, PkceCodeChallengeMethod.S256));
			// One character more makes a fresh verifier fail the length check, so created
			// verifiers are at the longest length allowed.
			Assert.False (Pkce.ValidateLength (pkce.Verifier + "x"));
			// Only S256 is handled; any other method value throws.
			Assert.Throws<NotSupportedException> (() => Pkce.Verify (pkce.Verifier, pkce.Challenge, (PkceCodeChallengeMethod) 1));
		}

		[Fact]
		public void RefreshTokenCarriesTheLoginAndItsThumbprint()
		{
			var clock = new UnixClockMock ();
			var user = NewUser (clock);
			var login = user.Select ("jane", ResourceScope.FromScope ("write"), 1);
			var token = RefreshToken.Create (clock, login, clock.Then (RefreshToken.DefaultLifeTimeSeconds), ResourceScope.FromScope ("write"));

			// Persona 1 is carried over from the login, and the token id is expected to be 27
			// characters long.
			Assert.Equal ((user.Id, "jane", 1, 27), (token.UserId, token.Login, token.PersonaId, token.TokenId.Length));
			token.GetThumbprint ().GetLoginAndTokenId (out var userId, out var tokenId);
			Assert.Equal ((user.Id, token.TokenId), (userId, tokenId));

			var back = JsonConvert.DeserializeObject<RefreshToken> (JsonConvert.SerializeObject (token));
			Assert.Equal ((token.TokenId, token.Scope, (long) token.ExpirationTime), (back.TokenId, back.Scope, (long) back.ExpirationTime));

			Assert.False (token.AboutToExpire (clock));
			// Fifteen days and one second later the token counts as about to expire; at its
			// creation it does not.
			clock.Add (TimeSpan.FromDays (15) + TimeSpan.FromSeconds (1));
			Assert.True (token.AboutToExpire (clock));
			Assert.Throws<FormatException> (() => "a.b.c".GetLoginAndTokenId (out _, out _));
		}

		[Fact]
		public void ScopesSelectThePersonaeThatCoverThem()
		{
			var scope = ResourceScope.FromScope ("read write");
			// Scope comparison ignores token order: "read write" is within "write admin read" and
			// equals "write read".
			Assert.True (scope.IsSubsetOf (ResourceScope.FromScope ("write admin read")));
			Assert.False (scope.IsSubsetOf (ResourceScope.FromScope ("read")));
			Assert.Equal (ResourceScope.FromScope ("write read"), scope);
			Assert.NotEqual (ResourceScope.FromScope ("read"), scope);
			Assert.Equal ("read", scope.Intersect (ResourceScope.FromScope ("read admin")).Scope);
			// Intersecting with an equal scope returns the same instance.
			Assert.Same (scope, scope.Intersect (ResourceScope.FromScope ("write read")));

			var user = NewUser (new UnixClockMock ());
			Assert.Equal (1, user.Select ("jane", scope, 1).Persona.Id);
			// No persona covers "admin", so asking for persona 1 fails, while asking for persona 0
			// gives a login with no persona and no personae.
			Assert.Null (user.Select ("jane", ResourceScope.FromScope ("admin"), 1));
			var plain = user.Select ("jane", ResourceScope.FromScope ("admin"), 0);
			Assert.Null (plain.Persona);
			Assert.Empty (plain.Personae);
			Assert.Null (user.Select ("nobody", scope, 0));
		}

		[Fact]
		public void RegistrationAndPasswordResetPoliciesCheckTheirChallenges()
		{
			var clock = new UnixClockMock ();
			var registration = RegistrationPolicy.Create (clock);
			Assert.True (registration.VerifyChallenge (registration.CodeVerifier.Challenge));
			Assert.False (registration.VerifyChallenge (Pkce.CreateCodeVerifier (clock).Challenge));

			var reset = PasswordResetPolicy.Create (clock);
			var first = reset.CodeVerifiers[0].Challenge;
			// At 59 minutes the first reset challenge still verifies.
			clock.Add (TimeSpan.FromMinutes (59));
			Assert.True (reset.VerifyChallenge (clock, first));
			reset = reset.Add (Pkce.CreateCodeVerifier (clock));
			clock.Add (TimeSpan.FromMinutes (1));
			// At 60 minutes it no longer does, while the challenge added a minute earlier does, so
			// each code verifier expires on its own.
			Assert.False (reset.VerifyChallenge (clock, first));
			Assert.True (reset.VerifyChallenge (clock, reset.CodeVerifiers[1].Challenge));

			var user = NewUser (new UnixClockMock ());
			clock = new UnixClockMock ();
			Assert.True (user.Credentials[0].IsEnabled (clock));
			// The registration credential, with no password, is not enabled.
			Assert.False (user.Credentials[1].IsEnabled (clock));
			// Without a policy and with an expiry equal to now, the credential counts as expired.
			Assert.False (user.Credentials[0].WithPolicy (null).WithExpirationTime (clock.Now).IsEnabled (clock));
			Assert.False (new UserCredential ("x", null, clock.Now, clock.Then (5), UnixSeconds.Empty, null).IsEnabled (clock));
			// A credential whose times are all Empty is refused at construction.
			Assert.Throws<ArgumentException> (() => new UserCredential ("x", null, UnixSeconds.Empty, UnixSeconds.Empty, UnixSeconds.Empty, null));
		}
	}
}
