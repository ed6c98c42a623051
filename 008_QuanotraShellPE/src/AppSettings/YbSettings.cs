/*
 * Holds Yb settings as properties: a YbSettingsMode, Biller and Payer strings with their IDs and
 * Pwd values, Imprimante, Chemin and a YbSettingsVentilation value.
 */
namespace Quanotra.ShellPE.AppSettings
{
    internal class YbSettings
    {
        public YbSettingsMode Mode
        {
            get; set;
        }
        public string Biller
        {
            get; set;
        }
        public string BillerID
        {
            get; set;
        }
        /// <summary>
        /// BillerPwd and PayerPwd are plain string properties, held in the same way as the other
        /// values.
        /// </summary>
        public string BillerPwd
        {
            get; set;
        }
        public string Payer
        {
            get; set;
        }
        public string PayerID
        {
            get; set;
        }
        public string PayerPwd
        {
            get; set;
        }
        public string Imprimante
        {
            get; set;
        }
        /// <summary>
        /// Chemin has an explicit backing field but behaves as a plain get/set property.
        /// </summary>
        private string chemin;
        public string Chemin
        {
            get { return this.chemin; }
            set { this.chemin = value; }
        }
        public YbSettingsVentilation Ventilation
        {
            get; set;
        }
    }
}
