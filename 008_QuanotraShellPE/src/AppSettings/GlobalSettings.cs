namespace Quanotra.ShellPE.AppSettings
{
    /// <summary>
    /// The <c>GlobalSettings</c> class is the root of the overall settings
    /// structure.
    /// </summary>
    internal class GlobalSettings
    {
        /// <summary>
        /// Every section is created here, so a new instance never holds a null section; the setters
        /// are private, so outside code cannot replace them afterwards.
        /// </summary>
        public GlobalSettings()
        {
            this.Entreprise = new EntrepriseSettings();
            this.TVA = new TvaSettings();
            this.TwixTel = new TwixTelSettings();
            this.Skype = new SkypeSettings();
            this.Finance = new FinanceSettings();
            this.Yb = new YbSettings();
            this.Compte = new CompteSettings();
            this.Doc = new DocSettings();
            // The five DTA profiles are separate instances, so editing one never changes another.
            this.DTA0 = new DtaSettings();
            this.DTA1 = new DtaSettings();
            this.DTA2 = new DtaSettings();
            this.DTA3 = new DtaSettings();
            this.DTA4 = new DtaSettings();
            this.BVR0 = new BvrSettings();
            this.BVR1 = new BvrSettings();
            this.BVR2 = new BvrSettings();
            this.BV = new BvSettings();
        }

        /// <summary>
        /// Serializes this settings instance to the specified document.
        /// </summary>
        /// <param name="doc">The document.</param>
        /// <param name="settings">The settings.</param>
        public static void Serialize(Quanotra.CresusToolkit.CresusGestionPEDocument doc, GlobalSettings settings)
        {
            // A null document or null settings writes nothing and raises no error, so a failed
            // save is silent to the caller.
            if ((doc != null) && (settings != null))
            {
                // The settings are stored against the document's path, which ties each business
                // document to its own settings.
                CresusToolkit.SettingsSerializer.Serialize(doc.GetDocumentPath(), settings);
            }
        }

        /// <summary>
        /// Deserializes the settings object for the specified document.
        /// </summary>
        /// <param name="doc">The document.</param>
        /// <returns>The deserialized settings object.</returns>
        public static GlobalSettings Deserialize(Quanotra.CresusToolkit.CresusGestionPEDocument doc)
        {
            // A null document passes a null path to the serializer, so what comes back for that
            // case is decided there and not here.
            return CresusToolkit.SettingsSerializer.Deserialize<GlobalSettings>(doc == null ? null : doc.GetDocumentPath());
        }

        /// <summary>
        /// Gets the entreprise settings.
        /// </summary>
        /// <value>The entreprise settings.</value>
        public EntrepriseSettings Entreprise { get; private set; }
        /// <summary>
        /// Gets the TVA settings.
        /// </summary>
        /// <value>The TVA settings.</value>
        public TvaSettings TVA { get; private set; }
        /// <summary>
        /// Gets the TwixTel settings.
        /// </summary>
        /// <value>The TwixTel settings.</value>
        public TwixTelSettings TwixTel { get; private set; }
        /// <summary>
        /// Gets the Skype settings.
        /// </summary>
        /// <value>The Skype settings.</value>
        public SkypeSettings Skype { get; private set; }
        /// <summary>
        /// Gets the finance settings.
        /// </summary>
        /// <value>The finance settings.</value>
        public FinanceSettings Finance { get; private set; }
        /// <summary>
        /// Gets the YB settings.
        /// </summary>
        /// <value>The YB settings.</value>
        public YbSettings Yb { get; private set; }
        /// <summary>
        /// Gets the compte settings.
        /// </summary>
        /// <value>The compte settings.</value>
        public CompteSettings Compte { get; private set; }
        /// <summary>
        /// Gets the doc settings.
        /// </summary>
        /// <value>The doc settings.</value>
        public DocSettings Doc { get; private set; }

        /// <summary>
        /// Gets the specified DTA settings.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>The DTA settings at the specified index.</returns>
        public DtaSettings GetDTA(int index)
        {
            // Only indexes 0 to 4 are mapped; any other value, negative included, returns null, so
            // callers must check the result before use.
            switch (index)
            {
                case 0:
                    return this.DTA0;
                case 1:
                    return this.DTA1;
                case 2:
                    return this.DTA2;
                case 3:
                    return this.DTA3;
                case 4:
                    return this.DTA4;
            }

            return null;
        }
        /// <summary>
        /// Gets the DTA0 settings.
        /// </summary>
        /// <value>The DTA0 settings.</value>
        public DtaSettings DTA0 { get; private set; }
        /// <summary>
        /// Gets the DTA1 settings.
        /// </summary>
        /// <value>The DTA1 settings.</value>
        public DtaSettings DTA1 { get; private set; }
        /// <summary>
        /// Gets the DTA2 settings.
        /// </summary>
        /// <value>The DTA2 settings.</value>
        public DtaSettings DTA2 { get; private set; }
        /// <summary>
        /// Gets the DTA3 settings.
        /// </summary>
        /// <value>The DTA3 settings.</value>
        public DtaSettings DTA3 { get; private set; }
        /// <summary>
        /// Gets the DTA4 settings.
        /// </summary>
        /// <value>The DTA4 settings.</value>
        public DtaSettings DTA4 { get; private set; }

        /// <summary>
        /// Gets the specified BVR settings.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>The BVR settings at the specified index.</returns>
        public BvrSettings GetBVR(int index)
        {
            // Only indexes 0 to 2 are mapped, fewer than for DTA; any other index returns null.
            switch (index)
            {
                case 0:
                    return this.BVR0;
                case 1:
                    return this.BVR1;
                case 2:
                    return this.BVR2;
            }

            return null;
        }
        /// <summary>
        /// Gets the BVR0 settings.
        /// </summary>
        /// <value>The BVR0 settings.</value>
        public BvrSettings BVR0 { get; private set; }
        /// <summary>
        /// Gets the BVR1 settings.
        /// </summary>
        /// <value>The BVR1 settings.</value>
        public BvrSettings BVR1 { get; private set; }
        /// <summary>
        /// Gets the BVR2 settings.
        /// </summary>
        /// <value>The BVR2 settings.</value>
        public BvrSettings BVR2 { get; private set; }
        /// <summary>
        /// Gets the BV settings.
        /// </summary>
        /// <value>The BV settings.</value>
        public BvSettings BV { get; private set; }
    }
}
