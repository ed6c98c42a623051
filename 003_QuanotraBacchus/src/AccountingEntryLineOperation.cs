/*
 * Whether an entry line debits or credits its account.
 */
namespace Quanotra.Bacchus
{
    public enum AccountingEntryLineOperation
    {
        Debit,
        Credit
    }
}
