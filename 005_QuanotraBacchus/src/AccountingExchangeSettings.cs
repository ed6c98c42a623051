/*
 * Holds, in get-only properties, a cutoff entry date and a generation time. The shorter
 * constructors default these to EntryDate.MaxValue and to DateTime.Now read at construction, in
 * local time.
 */
using System;

namespace Quanotra.Bacchus
{
    public sealed class AccountingExchangeSettings
    {
        public AccountingExchangeSettings()
            : this(EntryDate.MaxValue)
        {
        }


        public AccountingExchangeSettings(EntryDate includeBeforeDate)
            : this(includeBeforeDate, DateTime.Now)
        {
        }


        public AccountingExchangeSettings(EntryDate includeBeforeDate, DateTime generationDate)
        {
            this.IncludeBeforeDate = includeBeforeDate;
            this.GenerationDate = generationDate;
        }


        public EntryDate IncludeBeforeDate { get; }
        public DateTime GenerationDate { get; }
    }
}
