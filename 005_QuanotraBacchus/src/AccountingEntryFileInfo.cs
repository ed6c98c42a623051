/*
 * Serializable summary of one entry file: its name, date range, exchange id and unique file id,
 * without entries. AccountingEntryDir keeps these after JSON reading and uses them to locate and
 * load the data files.
 */
using System.Runtime.CompilerServices;

namespace Quanotra.Bacchus
{
    public sealed class AccountingEntryFileInfo
    {
        public AccountingEntryFileInfo(string path, AccountingDateRange range, int exchangeId, long uniqueFileId)
        {

            this.Path = path;
            this.Range = range;
            this.ExchangeId = exchangeId;
            this.UniqueFileId = uniqueFileId;
        }

        /// <summary>
        /// AsInfo fills this from AccountingEntryFile.Name, so it holds a bare file name.
        /// </summary>
        public string                       Path                { get; }
        public AccountingDateRange          Range               { get; }
        public int                          ExchangeId          { get; }
        public long                         UniqueFileId        { get; }
    }
}
