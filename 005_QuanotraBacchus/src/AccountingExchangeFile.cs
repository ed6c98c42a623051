/*
 * Immutable bundle of one file's exchange entries plus the ids, paths and generation date that
 * describe it, as built by AccountingEntryFile.GetAccountingExchangeFile.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using Quanotra.Bacchus;

namespace Quanotra.Bacchus
{
    public sealed class AccountingExchangeFile
    {
        public AccountingExchangeFile(AccountingExchangeFileType fileType,
                                      int exchangeId,
                                      uint fileId,
                                      string masterFilePath,
                                      string exchangeFilePath,
                                      DateTime date,
                                      IEnumerable<AccountingExchangeEntry> entries,
                                      AccountingExchangeInfo info)
        {
            this.FileType = fileType;
            this.ExchangeId = exchangeId;
            this.FileId = fileId;
            this.MasterFilePath = masterFilePath;
            this.ExchangeFilePath = exchangeFilePath;
            this.Date = date;
            // Copying here enumerates the lazy conversion, which may draw new numeric ids from
            // info.
            this.entries = entries.ToImmutableList();
            // Read after the copy, so it reflects every id handed out while the entries were
            // converted.
            this.NextEntryId = info.NextEntryId;
        }


        public AccountingExchangeFileType FileType { get; }
        public int ExchangeId { get; }
        public uint FileId { get; }
        public string MasterFilePath { get; }
        public string ExchangeFilePath { get; }
        public DateTime Date { get; }
        public IImmutableList<AccountingExchangeEntry> Entries => this.entries;
        public uint NextEntryId { get; }

        private readonly ImmutableList<AccountingExchangeEntry> entries;
    }
}
