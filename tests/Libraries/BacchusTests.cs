/*
 * Tests the Bacchus accounting model in four steps: the value types for dates, amounts and date
 * ranges; the entry store, which keeps an ordered list and a map from entry ids to numbers; the
 * entry directory, which holds one data file per year and survives a JSON round trip; and the
 * export to the tab-separated exchange text. Entry builds a balanced entry with a debit on 1000
 * and a credit on 6000 of the same amount, and NewStore gives an empty store whose map starts from
 * exchange 1. The store tests chain several moves and replacements, so each assert depends on the
 * order of the calls before it.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Quanotra.Bacchus;
using Quanotra.Bacchus.Serialization;
using Xunit;

namespace Quanotra.Tests.Libraries
{
	public class BacchusTests
	{
		/// <summary>
		/// Both lines share amount, text and VAT details, so the entry always balances.
		/// </summary>
		private static AccountingEntry Entry(string correlation, string date, string amount, string text = "Rent", EntryVatDetails vat = null)
		{
			return new AccountingEntry (EntryDate.Parse (date), "D1", new CorrelationId (correlation), new[]
			{
				new AccountingEntryLine (new AccountId ("1000"), AccountingEntryLineOperation.Debit, text, EntryAmount.Parse (amount), vat),
				new AccountingEntryLine (new AccountId ("6000"), AccountingEntryLineOperation.Credit, text, EntryAmount.Parse (amount), vat),
			});
		}

		private static AccountingEntryStore NewStore() => new AccountingEntryStore (new AccountingEntryMap (new AccountingExchangeInfo (1)));

		[Fact]
		public void EntryValuesParsePrintAndCompare()
		{
			// A slash-separated date with a one-digit month parses; ToString always prints
			// dd.MM.yyyy.
			var date = EntryDate.Parse ("29/2/2024");
			Assert.Equal ("29.02.2024", date.ToString ());
			Assert.Equal ("29.03.2024", date.AddMonths (1).ToString ());
			Assert.Equal ("01.03.2024", date.AddDays (1).ToString ());
			// Adding a year to 29 February gives 28.02.2025, the last day of February in a year
			// that is not a leap year.
			Assert.Equal ("28.02.2025", date.AddYears (1).ToString ());
			Assert.True (date < EntryDate.Parse ("01.03.2024") && EntryDate.MaxValue > date);

			Assert.Equal ("12.5", EntryAmount.Parse ("12.5").ToString ());
			// The three-part form parses into the three-argument constructor, and ToString prints
			// it back in the same form.
			Assert.Equal (new EntryAmount (100, 80, 1.25m), EntryAmount.Parse ("100/80/1.25"));
			Assert.Equal ("100/80/1.25", new EntryAmount (100, 80, 1.25m).ToString ());
			Assert.Equal ("-3", EntryAmount.Parse ("-3").ToString ());

			var year = AccountingDateRange.Parse ("2024");
			Assert.Equal (AccountingDateRange.Create (2024), year);
			Assert.Equal ("2024", year.ToString ());
			Assert.True (year.Contains (EntryDate.Parse ("31.12.2024")) && !year.Contains (EntryDate.Parse ("01.01.2025")));
			// A range prints with a space between its dates, and that printed form parses back to
			// an equal range.
			var march = AccountingDateRange.Parse ("01.03.2024-31.03.2024");
			Assert.Equal ("01.03.2024 31.03.2024", march.ToString ());
			Assert.Equal (march, AccountingDateRange.Parse (march.ToString ()));

			Func<string, AccountingEntryLine> line = reference => new AccountingEntryLine (new AccountId ("1000"), AccountingEntryLineOperation.Debit, "Rent", new EntryAmount (1), accountingReference: reference);
			// Lines that differ only in their accounting reference are not equal.
			Assert.NotEqual (line ("R1"), line ("R2"));
		}

		[Fact]
		public void EntryValuesRefuseBadInput()
		{
			// 30 February, 31.12.1969 and the day after 31.12.2145 are all refused as out of
			// range.
			Assert.Throws<ArgumentOutOfRangeException> (() => EntryDate.Parse ("30.02.2024"));
			Assert.Throws<ArgumentOutOfRangeException> (() => new EntryDate (1969, 12, 31));
			Assert.Throws<ArgumentOutOfRangeException> (() => EntryDate.Parse ("31.12.2145").AddDays (1));
			// Three dates are a format error; an amount with two parts throws, but no exception
			// type is fixed.
			Assert.Throws<FormatException> (() => AccountingDateRange.Parse ("01.03.2024 15.03.2024 31.03.2024"));
			Assert.ThrowsAny<Exception> (() => EntryAmount.Parse ("100/80"));
		}

		[Fact]
		public void EntryStoreAddsReplacesMovesAndFinds()
		{
			var store = NewStore ();
			var a = Entry ("a", "01.01.2024", "10");
			var b = Entry ("b", "02.01.2024", "20");
			var c = Entry ("c", "03.01.2024", "30");
			store.Add (a);
			store.Add (b);
			store.Add (c);

			// From [a, b, c], a moves behind c giving [b, c, a], then before b giving [a, b, c],
			// before c giving [b, a, c]; last, c moves behind b giving [b, c, a].
			store.MoveAfter (a.EntryId, c.EntryId);
			Assert.Equal (new[] { b, c, a }, store.Entries);
			store.MoveBefore (a.EntryId, b.EntryId);
			Assert.Equal (new[] { a, b, c }, store.Entries);
			store.MoveBefore (a.EntryId, c.EntryId);
			Assert.Equal (new[] { b, a, c }, store.Entries);
			store.MoveAfter (c.EntryId, b.EntryId);
			Assert.Equal (new[] { b, c, a }, store.Entries);

			Assert.Same (b, store.Find (b.EntryId));
			// Find also works by correlation id; an unknown one gives null rather than throwing.
			Assert.Same (c, store.Find (new CorrelationId ("c")));
			Assert.Null (store.Find (new CorrelationId ("z")));

			// The number the map gives a, kept to compare after the replacements.
			var number = store.EntryMap.Resolve (a.EntryId);
			var same = new AccountingEntry (a.Date, a.DocumentNumber, a.SourceCorrelationId, a.Lines);
			// Replacing with an entry of equal content carries a's number over to the new entry's
			// id.
			store.Replace (a.EntryId, same);
			Assert.Same (same, store.Find (new CorrelationId ("a")));
			Assert.Equal (number, store.EntryMap.Resolve (same.EntryId));

			var changed = Entry ("a", "05.01.2024", "11");
			// Changed content removes the old id from the map and the new entry gets a different
			// number.
			store.Replace (same.EntryId, changed);
			Assert.False (store.EntryMap.Contains (same.EntryId));
			Assert.NotEqual (number, store.EntryMap.Resolve (changed.EntryId));

			// After removing b, changed keeps a's place at the end: [c, changed].
			store.Remove (b.EntryId);
			Assert.Equal (new[] { c, changed }, store.Entries);
		}

		[Fact]
		public void EntryStoreRefusesDuplicatesAndUnknownEntries()
		{
			var store = NewStore ();
			var a = Entry ("a", "01.01.2024", "10");
			store.Add (a);
			// A second entry with correlation "a", an empty correlation id, and ids the store does
			// not hold are all refused.
			Assert.Throws<ArgumentException> (() => store.Add (Entry ("a", "02.01.2024", "10")));
			Assert.Throws<ArgumentException> (() => store.Add (Entry ("", "02.01.2024", "10")));
			Assert.Throws<ArgumentException> (() => store.Remove (EntryId.NewId ()));
			Assert.Throws<ArgumentException> (() => store.MoveAfter (a.EntryId, EntryId.NewId ()));
			Assert.Throws<ArgumentException> (() => store.Replace (EntryId.NewId (), Entry ("x", "01.01.2024", "1")));

			var b = Entry ("b", "01.01.2024", "10");
			store.Add (b);
			// A replacement may not take the correlation id or the entry id of another entry in
			// the store.
			Assert.Throws<ArgumentException> (() => store.Replace (b.EntryId, Entry ("a", "01.01.2024", "10")));
			Assert.Throws<ArgumentException> (() => store.Replace (b.EntryId, new AccountingEntry (a.EntryId, b.Date, "D1", b.SourceCorrelationId, b.Lines)));
		}

		[Fact]
		public async Task EntryDirKeepsOneFilePerYearAndLoadsItBack()
		{
			var folder = Path.Combine (Path.GetTempPath (), Guid.NewGuid ().ToString ("N"));
			var dir = new AccountingEntryDir (Path.Combine (folder, "Acme.crb"), "data");

			var y2024 = AccountingDateRange.Create (2024);
			// EnsureRange returns the directory to use from then on; for a year it already holds
			// it returns the same instance. Files get exchange ids 1 and 2 in the order they were
			// added, so the next is 3.
			dir = dir.EnsureRange (y2024).EnsureRange (AccountingDateRange.Create (2025));
			Assert.Same (dir, dir.EnsureRange (y2024));
			Assert.Equal (new[] { 1, 2 }, dir.Files.Select (x => x.ExchangeId));
			Assert.Equal (3, dir.GetNextExchangeId ());
			// The data file name is the .crb name without its extension plus the year, placed in
			// the "data" subfolder.
			Assert.Equal (Path.Combine (folder, "data", "Acme 2024.crbdata"), dir.GetDataFilePath (y2024));
			// A range from July 2024 to June 2025 overlaps both years and is refused.
			Assert.Throws<InvalidOperationException> (() => dir.EnsureRange (AccountingDateRange.Parse ("01.07.2024-30.06.2025")));
			// Files made in a row, each without a stored id, get distinct ids.
			Assert.Equal (10, Enumerable.Range (1, 10).Select (i => new AccountingEntryFile ("f", NewStore (), y2024, i).UniqueFileId).Distinct ().Count ());

			var file = dir.FindFile (y2024);
			file.Store.Add (Entry ("a", "01.02.2024", "12.5"));
			// Gives the entry its map number before saving, so the load can be checked for number
			// 1 and next id 2.
			file.Store.FillMap ();
			try
			{
				Directory.CreateDirectory (Path.Combine (folder, "data"));
				foreach (var x in dir.Files)
				{
					// Each year file is written to its own data file, apart from the directory's
					// JSON.
					File.WriteAllText (dir.GetDataFilePath (x.Range), JsonConvert.SerializeObject (x, BacchusJsonConverter.Instance), Encoding.UTF8);
				}
				var json = JsonConvert.SerializeObject (dir, BacchusJsonConverter.Instance);
				var stored = JsonConvert.DeserializeObject<AccountingEntryDir> (json, BacchusJsonConverter.Instance);
				// The deserialized directory knows only its file infos; Files throws until
				// LoadAsync has read the data files.
				Assert.Throws<InvalidOperationException> (() => stored.Files);
				Assert.Equal (2, stored.FileInfos.Count ());

				var loaded = await stored.LoadAsync (BacchusJsonConverter.Instance);
				var entry = loaded.FindFile (y2024).Store.Find (new CorrelationId ("a"));
				// The loaded entry is compared by content, and the file id and the map numbers
				// survive the round trip.
				Assert.True (AccountingEntry.ContentEqual (file.Store.Entries[0], entry));
				Assert.Equal (file.UniqueFileId, loaded.FindFile (y2024).UniqueFileId);
				Assert.Equal (1u, loaded.FindFile (y2024).Store.EntryMap.Resolve (entry.EntryId));
				Assert.Equal (2u, loaded.FindFile (y2024).Store.EntryMap.Info.NextEntryId);
			}
			finally
			{
				Directory.Delete (folder, true);
			}
		}

		[Fact]
		public void ExchangeExportWritesTheHeaderAndOneLinePerRecord()
		{
			var dir = new AccountingEntryDir (Path.Combine (Path.GetTempPath (), "books", "Acme.crb"), "data").EnsureRange (AccountingDateRange.Create (2024));
			var store = dir.FindFile (AccountingDateRange.Create (2024)).Store;
			// VAT code V at a rate of 7.7 with 0.89 of tax, printed in the record as "V|7.7".
			store.Add (Entry ("a", "05.03.2024", "12.5", vat: new EntryVatDetails ("V", 7.7m, 0.89m)));
			store.Add (new AccountingEntry (EntryDate.Parse ("06.03.2024"), "D2", new CorrelationId ("b"), new[]
			{
				new AccountingEntryLine (new AccountId ("1000"), AccountingEntryLineOperation.Debit, "Split", new EntryAmount (30)),
				new AccountingEntryLine (new AccountId ("6000"), AccountingEntryLineOperation.Credit, "Split", new EntryAmount (10)),
				new AccountingEntryLine (new AccountId ("6100"), AccountingEntryLineOperation.Credit, "Split", new EntryAmount (20)),
			}));
			// Neither c, in 2025, nor d, on the settings date 01.12.2024, appears among the
			// records checked below.
			store.Add (Entry ("c", "01.01.2025", "1"));
			store.Add (Entry ("d", "01.12.2024", "1"));

			var settings = new AccountingExchangeSettings (EntryDate.Parse ("01.12.2024"), new DateTime (2024, 7, 3, 14, 5, 9));
			var exchange = dir.GetAccountingExchangeFile (AccountingDateRange.Create (2024), settings);
			// The exchange file sits beside the .crb file, named with the range as dd-MM-yyyy ~
			// dd-MM-yyyy and the .ecb extension.
			Assert.Equal (Path.Combine (Path.GetTempPath (), "books", "Acme (01-01-2024 ~ 31-12-2024).ecb"), exchange.ExchangeFilePath);
			Assert.Equal (5u, exchange.NextEntryId);

			var text = new StringBuilder ();
			text.Serialize (exchange);
			// Records end with CRLF.
			var lines = text.ToString ().Split (new[] { "\r\n" }, StringSplitOptions.None);
			Assert.Equal ("#FSC\t0.0.0\tECB", lines[0]);
			Assert.Contains ($"#EXCHANGE\t1; \"Acme (01-01-2024 ~ 31-12-2024).ecb\"; {exchange.FileId}", lines);
			Assert.Contains ("#UNIQUE\t5", lines);
			Assert.Contains ($"#ECC\t1; 1; 03.07.2024 14:05:09; {exchange.FileId}", lines);
			// The records are the non-empty lines after the #ECC line.
			var records = lines.SkipWhile (x => !x.StartsWith ("#ECC")).Skip (1).Where (x => x.Length > 0).ToArray ();
			// A two-line entry gives one record with both accounts and amount 12.50. The split
			// entry gives one record per line, with "..." for the other side and the line index 1
			// to 3 in the ninth field; the fourteenth field holds the entry number 1 or 2.
			Assert.Equal (new[]
			{
				"05.03.2024\t1000\t6000\tD1\tRent\t12.50\t0\t0\t\t0\t0\t0\t\t1\tV|7.7\t\t\t\t\t\t",
				"06.03.2024\t1000\t...\tD2\tSplit\t30.00\t0\t0\t1\t0\t0\t0\t\t2\t\t\t\t\t\t\t",
				"06.03.2024\t...\t6000\tD2\tSplit\t10.00\t0\t0\t2\t0\t0\t0\t\t2\t\t\t\t\t\t\t",
				"06.03.2024\t...\t6100\tD2\tSplit\t20.00\t0\t0\t3\t0\t0\t0\t\t2\t\t\t\t\t\t\t",
			}, records);

			// A tab or line break in a free text stays within its field.
			var record = new StringBuilder ();
			record.Serialize (new AccountingExchangeEntry (EntryDate.Parse ("05.03.2024"), new AccountId ("1000"), new AccountId ("6000"), "D\t1", "Rent\r\nMarch", 1, null, 0, 0, 1, "", "", "", ""));
			// Each tab, CR or LF becomes one space: "D\t1" gives "D 1" and "Rent\r\nMarch" gives
			// "Rent  March" with two spaces.
			Assert.StartsWith ("05.03.2024\t1000\t6000\tD 1\tRent  March\t1.00\t", record.ToString ());
		}

		[Fact]
		public void ExchangeExportRefusesEntriesThatCannotBalance()
		{
			var map = new AccountingEntryMap (new AccountingExchangeInfo (1));
			var line = new AccountingEntryLine (new AccountId ("1000"), AccountingEntryLineOperation.Debit, "x", new EntryAmount (1));
			var single = new AccountingEntry (EntryDate.Parse ("01.01.2024"), "D", new CorrelationId ("s"), new[] { line });
			var sameSide = new AccountingEntry (EntryDate.Parse ("01.01.2024"), "D", new CorrelationId ("t"), new[] { line, line });
			// One line, or two lines on the same side, cannot balance; ToList runs the whole
			// sequence so that the check is reached even if the entries are produced lazily.
			Assert.Throws<ArgumentException> (() => single.ToExchangeEntries (map).ToList ());
			Assert.Throws<ArgumentException> (() => sameSide.ToExchangeEntries (map).ToList ());
			// An entry with no lines gives no records and no error.
			Assert.Empty (new AccountingEntry (EntryDate.Parse ("01.01.2024"), "D", new CorrelationId ("u"), new AccountingEntryLine[0]).ToExchangeEntries (map));
		}
	}
}
