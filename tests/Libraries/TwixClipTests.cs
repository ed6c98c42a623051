/*
 * Tests a phone line adapter manager and a phone directory search. The manager tests register a
 * device instance under the machine registry and point two environment variables at a script file
 * and a dial log. They then wait on events that the manager raises as it polls. The directory
 * tests write a tab-separated entries file and search it. Each test instance works in its own
 * temporary folder, which Dispose deletes.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using Quanotra.TwixClip;
using Xunit;

namespace Quanotra.Tests.Libraries
{
	public class TwixClipTests : IDisposable
	{
		/// <summary>
		/// xUnit makes a new instance of the class for each test, so every test works in a fresh,
		/// unique folder.
		/// </summary>
		private readonly string folder = Directory.CreateDirectory (Path.Combine (Path.GetTempPath (), "twixclip-" + Guid.NewGuid ().ToString ("N"))).FullName;

		public void Dispose() => Directory.Delete (this.folder, true);

		// The adapter is there when the run's machine registry holds an instance of it and the stand-in's
		// script names the polls' line levels and callers; the numbers dialled go to dial.log.
		private TwixClipManager StartManager(params string[] script)
		{
			// The key is created and closed at once, because only its presence matters here.
			Registry.LocalMachine.CreateSubKey (@"SYSTEM\CurrentControlSet\Enum\USB\VID_04D8&PID_FF7C\0001").Close ();
			File.WriteAllLines (Path.Combine (this.folder, "script.txt"), script);
			// Both variables are set before the manager is constructed so that it finds the script
			// and log paths; they stay set for the rest of the process.
			Environment.SetEnvironmentVariable ("TWIXCLIP_SCRIPT", Path.Combine (this.folder, "script.txt"));
			Environment.SetEnvironmentVariable ("TWIXCLIP_LOG", Path.Combine (this.folder, "dial.log"));
			return new TwixClipManager ();
		}

		private TwixTel OpenDirectory(params string[] entries)
		{
			File.WriteAllLines (Path.Combine (this.folder, "entries.txt"), entries);
			var twixTel = new TwixTel (this.folder);
			// A nonzero ErrorCode fails the test here, before any search runs.
			Assert.Equal (0, twixTel.ErrorCode);
			return twixTel;
		}

		[Fact]
		public void TwixClipManagerReportsTheLineTheHookAndTheCaller()
		{
			var lineChanged = new ManualResetEventSlim ();
			var hookChanged = new ManualResetEventSlim ();
			string caller = null;
			var called = new ManualResetEventSlim ();
			using (var manager = StartManager ("200", "200", "200 0441234567"))
			{
				manager.TelephoneLineStateChanged += (sender, e) => lineChanged.Set ();
				manager.TelephoneHookStateChanged += (sender, e) => hookChanged.Set ();
				manager.IncomingCall += (sender, e) => { caller = e.Caller; called.Set (); };
				// WaitAll with a 10 second timeout returns false if any of the three events never
				// fires, so a stuck poll fails instead of hanging.
				Assert.True (WaitHandle.WaitAll (new[] { lineChanged.WaitHandle, hookChanged.WaitHandle, called.WaitHandle }, 10000));
				// The script's third poll carries the caller number; at the end the line must be
				// reported connected and the hook on hook.
				Assert.Equal (("0441234567", TelephoneLineState.Connected, TelephoneHookState.OnHook), (caller, manager.TelephoneLineState, manager.TelephoneHookState));
			}
		}

		[Fact]
		public void TwixClipManagerDialsOnceTheLineIsConnectedAndHoldsIt()
		{
			var dialed = new ManualResetEventSlim ();
			using (var manager = StartManager ("200"))
			{
				manager.Dialed += (sender, e) => dialed.Set ();
				// The spaces in the number are kept, because the log line checked below must match
				// the argument exactly.
				manager.Dial ("044 234 56 78");
				Assert.True (dialed.Wait (10000));
			}
			// Read after the using block, so the manager has been disposed before the log is
			// checked.
			Assert.Equal (new[] { "044 234 56 78" }, File.ReadAllLines (Path.Combine (this.folder, "dial.log")));
		}

		[Fact]
		public void TwixTelFindsTheEntriesThatMeetEveryCriterionWithTheirFollowEntries()
		{
			// The line starting with '>' is a follow entry of the entry above it; it comes back in
			// More and is not a hit of its own.
			var twixTel = OpenDirectory (
				"Name=Muster\tFirstName=Hans\tZip=8001\tCity=Zürich\tAreaCode=044\tPhone=234 56 78",
				">NewEntry=Neue Nummer\tName=Muster\tAreaCode=044\tPhone=234 56 79",
				"Name=Muster\tFirstName=Eva\tZip=3000\tCity=Bern\tAreaCode=031\tPhone=311 22 33",
				"Name=Beispiel\tZip=8001\tCity=Zürich\tAreaCode=044\tPhone=234 11 11");

			// Both criteria must match. The name is matched ignoring case, and the phone is given
			// in international form. Eva's area code is 031 and Beispiel's name differs, so only
			// Hans is a hit.
			Assert.Equal (1, twixTel.Search (new TwixTelSearch { Name = "muster", Phone = "+41 44 234" }));
			var hit = twixTel.GetResults ().Single ();
			Assert.Equal (("Hans", "8001", "Zürich", "234 56 78"), (hit.FirstName, hit.Zip, hit.City, hit.Phone));
			Assert.Equal ("NewEntry: Neue Nummer, Name: Muster, AreaCode: 044, Phone: 234 56 79", hit.More.Single ().ToString ());
			// ZipCity matches both 8001 Zürich entries, Hans and Beispiel, ignoring case, which
			// gives 2.
			Assert.Equal (2, twixTel.Search (new TwixTelSearch { ZipCity = "zürich" }));
			Assert.False (twixTel.TooManyResults);
		}

		[Fact]
		public void TwixTelGivesTheFirstHitOnlyPast999Hits()
		{
			// 1000 matching entries, one past the 999 limit.
			var twixTel = OpenDirectory (Enumerable.Range (0, 1000).Select (i => "Name=Muster\tFirstName=" + i).ToArray ());

			// Past the limit, Search returns 1 and sets TooManyResults, and the single result is
			// the first entry.
			Assert.Equal (1, twixTel.Search (new TwixTelSearch { Name = "Muster" }));
			Assert.True (twixTel.TooManyResults);
			Assert.Equal ("0", twixTel.GetResults ().Single ().FirstName);
		}

		[Fact]
		public void PhoneNumbersAreSwissUnlessTheyStartWithAnotherCountryCode()
		{
			Assert.True (TwixTel.IsValidPhoneNumber ("+41 44 234 56 78", false));
			// The international form drops the spaces and the leading 0; the national form is
			// grouped 3-3-2-2.
			Assert.Equal (("+41442345678", "044 234 56 78"), (TwixTel.ParsePhoneNumber ("+41 44 234 56 78"), TwixTel.FormatPhoneNumber ("0442345678")));
			Assert.False (TwixTel.IsValidPhoneNumber ("044 123 45 67", false));

			// A 00 prefix other than the Swiss one makes NormalizePhoneNumber return false, yet it
			// still splits the number into area '0033' and the remaining digits.
			Assert.False (TwixTel.NormalizePhoneNumber ("0033 1 23 45 67 89", out var area, out var phone));
			Assert.Equal (("0033", "123456789"), (area, phone));
			Assert.True (TwixTel.IsValidPhoneNumber ("0033 1 23 45 67 89", false));
			Assert.Equal ("+33123456789", TwixTel.ParsePhoneNumber ("0033 1 23 45 67 89"));
		}
	}
}
