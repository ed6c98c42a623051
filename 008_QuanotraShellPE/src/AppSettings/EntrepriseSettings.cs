namespace Quanotra.ShellPE.AppSettings
{
    /// <summary>
    /// The <c>EntrepriseSettings</c> class holds the settings related to the
    /// entreprise.
    /// </summary>
    internal class EntrepriseSettings
    {
        /// <summary>
        /// Gets or sets the entreprise name.
        /// </summary>
        /// <value>The name.</value>
        public string Nom { get; set; }
        /// <summary>
        /// Gets or sets the header top left corner information.
        /// </summary>
        /// <value>The header text.</value>
        public string EntêteGauche { get; set; }
        /// <summary>
        /// Gets or sets the header top right corner information.
        /// </summary>
        /// <value>The header text.</value>
        public string EntêteDroite { get; set; }
        /// <summary>
        /// Gets or sets the address.
        /// </summary>
        /// <value>The address.</value>
        public string Adresse { get; set; }
        /// <summary>
        /// Gets or sets the zip code.
        /// </summary>
        /// <value>The zip code.</value>
        public string NPA { get; set; }
        /// <summary>
        /// Gets or sets the city.
        /// </summary>
        /// <value>The city.</value>
        public string Localité { get; set; }
        /// <summary>
        /// Gets or sets the canton.
        /// </summary>
        /// <value>The canton.</value>
        public string Canton { get; set; }
        /// <summary>
        /// Gets or sets the phone information.
        /// </summary>
        /// <value>The phone information.</value>
        public string Tél { get; set; }
        /// <summary>
        /// Gets or sets the fax information.
        /// </summary>
        /// <value>The fax information.</value>
        public string Fax { get; set; }
        /// <summary>
        /// Gets or sets the email information.
        /// </summary>
        /// <value>The email information.</value>
        public string Email { get; set; }
        /// <summary>
        /// Gets or sets the web information.
        /// </summary>
        /// <value>The web information.</value>
        public string Web { get; set; }

        /// <summary>
        /// Gets or sets the compte jaune information.
        /// </summary>
        /// <value>The compte jaune information.</value>
        public string CompteJaune { get; set; }
        /// <summary>
        /// Gets or sets how header display is enabled.
        /// </summary>
        /// <value>The header display mode.</value>
        public HeaderDisplayMode EntêteVisible { get; set; }
        /// <summary>
        /// Gets or sets how entreprise display is enabled.
        /// </summary>
        /// <value>The header display mode.</value>
        public HeaderDisplayMode EntrepriseVisible { get; set; }
        /// <summary>
        /// Gets or sets the logo resolution.
        /// </summary>
        /// <value>The logo resolution.</value>
        public int LogoResolution { get; set; }
    }
}
