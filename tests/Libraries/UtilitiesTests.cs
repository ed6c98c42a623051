/*
 * Pins down small shared utilities through their public surface: encodings and the inputs they
 * reject, a seconds-since-epoch value with empty and infinite states and its JSON form, clocks,
 * random values, hashing, mapping between ids and types, expiring islands, argument guards and
 * console event output. Tests that depend on time use a mock clock that moves only when told to.
 * The dispatcher test redirects Console.Out and restores it in a finally block, so later tests
 * still write to the real console.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Quanotra.Auth.Policies;
using Quanotra.Net.Utilities;
using Quanotra.Net.Utilities.Mocks;
using Xunit;

namespace Quanotra.Tests.Libraries
{
	public class UtilitiesTests
	{
		[Fact]
		public void Base64UrlEncodesUrlSafeAndDecodesBack()
		{
			// Worked example: standard base64 gives '+/+/AQ==' for these four bytes. The url-safe
			// form replaces both special characters and drops the padding, which gives '-_-_AQ'.
			var bytes = new byte[] { 0xfb, 0xff, 0xbf, 0x01 };
			Assert.Equal ("-_-_AQ", Base64UrlConverter.Encode (bytes));
			Assert.Equal (bytes, Base64UrlConverter.DecodeBytes ("-_-_AQ"));
			Assert.Equal ("é€", Base64UrlConverter.DecodeString (Base64UrlConverter.Encode ("é€")));

			var guid = Guid.NewGuid ();
			Assert.Equal (guid, Base64UrlConverter.DecodeGuid (Base64UrlConverter.Encode (guid)));
			// With a prefix, DecodeGuid accepts the prefixed base64url form and also a plain
			// hyphenated guid; the last argument names the value in error messages, as the next
			// test shows.
			Assert.Equal (guid, Base64UrlConverter.DecodeGuid ("uid." + Base64UrlConverter.Encode (guid), "uid.", "x"));
			Assert.Equal (guid, Base64UrlConverter.DecodeGuid (guid.ToString ("D"), "uid.", "x"));
			// '*' decodes to some non-empty guid rather than failing.
			Assert.NotEqual (Guid.Empty, Base64UrlConverter.DecodeGuid ("*"));
		}

		[Fact]
		public void Base64UrlRejectsBadInput()
		{
			// Five characters leave a remainder that no base64 group can form, so decoding throws.
			Assert.Throws<FormatException> (() => Base64UrlConverter.DecodeBytes ("abcde"));
			// Two stray characters before the expected prefix make the value unreadable, and the
			// message carries the supplied name.
			var error = Assert.Throws<FormatException> (() => Base64UrlConverter.DecodeGuid ("xx" + Base64UrlConverter.Encode (Guid.NewGuid ()), "uid.", "subject"));
			Assert.Contains ("subject", error.Message);
			// An empty string counts as missing and throws ArgumentNullException, not
			// FormatException.
			Assert.Throws<ArgumentNullException> (() => Base64UrlConverter.DecodeGuid (""));
			Assert.Throws<ArgumentNullException> (() => Base64UrlConverter.Encode ((byte[]) null));
		}

		[Fact]
		public void UnixSecondsParsesPrintsAndAddsSpans()
		{
			// The empty value prints as an empty string, and '∞' parses to the infinite value.
			Assert.Equal ("", UnixSeconds.Parse ("").ToString ());
			Assert.True (UnixSeconds.Parse ("∞").IsInfinite);
			Assert.Equal (1552320216L, (long) UnixSeconds.Parse ("1552320216"));
			// The conversion to DateTime yields a UTC time.
			Assert.Equal (new DateTime (2019, 3, 11, 16, 3, 36, DateTimeKind.Utc), (DateTime) new UnixSeconds (1552320216));
			// Adding 1.9 seconds to 100 gives 101, so the fraction is dropped, not rounded.
			Assert.Equal (101L, (long) (new UnixSeconds (100) + TimeSpan.FromSeconds (1.9)));
			// The infinite value absorbs arithmetic: subtracting a day leaves it infinite.
			Assert.True ((UnixSeconds.Infinite - TimeSpan.FromDays (1)).IsInfinite);
		}

		[Fact]
		public void UnixSecondsRejectsNegativesAndEmptyMath()
		{
			Assert.Throws<ArgumentOutOfRangeException> (() => new UnixSeconds (-1));
			// Arithmetic on the empty value, and converting it, throw instead of treating it as
			// zero.
			Assert.Throws<ArgumentException> (() => UnixSeconds.Empty + TimeSpan.FromSeconds (1));
			Assert.Throws<ArgumentException> (() => (DateTime) UnixSeconds.Empty);
		}

		/// <summary>
		/// Lets the JSON tests serialise UnixSeconds as a property; the assignments from long
		/// literals go through an implicit conversion.
		/// </summary>
		private sealed class Stamp
		{
			public UnixSeconds At { get; set; }
		}

		[Fact]
		public void UnixSecondsConverterWritesNumbersAndUnsafeValuesAsText()
		{
			Assert.Equal ("{\"At\":1552320216}", JsonConvert.SerializeObject (new Stamp { At = 1552320216 }));
			Assert.Equal ("{\"At\":\"∞\"}", JsonConvert.SerializeObject (new Stamp { At = UnixSeconds.Infinite }));
			// 9007199254740992 is 2^53, beyond JavaScript's largest safe integer (2^53 - 1), so it
			// is written as a string while 1552320216 stays a number.
			Assert.Equal ("{\"At\":\"9007199254740992\"}", JsonConvert.SerializeObject (new Stamp { At = 9007199254740992L }));

			Assert.Equal (1552320216L, (long) JsonConvert.DeserializeObject<Stamp> ("{\"At\":1552320216}").At);
			Assert.True (JsonConvert.DeserializeObject<Stamp> ("{\"At\":\"∞\"}").At.IsInfinite);
			// JSON null reads back as the empty value.
			Assert.True (JsonConvert.DeserializeObject<Stamp> ("{\"At\":null}").At.IsEmpty);
		}

		[Fact]
		public void ClockExtensionsCountFromNow()
		{
			var clock = new UnixClockMock ();
			var now = (long) clock.Now;
			// Then adds seconds to Now, and Since subtracts a span; the mock's Now changes only
			// through Add.
			Assert.Equal (now + 60, (long) clock.Then (60));
			Assert.Equal (now - 3600, (long) clock.Since (TimeSpan.FromHours (1)));
			clock.Add (TimeSpan.FromMinutes (2));
			Assert.Equal (now + 120, (long) clock.Now);

			var real = (long) new UnixClock ().Now;
			// The real clock must agree with the system UTC time within five seconds, which allows
			// for the two separate reads.
			Assert.InRange (real, DateTimeOffset.UtcNow.ToUnixTimeSeconds () - 5, DateTimeOffset.UtcNow.ToUnixTimeSeconds ());
		}

		[Fact]
		public void TrulyRandomGivesBytesNumbersAndTextOfTheAskedSize()
		{
			Assert.Equal (16, TrulyRandom.GetBytes (16).Length);
			// Two 16-byte draws are compared; an accidental match is vanishingly unlikely.
			Assert.NotEqual (TrulyRandom.GetBytes (16), TrulyRandom.GetBytes (16));
			// Over 200 draws, GetNumber(9) must stay within 0 to 9, both ends included.
			Assert.All (Enumerable.Range (0, 200).Select (_ => TrulyRandom.GetNumber (9)), x => Assert.InRange (x, 0, 9));
			Assert.Equal (22, TrulyRandom.GetText (22).Length);
			Assert.Equal (5, TrulyRandom.GetText (5).Length);

			Assert.Throws<ArgumentOutOfRangeException> (() => TrulyRandom.GetBytes (0));
			// GetNumber rejects 16_581_376, and GetBytes rejects zero bytes.
			Assert.Throws<ArgumentOutOfRangeException> (() => TrulyRandom.GetNumber (16_581_376));
		}

		[Fact]
		public void Sha256AndHasherGiveTheDigest()
		{
			const string abc = "ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad";
			// The expected value is the standard SHA-256 digest of 'abc' in lower-case hex; a null
			// array formats as an empty string.
			Assert.Equal (abc, Sha256.ComputeHash ("abc").ToHex ());
			Assert.Equal ("", ((byte[]) null).ToHex ());

			using (var hasher = new Sha256Hasher ())
			{
				var data = Encoding.UTF8.GetBytes ("xabc");
				// Offset 1 with length 1 pushes 'a' and the memory slice pushes 'bc', so the
				// hasher sees 'abc' split over two calls.
				hasher.Push (data, 1, 1);
				hasher.Push (new ReadOnlyMemory<byte> (data, 2, 2));
				Assert.Equal (abc, hasher.GetHash ().ToHex ());
				// A second GetHash returns the same digest, so reading the hash leaves the state
				// unchanged.
				Assert.Equal (abc, hasher.GetHash ().ToHex ());
			}
		}

		[Fact]
		public void RuntimeTypeResolverMapsPolicyTypesToTheirIds()
		{
			var resolver = RuntimeTypeResolver.Instance;
			var id = resolver.ResolveId (typeof (RegistrationPolicy));
			// The id is the base64url form of a guid tied to the policy type, and the mapping is
			// checked in both directions.
			Assert.Equal (new Guid ("9584440f-463a-4f56-b180-8b09c094a330"), Base64UrlConverter.DecodeGuid (id));
			Assert.Equal (typeof (RegistrationPolicy), resolver.ResolveType (id));
			Assert.Equal (typeof (PasswordResetPolicy), resolver.ResolveType (Base64UrlConverter.Encode (new Guid ("a688a1e8-6399-4df2-8dae-871dcb57a0df"))));

			// A type without an id, and an id without a type, each throw
			// InvalidOperationException.
			Assert.Throws<InvalidOperationException> (() => resolver.ResolveId (typeof (Island)));
			Assert.Throws<InvalidOperationException> (() => resolver.ResolveType (Base64UrlConverter.Encode (Guid.NewGuid ())));
		}

		[Fact]
		public void IslandCollectionKeepsIslandsThatExpire()
		{
			var clock = new UnixClockMock ();
			// Hour with the mock clock sets the expiry 3600 seconds after the clock's current
			// time, as the checks below trace.
			var island = new Island (Guid.NewGuid (), "Test", "me", IslandPersistence.New (Expiration.Hour, clock));
			var islands = new IslandCollection ();

			Assert.True (islands.TryAdd (island));
			// A second island with the same id is refused even though its other fields differ.
			Assert.False (islands.TryAdd (new Island (island.Id, "Other", "me", IslandPersistence.New (Expiration.None))));
			Assert.Same (island, islands.Find (island.Id));
			// 22 characters is the unpadded base64url length of a 16-byte guid.
			Assert.Equal (22, island.Id.Length);

			Assert.False (island.Persistence.HasExpired (clock));
			clock.AddSeconds (3599);
			Assert.False (island.Persistence.HasExpired (clock));
			// At exactly 3600 seconds the island counts as expired, one second after the 3599
			// check still passed.
			clock.AddSeconds (1);
			Assert.True (island.Persistence.HasExpired (clock));
			Assert.False (IslandPersistence.New (Expiration.None).HasExpired (clock));

			var persisted = JsonConvert.DeserializeObject<Island> (JsonConvert.SerializeObject (island));
			// A round trip through JSON yields an equal island, and the expiration is written by
			// name.
			Assert.Equal (island, persisted);
			Assert.Contains ("\"Expiration\":\"Hour\"", JsonConvert.SerializeObject (island));

			Assert.True (islands.TryRemove (island));
			Assert.Null (islands.Find (island.Id));
			// Removing the same island a second time reports false.
			Assert.False (islands.TryRemove (island));
		}

		[Fact]
		public void IslandRulesRefuseMismatches()
		{
			var clock = new UnixClockMock ();
			// No expiration together with a time is refused, and so is a timed expiration without
			// one. New with Minute needs a clock and throws without it.
			Assert.Throws<ArgumentException> (() => new IslandPersistence (Expiration.None, clock.Now));
			Assert.Throws<ArgumentException> (() => new IslandPersistence (Expiration.Day, UnixSeconds.Empty));
			Assert.Throws<ArgumentNullException> (() => IslandPersistence.New (Expiration.Minute));
			// An undefined enum value throws NotSupportedException when converted to seconds.
			Assert.Throws<NotSupportedException> (() => ((Expiration) 9).ToSeconds (clock));

			var island = new Island (Guid.NewGuid (), "A", "me", IslandPersistence.New (Expiration.None));
			var islands = new IslandCollection (new[] { island });
			// Removal needs the stored island to match, not only its id; the mismatch throws and
			// the original stays in the collection.
			Assert.Throws<ArgumentException> (() => islands.TryRemove (new Island (island.Id, "B", "me", island.Persistence)));
			Assert.Same (island, islands.Find (island.Id));
		}

		[Fact]
		public void SafetyNetAndMailValidatorGuardArguments()
		{
			// Valid inputs pass silently; the second argument names the parameter in the
			// exceptions.
			SafetyNet.EnsurePlainText ("hello", "p");
			SafetyNet.EnsureLanguageCode ("fr", "p");
			SafetyNet.EnsureValidDocumentId (Guid.NewGuid ().ToString ("N"), "p");
			SafetyNet.EnsureValidMailAddress ("jane.doe@example.com", "p");
			Assert.True (MailValidator.IsAddress ("a@b.ch"));

			Assert.False (MailValidator.IsAddress ("a@b"));
			Assert.False (MailValidator.IsAddress ("a@b..ch"));
			Assert.False (MailValidator.IsAddress ("Jane <a@b.ch>"));
			Assert.False (MailValidator.IsAddress ("not a mail"));
			Assert.Throws<ArgumentException> (() => SafetyNet.EnsurePlainText ("a\tb", "p"));
			// A tab and an over-long string of 201 characters are both refused as plain text.
			Assert.Throws<ArgumentException> (() => SafetyNet.EnsurePlainText (new string ('x', 201), "p"));
			Assert.Throws<ArgumentNullException> (() => SafetyNet.EnsurePlainText (null, "p"));
			// Language codes must be lower case.
			Assert.Throws<ArgumentException> (() => SafetyNet.EnsureLanguageCode ("EN", "p"));
			Assert.Throws<ArgumentException> (() => SafetyNet.EnsureValidDocumentId ("12", "p"));
			Assert.Throws<ArgumentException> (() => SafetyNet.EnsureValidMailAddress ("a@b", "p"));
		}

		[Fact]
		public void EventDispatcherWritesTheEventAsJson()
		{
			var output = new StringWriter ();
			var console = Console.Out;
			Console.SetOut (output);
			try
			{
				// ProduceAsync completes synchronously: the returned task is already finished.
				Assert.True (new EventDispatcher ().ProduceAsync (new Stamp { At = 42 }).IsCompleted);
			}
			finally
			{
				Console.SetOut (console);
			}
			// The output is the type name on one line, followed by JSON indented with two spaces.
			Assert.Contains ("Stamp" + Environment.NewLine + "{" + Environment.NewLine + "  \"At\": 42" + Environment.NewLine + "}", output.ToString ());
		}
	}
}
