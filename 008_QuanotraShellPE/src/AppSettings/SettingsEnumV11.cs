namespace Quanotra.ShellPE.AppSettings
{
    #region HeaderDisplayMode

    /// <summary>
    /// The explicit numeric values are what get stored, so existing values must not be renumbered.
    /// </summary>
    public enum HeaderDisplayMode
    {
        Hidden = 0,
        Visible = 1
    }
    #endregion

    #region TvaDisplayRate

    public enum TvaDisplayRate
    {
        Hide = 0,
        Show = 1,

        // Names the settings dialog writes for the same two values.
        No = Hide,
        Yes = Show
    }
    #endregion

    #region VariousEnumsV11

    public enum FinanceSettingsArticleSoumisCodeAnalytique
    {
        NonSoumis = 0,
        Soumis = 1
    }

    /// <summary>
    /// The four members cover every pairing of two date choices, each either Jdt or Dv, as the V
    /// and A parts of the names show.
    /// </summary>
    public enum FinanceSettingsEscompteDateValeur
    {
        VJdtAjdt = 0,
        VJdtAdv = 1,
        VdvAjdt = 2,
        VdvAdv = 3,

        // The two bits that the settings dialog sets and clears one by one: bit 0 gives the
        // purchase (A) choice Dv, bit 1 the sales (V) choice Dv.
        Achat = VJdtAdv,
        Vente = VdvAjdt,
    }

    public enum FinanceSettingsVentileEscompte
    {
        Ventilé = 0,
        Regroupé = 1
    }

    public enum YbSettingsMode
    {
        JamaisFactures = 0,
        Adhérent = 1,

        // Names the settings dialog writes for the same two values.
        No = JamaisFactures,
        Yes = Adhérent
    }

    public enum YbSettingsVentilation
    {
        Vide = 0,
        Propose = 1
    }

    /// <summary>
    /// Values pair each tax status with Convenu or Reçu: even numbers are Convenu, odd numbers are
    /// Reçu, so 4 is AuForfaitConvenu.
    /// </summary>
    public enum TvaMode
    {
        NonSoumisConvenu = 0,
        NonSoumisReçu = 1,
        SoumisConvenu = 2,
        SoumisReçu = 3,
        AuForfaitConvenu = 4,
        AuForfaitReçu = 5,

        // The parts the settings dialog combines: the tax status under Mask (Aucun, Reel,
        // Forfait) and the Encashment bit (Reçu).
        Mask = 6,
        Encashment = 1,
        Aucun = NonSoumisConvenu,
        NonSoumis = NonSoumisConvenu,
        Reel = SoumisConvenu,
        Forfait = AuForfaitConvenu,

        // The two modes without a VAT number, under the names the main window uses.
        Normal = NonSoumisConvenu,
        Decompte = NonSoumisReçu
    }

    public enum TvaPrix
    {
        Ht = 0,
        Ttc = 1
    }

    public enum TwixTelSettingsAuto
    {
        Non = 0,
        Oui = 1
    }

    public enum TwixTelSettingsMessage
    {
        Non = 0,
        Oui = 1
    }

    public enum TwixTelSettingsOnOff
    {
        Off = 0,
        On = 1
    }
    #endregion
}
