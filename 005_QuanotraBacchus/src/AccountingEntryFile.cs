/*
 * Represents one data file of entries over a date range, carrying its store, an exchange id and a
 * unique file id. GetAccountingExchangeFile first fills the store's entry map so that every entry
 * has a numeric id. It then filters entries to the range and the settings' cutoff, converts them
 * through AccountingExchange, and bundles them with the map's exchange info. New unique ids come
 * from a static counter shared by all instances, updated by compare-exchange so that concurrent
 * constructors get different values. AsInfo reduces a file to the summary that AccountingEntryDir
 * serializes.
 */
using Quanotra.Bacchus;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;

namespace Quanotra.Bacchus
{
    /// <summary>
    /// A <see cref="AccountingEntryFile"/> holds <see cref="AccountingEntry"/>s of a range.
    /// </summary>
    public sealed class AccountingEntryFile
    {
        /// <summary>
        /// A unique file id is drawn only when none is given, so instances restored with their id,
        /// or copied by WithNewName, keep it.
        /// </summary>
        public AccountingEntryFile(string name, AccountingEntryStore store, AccountingDateRange range, int exchangeId, long? uniqueFileId = null, string version = null)
        {
            this.Version = version ?? "1.1";
            this.Name = name;
            this.Store = store;
            this.Range = range;
            this.ExchangeId = exchangeId;
            this.UniqueFileId = uniqueFileId ?? AccountingEntryFile.NewUniqueFileId();
        }


        public string                       Version             { get; }
        /// <summary>
        /// The file name (not the full path), officially including the year of the range.
        /// </summary>
        public string                       Name                { get; }
        public AccountingEntryStore         Store               { get; }
        public AccountingDateRange          Range               { get; }
        public long                         UniqueFileId        { get; }
        public int                          ExchangeId          { get; }


        /// <summary>
        /// Passes the same store instance rather than a copy, so changes through either file's
        /// Store show in both.
        /// </summary>
        public AccountingEntryFile WithNewName(string name)
        {
            return new AccountingEntryFile(name, this.Store, this.Range, this.ExchangeId, this.UniqueFileId, this.Version);
        }

        public AccountingExchangeFile GetAccountingExchangeFile(string masterFilePath, AccountingExchangeSettings exchangeSettings)
        {
            // Must run before the filters: it assigns numeric ids to all entries in list order,
            // including those this export drops, so an entry's number does not depend on which
            // entries a given export includes.
            this.Store.FillMap();

            var exchangeFilePath = this.GetExchangeFilePath(masterFilePath, this.Range);
            var map = this.Store.EntryMap;

            var includeBeforeDate = exchangeSettings.IncludeBeforeDate;
            // Both filters are lazy; they and the conversion run when the AccountingExchangeFile
            // constructor copies the entries. The cutoff is exclusive, so an entry dated on
            // IncludeBeforeDate is left out.
            var entries = this.Store.Entries
                .Where(x => this.Range.Contains(x.Date))
                .Where(x => x.Date < includeBeforeDate);
            var exchangeEntries = entries.ToExchangeEntries(map);

            var exchangeFile = new AccountingExchangeFile(AccountingExchangeFileType.Banking,
                this.ExchangeId,
                (uint)this.UniqueFileId,
                masterFilePath,
                exchangeFilePath,
                exchangeSettings.GenerationDate,
                exchangeEntries,
                map.Info);

            return exchangeFile;
        }

        private string GetExchangeFilePath(string masterFilePath, AccountingDateRange range)
        {
            // The master path is made absolute first, so a relative path resolves against the
            // current directory and the exchange file sits beside the master file.
            var fullPath = System.IO.Path.GetFullPath(masterFilePath);
            var folder = System.IO.Path.GetDirectoryName(fullPath);
            var baseName = System.IO.Path.GetFileNameWithoutExtension(fullPath);

            // Return the folder and the master file name with e.g. ' (04-07-2016 ~ 31-05-2017)'
            // inserted between the base name and the '.ecb' extension.

            var first = range.FirstDate;
            var last = range.LastDate;
            var firstString = first.Day.ToString("D2") + "-" + first.Month.ToString("D2") + "-" + first.Year.ToString("D4");
            var lastString = last.Day.ToString("D2") + "-" + last.Month.ToString("D2") + "-" + last.Year.ToString("D4");
            var rangeString = $" ({firstString} ~ {lastString})";
            var exchangeExtension = ".ecb";

            return System.IO.Path.Combine(folder, baseName + rangeString + exchangeExtension);
        }

        /// <summary>
        /// The file name goes into the summary's Path property as is, with no folder added.
        /// </summary>
        public AccountingEntryFileInfo AsInfo()
        {
            return new AccountingEntryFileInfo(this.Name, this.Range, this.ExchangeId, this.UniqueFileId);
        }

        /// <summary>
        /// Milliseconds since the DateTime epoch, masked to 28 bits, plus 0x20000000, so ids fall
        /// in 0x20000000..0x2FFFFFFF. The compare-exchange loop keeps the millisecond count above
        /// the last one handed out, so calls in the same millisecond get distinct ids.
        /// </summary>
        private static long NewUniqueFileId()
        {
            // Ticks are 100 ns units, so dividing by 10000 gives milliseconds. This is read once,
            // and retries only re-read the last id.
            var current = DateTime.Now.Ticks / 10000;

            while (true)
            {
                var previous = AccountingEntryFile.lastUniqueId;
                var value = Math.Max(current, previous + 1);
                if (Interlocked.CompareExchange(ref AccountingEntryFile.lastUniqueId, value, previous) == previous)
                {
                    // Example: with a last id of 5000 and a current count of 4990, the value
                    // becomes 5001 and the result is 5001 + 0x20000000. Only the low 28 bits are
                    // kept, so the results cycle through the range every 2^28 ms, about 3.1 days.
                    return (value & 0xfffffff) + 0x20000000;
                }
            }
        }
        
        /// <summary>
        /// Shared by all instances in the process and starts at zero, so the first call uses the
        /// current millisecond count.
        /// </summary>
        private static long lastUniqueId;

        /// <summary>
        /// Accepts names like Books 2016.crbdata for a range starting in 2016. The extension is
        /// compared case-insensitively, the name must carry no folder, and the text after the last
        /// space must equal the year; Books2016.crbdata fails because it has no space.
        /// </summary>
        private static void CheckName(string path, AccountingDateRange range)
        {
            var folder = System.IO.Path.GetDirectoryName(path);
            var extension = System.IO.Path.GetExtension(path).ToLowerInvariant();
            var title = System.IO.Path.GetFileNameWithoutExtension(path);
            var space = title.LastIndexOf(' ');
            var year = range.FirstDate.Year;

            if (extension != ".crbdata")
            {
                throw new ArgumentException("Invalid file name; expected extension should be '.crbdata'.", nameof(path));
            }
            if (folder.Length > 0)
            {
                throw new ArgumentException("Invalid file name; a directoy name was included.", nameof(path));
            }
            if (space < 0)
            {
                throw new ArgumentException("Invalid file name; expected base name with year.", nameof(path));
            }
            var yearText = title.Substring(space + 1);
            if (yearText != year.ToString(CultureInfo.InvariantCulture))
            {
                throw new ArgumentException("Invalid file name; mismatch with specified year.", nameof(path));
            }
        }
    }
}
