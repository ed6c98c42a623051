/*
 * Declares the library's own option enums for transaction, customer, file type, print zone,
 * languages and journal queries, kept separate from the generated service enums imported above.
 */
using Quanotra.SelleVex.WebStamp.SelleVexWebStamp;

namespace Quanotra.SelleVex.WebStamp
{
    public enum TransactionType
    {
        PostBank,
        ESR,
    }

    public enum CustomerType
    {
        Business,
        Private,
    }

    /// <summary>
    /// Member order differs from order_request_file_type (pdf, bmp, gif, png), so conversions must
    /// match by name, not integer value.
    /// </summary>
    public enum FileType
    {
        png,
        gif,
        bmp,
        pdf,
    }

    public enum PrintZone
    {
        FrankingZone,
        AddressZone,
    }

    public enum POBoxLanguage
    {
        FR,
        DE,
        IT,
    }

    public enum ServiceLanguage
    {
        DE,
        FR,
        IT,
    }

    public enum InfoJournalOutput
    {
        xml,
        url,
    }

    public enum InfoJournalSource
    {
        All,
        Webservice,
        GUI,
        Business,
    }
}
