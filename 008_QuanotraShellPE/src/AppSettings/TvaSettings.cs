namespace Quanotra.ShellPE.AppSettings
{
    /// <summary>
    /// The <c>TvaSettings</c> class holds the settings related to TVA.
    /// </summary>
    internal class TvaSettings
    {
        /// <summary>
        /// Gets or sets the entreprise/unité TVA number.
        /// </summary>
        /// <value>The TVA number.</value>
        public string Numéro { get; set; }
        /// <summary>
        /// Gets or sets the TVA mode.
        /// </summary>
        /// <value>The TVA mode.</value>
        public TvaMode Mode { get; set; }
        /// <summary>
        /// Gets or sets how the sales price should be computed.
        /// </summary>
        /// <value>The sales price computation mode.</value>
        public TvaPrix PrixVente { get; set; }
        /// <summary>
        /// Gets or sets how the purchase price should be computed.
        /// </summary>
        /// <value>The purchase price computation mode.</value>
        public TvaPrix PrixAchat { get; set; }
        /// <summary>
        /// Gets or sets how the TVA rate should be displayed.
        /// </summary>
        /// <value>The TVA rate display mode.</value>
        public TvaDisplayRate AfficheTaux { get; set; }
    }
}
