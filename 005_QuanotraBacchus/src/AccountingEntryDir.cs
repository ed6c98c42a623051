/*
 * Tracks the yearly entry files of one master document. It holds them either as full
 * AccountingEntryFile objects or, after JSON reading, only as their AccountingEntryFileInfo
 * summaries. The JSON constructor leaves the file list empty and keeps the summaries; LoadAsync
 * then reads each data file from the path GetDataFilePath gives and returns a new instance that
 * holds the loaded files. Instances are immutable: EnsureRange returns a new directory with an
 * added file, and each construction re-checks that exchange ids, unique file ids and starting
 * years are distinct. Export goes through FindFile to the matching file's
 * GetAccountingExchangeFile.
 */
using System.Collections.Immutable;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Quanotra.Bacchus;
using System.Text;

namespace Quanotra.Bacchus
{
    public sealed class AccountingEntryDir
    {
        /// <summary>
        /// Builds a directory from full files, and a null files argument gives an empty list.
        /// Duplicate exchange ids or unique file ids raise ArgumentException, and two files whose
        /// ranges start in the same year raise InvalidOperationException from CheckUniqueYears.
        /// </summary>
        public AccountingEntryDir(string path, string relativeDataPath, Guid? documentId = null, IEnumerable<AccountingEntryFile> files = null, string version = null)
        {
            this.Version = version ?? "1.1";
            int fileIdCount;

            // A new id is generated only when none is passed, so LoadAsync and EnsureRange carry
            // the same document id forward.
            this.DocumentId = documentId ?? Guid.NewGuid();
            this.Path = path;
            this.RelativeDataPath = relativeDataPath;
            this.files = files?.ToImmutableList() ?? ImmutableList<AccountingEntryFile>.Empty;
            this.infos = null;

            {
                // Comparing distinct counts with the list count detects any repeat: exchange ids
                // 1, 2, 2 give 2 distinct values for 3 files and throw.
                var exchangeIdCount = this.files.Select(x => x.ExchangeId).Distinct().Count();
                fileIdCount = this.files.Select(x => x.UniqueFileId).Distinct().Count();

                if (exchangeIdCount != this.files.Count)
                {
                    throw new ArgumentException("Some files share the same exchange id.", nameof(files));
                }
                if (fileIdCount != this.files.Count)
                {
                    throw new ArgumentException("Some files share the same unique file id.", nameof(files));
                }
            }

            this.CheckUniqueYears(this.files);
        }

        /// <summary>
        /// Used when reading from JSON. The chained call gets no files, so its checks pass on an
        /// empty list, and only the summaries are kept. Files throws on such an instance, and
        /// LoadAsync returns a copy built from the actual files.
        /// </summary>
        [JsonConstructor]
        public AccountingEntryDir(
            string path,
            string relativeDataPath,
            Guid documentId,
            IEnumerable<AccountingEntryFileInfo> fileInfos,
            string version
        )
            : this(path, relativeDataPath, documentId, (IEnumerable<AccountingEntryFile>)null, version)
        {
            // Must be assigned here because the chained constructor set infos to null; a non-null
            // value is what IsLoaded reports.
            this.infos = fileInfos.ToImmutableList();
        }

        public string                           Version                     { get; }
        public string                           Path                        { get; }
        public string                           RelativeDataPath            { get; }
        public Guid                             DocumentId                  { get; }

        [JsonIgnore]
        public bool                             IsLoaded                    => this.infos != null;
        

        /// <summary>
        /// Readable only while infos is null, that is on instances built from AccountingEntryFile
        /// objects; otherwise it throws InvalidOperationException.
        /// </summary>
        [JsonIgnore]
        public IReadOnlyList<AccountingEntryFile>       
                                                Files                       => this.IsLoaded
                                                                               ? throw new InvalidOperationException("Files are not available; load them first.")
                                                                               : this.files;
        /// <summary>
        /// Works in both states: it returns the stored summaries when present and derives them from
        /// the files otherwise. It is not JsonIgnore'd, so it is what gets serialized and later
        /// feeds the fileInfos parameter of the JSON constructor.
        /// </summary>
        public IEnumerable<AccountingEntryFileInfo> 
                                                FileInfos                   => this.IsLoaded
                                                                               ? this.infos
                                                                               : this.files.Select(x => x.AsInfo());


        /// <summary>
        /// Throws ArgumentException when no file has exactly this range; it reads Files, so it
        /// needs an instance built from files.
        /// </summary>
        public AccountingExchangeFile GetAccountingExchangeFile(AccountingDateRange range, AccountingExchangeSettings exchangeSettings)
        {
            var file = this.FindFile(range) ?? throw new ArgumentException("There is no file for the given date range.", nameof(range));
            return file.GetAccountingExchangeFile(this.Path, exchangeSettings);
        }

        /// <summary>
        /// Uses FileInfos, so it works in either state. Ids 1 and 3 yield 4, an empty directory
        /// yields 1, and gaps below the maximum are not reused.
        /// </summary>
        public int GetNextExchangeId()
        {
            var values = this.FileInfos.Select(x => x.ExchangeId).ToList();
            if (values.Count == 0)
            {
                return 1; //  Start with ExchangeId starting at 1.
            }
            else
            {
                return values.Max() + 1;
            }
        }

        /// <summary>
        /// Reads each summarized file in turn from the path derived from its range and returns a
        /// new directory with the same path, relative data path and document id. It iterates infos,
        /// so it needs an instance from the JSON constructor.
        /// </summary>
        public async Task<AccountingEntryDir> LoadAsync(JsonConverter converter)
        {
            var files = new List<AccountingEntryFile>();
            foreach (var info in this.infos)
            {
                files.Add(await AccountingEntryDir.LoadFileAsync(this.GetDataFilePath(info.Range), converter));
            }
            return new AccountingEntryDir(this.Path, this.RelativeDataPath, this.DocumentId, files);
        }

        /// <summary>
        /// Reads and deserializes synchronously with the given converter, then wraps the result in
        /// a completed task, so I/O and JSON errors surface as exceptions from this call rather
        /// than from the task.
        /// </summary>
        public static Task<AccountingEntryFile> LoadFileAsync(string path, JsonConverter converter)
        {
            var json    = File.ReadAllText(path, Encoding.UTF8);
            var result  = JsonConvert.DeserializeObject<AccountingEntryFile>(json, converter);

            return Task.FromResult(result);
        }

        /// <summary>
        /// Matches by range equality, not by year, and returns null when no file has that exact
        /// range.
        /// </summary>
        public AccountingEntryFile FindFile(AccountingDateRange range)
        {
            return this.Files.FirstOrDefault(x => x.Range == range);
        }

        /// <summary>
        /// Returns this unchanged when a file already has the range. Otherwise it adds a file named
        /// after the range's first year, with an empty store whose map numbers entries from 1, and
        /// the next free exchange id. The new directory re-runs the uniqueness checks, so a
        /// different range starting in a year already present throws InvalidOperationException.
        /// </summary>
        public AccountingEntryDir EnsureRange(AccountingDateRange range)
        {
            if (this.Files.Any(x => x.Range == range))
            {
                return this;
            }
            else
            {
                var name    = this.GetDataFileName(range);
                
                var storeInit = new AccountingEntryStore(new AccountingEntryMap(new AccountingExchangeInfo (1)));

                var file = new AccountingEntryFile(name, storeInit, range, this.GetNextExchangeId());
                var files = this.files.Add(file);
                return new AccountingEntryDir(this.Path, this.RelativeDataPath, this.DocumentId, files, this.Version);
            }
        }

        /// <summary>
        /// Example: for Path C:\books\main.x, RelativeDataPath data and a range starting in 2016,
        /// the result is C:\books\data\main 2016.crbdata.
        /// </summary>
        public string GetDataFilePath(AccountingDateRange range)
        {
            var folder = System.IO.Path.GetDirectoryName(this.Path);
            var name   = this.GetDataFileName(range);

            return System.IO.Path.Combine(folder, this.RelativeDataPath, name);
        }


        /// <summary>
        /// Only the year of each range's first date counts, so a range covering one calendar year
        /// and another starting mid-way through the same year collide.
        /// </summary>
        public void CheckUniqueYears(IEnumerable<AccountingEntryFile> files)
        {
            var years = new HashSet<int>();
            foreach (var file in files)
            {
                var year = file.Range.FirstDate.Year;
                if (years.Add(year) == false)
                {
                    throw new InvalidOperationException($"Year {year} appears multiple times.");
                }
            }
        }
        
        private string GetDataFileName(AccountingDateRange range)
        {
            var fileTitle = System.IO.Path.GetFileNameWithoutExtension(this.Path);
            var year = range.FirstDate.Year;
            
            // Invariant culture keeps the year digits independent of the current culture, so the
            // name matches the one CheckName in AccountingEntryFile expects.
            return $"{fileTitle} {year.ToString(System.Globalization.CultureInfo.InvariantCulture)}.crbdata";
         }
        
        /// <summary>
        /// Holds the files when the instance was built from them; it is empty on JSON-built
        /// instances.
        /// </summary>
        private readonly ImmutableList<AccountingEntryFile> files;
        /// <summary>
        /// Non-null only on JSON-built instances; it decides which of files or infos the properties
        /// read.
        /// </summary>
        private readonly ImmutableList<AccountingEntryFileInfo> infos;

    }
}
