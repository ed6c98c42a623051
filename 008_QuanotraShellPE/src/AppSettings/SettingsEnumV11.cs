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
        Show = 1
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
    }

    public enum FinanceSettingsVentileEscompte
    {
        Ventilé = 0,
        Regroupé = 1
    }

    public enum YbSettingsMode
    {
        JamaisFactures = 0,
        Adhérent = 1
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
        AuForfaitReçu = 5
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
