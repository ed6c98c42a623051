/*
 * Atomic counter of numeric entry ids that AccountingEntryMap draws from.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace Quanotra.Bacchus
{
    /// <summary>
    /// The <see cref="AccountingExchangeInfo"/> contains the next free entry id.
    /// </summary>
    public sealed class AccountingExchangeInfo
    {
        public AccountingExchangeInfo(uint nextEntryId)
        {
            // Stored as an int for Interlocked.Increment; the casts map every uint value to an int
            // and back unchanged.
            this.nextEntryId = (int)nextEntryId;
        }


        public uint NextEntryId
        {
            get
            {
                return (uint)this.nextEntryId;
            }
        }

        /// <summary>
        /// Returns the value before the increment: starting at 1, calls return 1, 2, 3, and
        /// NextEntryId then reads 4.
        /// </summary>
        public uint GetNewEntryId()
        {
            return (uint)(Interlocked.Increment(ref this.nextEntryId) - 1);
        }

        private int nextEntryId;
    }
}
