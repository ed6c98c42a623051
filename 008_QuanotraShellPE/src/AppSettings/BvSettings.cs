/*
 * Holds BV values as plain auto-properties: a number, text lines, two coding strings and two
 * flags. Nothing is validated or defaulted, so the strings start null and the flags start false.
 */
namespace Quanotra.ShellPE.AppSettings
{
    internal class BvSettings
    {
        public string Numéro
        {
            get; set;
        }


        public string Ligne1
        {
            get; set;
        }
        public string Ligne2
        {
            get; set;
        }
        public string LigneEnFaveurDe
        {
            get; set;
        }
        public string LigneCompteBanque
        {
            get; set;
        }
        /// <summary>
        /// LignesEntreprise is one string, and nothing here splits it into lines.
        /// </summary>
        public string LignesEntreprise
        {
            get; set;
        }
        public string Codage1
        {
            get; set;
        }
        public string Codage2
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
    }
}
