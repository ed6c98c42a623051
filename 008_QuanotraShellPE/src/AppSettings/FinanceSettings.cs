/*
 * Holds finance options: the base currency, a decimal ArrondiGlobal, escompte and analytic-code
 * choices typed by the FinanceSettings types, currency lists and rates kept as raw strings, and an
 * accounting period.
 */
using System;

namespace Quanotra.ShellPE.AppSettings
{
    internal class FinanceSettings
    {
        public string MonnaieBase
        {
            get; set;
        }
        public decimal ArrondiGlobal
        {
            get; set;
        }
        public FinanceSettingsVentileEscompte VentileEscompteVente
        {
            get; set;
        }
        public FinanceSettingsVentileEscompte VentileEscompteAchat
        {
            get; set;
        }
        public FinanceSettingsEscompteDateValeur EscompteDateValeur
        {
            get; set;
        }
        public FinanceSettingsArticleSoumisCodeAnalytique ArticleSoumisCodeAnalytique
        {
            get; set;
        }


        /// <summary>
        /// Monnaies and TauxDeChangeMonnaies are single strings, and any list or rate format is
        /// left to the code that reads them.
        /// </summary>
        public string Monnaies
        {
            get; set;
        }
        public string TauxDeChangeMonnaies
        {
            get; set;
        }
        /// <summary>
        /// Both period bounds default to DateTime.MinValue, and nothing here checks that the start
        /// precedes the end.
        /// </summary>
        public DateTime DebutPeriodeComptable
        {
            get; set;
        }
        public DateTime FinPeriodeComptable
        {
            get; set;
        }
    }
}
