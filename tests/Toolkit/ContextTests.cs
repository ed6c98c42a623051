/*
 * Tests the toolkit's process context. ExecuteMain holds a named semaphore while its action runs.
 * Settings files of key-colon-value lines are read and written through an IGenericSettings class
 * that keeps unknown keys. Crypto backup slots are stored under the current user's registry. The
 * semaphore test probes through the toolkit's own native imports via reflection, and the registry
 * test deletes its key before and, in a finally block, after, so runs don't see each other's
 * values.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Quanotra.CresusToolkit;
using Xunit;

namespace Quanotra.Tests.Toolkit
{
	public class ContextTests
	{
		[Fact]
		public void ExecuteMainHoldsTheNamedSemaphoreWhileItsActionRuns()
		{
			var name = "QuanotraTest" + Guid.NewGuid ().ToString ("N");
			int during = -1;
			// nested stays false if the inner ExecuteMain returns without running its action.
			bool nested = false;

			CresusContext.ExecuteMain (name, () =>
			{
				during = ProbeSemaphore (name);
				// A second start of the same program leaves the work to the running one.
				CresusContext.ExecuteMain (name, () => nested = true);
			});

			// 183 is the Win32 'already exists' error, so the semaphore was held during the
			// action; 0 afterwards shows it was released.
			Assert.Equal (183, during);
			Assert.False (nested);
			Assert.Equal (0, ProbeSemaphore (name));
		}

		/// <summary>Creates and closes the semaphore through the toolkit's own imports; 183 when it exists.</summary>
		static int ProbeSemaphore(string name)
		{
			// Reflection reaches an internal type, so renaming it or its methods breaks this probe
			// at run time, not at compile time.
			var imports = typeof (CresusContext).Assembly.GetType ("Quanotra.CresusToolkit.Internal.Win32Semaphore");
			var handle = imports.GetMethod ("CreateSemaphore").Invoke (null, new object[] { IntPtr.Zero, 0, 1, name });
			// Read straight after the create call, before CloseHandle can change the last error.
			int error = Marshal.GetLastWin32Error ();
			imports.GetMethod ("CloseHandle").Invoke (null, new [] { handle });
			return error;
		}

		public enum Mode { A, B, C }

		public class Mail
		{
			public string Host { get; set; }
		}

		public class Settings : IGenericSettings
		{
			/// <summary>
			/// Defaults to 1, so the fallback tests can tell a default instance from one read from
			/// the file.
			/// </summary>
			public int Count { get; set; } = 1;
			public string Name { get; set; }
			public decimal Rate { get; set; }
			public bool On { get; set; }
			public DateTime Date { get; set; }
			public Mode Mode { get; set; }
			public Mail Mail { get; } = new Mail ();

			/// <summary>
			/// Holds the keys the serializer does not map to a property, so that they can be
			/// written back.
			/// </summary>
			System.Collections.Generic.Dictionary<string, DictValue> extra;
			public void SetProperties(System.Collections.Generic.Dictionary<string, DictValue> dict) => this.extra = dict;
			public System.Collections.Generic.Dictionary<string, DictValue> GetProperties() => this.extra ?? new System.Collections.Generic.Dictionary<string, DictValue> ();
		}

		[Fact]
		public void SettingsAreWrittenAndReadBackKeepingUnknownKeys()
		{
			var path = Path.GetTempFileName ();
			// The name contains a colon, which checks that a colon inside a value survives the
			// round trip.
			var settings = new Settings { Count = 42, Name = "Acme: SA", Rate = 7.7m, On = true, Date = new DateTime (2024, 3, 5), Mode = Mode.C };
			settings.Mail.Host = "mail.example.org";
			SettingsSerializer.Serialize (path, settings);
			// An unknown key is appended; after one more read and write it must appear exactly
			// once.
			File.AppendAllText (path, "Old.Key: kept\n");

			var read = SettingsSerializer.Deserialize<Settings> (path);
			SettingsSerializer.Serialize (path, read);
			read = SettingsSerializer.Deserialize<Settings> (path);

			Assert.Equal (new object[] { 42, "Acme: SA", 7.7m, true, new DateTime (2024, 3, 5), Mode.C, "mail.example.org", "kept" },
				new object[] { read.Count, read.Name, read.Rate, read.On, read.Date, read.Mode, read.Mail.Host, read.GetProperties ()["Old.Key"].Value });
			Assert.Single (File.ReadAllLines (path), line => line.StartsWith ("Old.Key"));
			Assert.Single (File.ReadAllLines (path), line => line.StartsWith ("Count"));
		}

		[Fact]
		public void SettingsFallBackToDefaultsOnABadFileAndKeepTheFirstOfTwoKeys()
		{
			var path = Path.GetTempFileName ();
			// With a duplicate key the first value, 5, wins, and the comment line is skipped.
			File.WriteAllText (path, "Count: 5\nCount: 6\n// comment\nName: x\n");
			Assert.Equal (5, SettingsSerializer.Deserialize<Settings> (path).Count);

			File.WriteAllText (path, "Count: 5\nno colon here\n");
			// A line without a colon makes the whole file fall back to defaults, so Count is 1
			// again, not 5.
			Assert.Equal (1, SettingsSerializer.Deserialize<Settings> (path).Count);

			File.WriteAllText (path, "Count: five\n");
			Assert.Equal (1, SettingsSerializer.Deserialize<Settings> (path).Count);
			// A value that does not parse and a missing file both give defaults.
			Assert.Equal (1, SettingsSerializer.Deserialize<Settings> (path + ".missing").Count);
		}

		[Fact]
		public void CryptoBackupSlotsAreReadFromAndWrittenToTheRegistry()
		{
			const string keyPath = @"SOFTWARE\Quanotra\EpBackup\CryptoBackup";
			Registry.CurrentUser.DeleteSubKeyTree (keyPath, false);
			Assert.False (new CryptoBackupSettings ().IsConfigured);

			using (var key = Registry.CurrentUser.CreateSubKey (keyPath))
			{
				// Slot 2 is left unset, while the count still says 3.
				key.SetValue ("SlotNum", "3");
				key.SetValue ("FileSlot1", "/data/a");
				key.SetValue ("FileSlot3", "/data/b");
			}
			try
			{
				var settings = new CryptoBackupSettings ();
				Assert.Equal (3, settings.SlotCount);
				// The lookup ignores case, so '/DATA/B' finds index 2; an unknown path gets index
				// 1, the unset second slot.
				Assert.Equal (2, settings.FindSlotIndex ("/DATA/B"));
				Assert.Equal (1, settings.FindSlotIndex ("/data/new"));

				// The path is stored in lower case, as the reread slots show.
				settings.SelectSlot (1, "/Data/New");

				var reread = new CryptoBackupSettings ();
				Assert.Equal (new [] { "/data/a", "/data/new", "/data/b" }, reread.Slots);
				// With all three slots in use, an unknown path gets -1.
				Assert.Equal (-1, reread.FindSlotIndex ("/data/other"));
			}
			finally
			{
				Registry.CurrentUser.DeleteSubKeyTree (keyPath, false);
			}
		}
	}
}
