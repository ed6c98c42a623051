/*
 * Holds company data as auto-properties: a name, two header texts, address and contact strings, a
 * CompteJaune string, two HeaderDisplayMode values and an integer LogoResolution. Nothing is set
 * by default, so the strings start null.
 */
namespace Quanotra.ShellPE.AppSettings
{
    internal class EntrepriseSettingsV11
    {
        public string Nom
        {
            get; set;
        }
        public string EntêteGauche
        {
            get; set;
        }
        public string EntêteDroite
        {
            get; set;
        }
        public string Adresse
        {
            get; set;
        }
        public string NPA
        {
            get; set;
        }
        public string Localité
        {
            get; set;
        }
        public string Canton
        {
            get; set;
        }
        public string Tél
        {
            get; set;
        }
        public string Fax
        {
            get; set;
        }
        public string Email
        {
            get; set;
        }
        public string Web
        {
            get; set;
        }
        public string CompteJaune
        {
            get; set;
        }
        /// <summary>
        /// EntêteVisible and EntrepriseVisible are independent values, and neither one depends on
        /// the other here.
        /// </summary>
        public HeaderDisplayMode EntêteVisible
        {
            get; set;
        }
        public HeaderDisplayMode EntrepriseVisible
        {
            get; set;
        }
        /// <summary>
        /// LogoResolution starts at 0, and no range is enforced here.
        /// </summary>
        public int LogoResolution
        {
            get; set;
        }
    }
}
