/*
 * Holds company identity and contact data. GlobalSettingsV12.IsDefined requires Nom, Adresse, NPA,
 * Localité and Canton to be non-empty, while CP, Tél, Fax, Email and Web play no part in that
 * check.
 */
namespace Quanotra.ShellPE.AppSettings
{
    internal class EntrepriseSettingsV12
    {
        public string Nom
        {
            get; set;
        }
        public string Adresse
        {
            get; set;
        }
        public string CP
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
        /// <summary>
        /// Tél has an explicit backing field but behaves like the auto-properties around it.
        /// </summary>
        private string tél;
        public string Tél
        {
            get { return this.tél; }
            set { this.tél = value; }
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
    }
}
