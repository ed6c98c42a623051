/*
 * Holds TVA settings: a Numéro string plus Mode, PrixVente, PrixAchat and AfficheTaux typed by
 * TvaMode, TvaPrix and TvaDisplayRate.
 */
namespace Quanotra.ShellPE.AppSettings
{
    internal class TvaSettingsV11
    {
        public string Numéro
        {
            get; set;
        }
        public TvaMode Mode
        {
            get; set;
        }
        public TvaPrix PrixVente
        {
            get; set;
        }
        public TvaPrix PrixAchat
        {
            get; set;
        }
        public TvaDisplayRate AfficheTaux
        {
            get; set;
        }
    }
}
