/*
 * Lists the exchange file kinds; the serializer only handles Banking.
 */
namespace Quanotra.Bacchus
{
    public enum AccountingExchangeFileType
    {
        Banking = 0,
    }
}
