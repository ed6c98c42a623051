/*
 * Holds DTA settings as auto-properties: IBAN, Numéro, Clearing, Identité, Adresse and Chemin
 * strings, plus five flags that start false.
 */
namespace Quanotra.ShellPE.AppSettings
{
    internal class DtaSettings
    {
        public string IBAN
        {
            get; set;
        }
        public string Numéro
        {
            get; set;
        }
        public string Clearing
        {
            get; set;
        }
        public string Identité
        {
            get; set;
        }
        public string Adresse
        {
            get; set;
        }
        public string Chemin
        {
            get; set;
        }


        public bool IsBanque
        {
            get; set;
        }
        public bool IsAutreAdresse
        {
            get; set;
        }
        public bool IsForSalaires
        {
            get; set;
        }
        public bool IsForAV
        {
            get; set;
        }
        /// <summary>
        /// ForceIBAN is a separate flag, and nothing here ties it to whether IBAN is filled.
        /// </summary>
        public bool ForceIBAN
        {
            get; set;
        }
    }
}
