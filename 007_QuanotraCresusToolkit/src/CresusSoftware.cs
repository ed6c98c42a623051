namespace Quanotra.CresusToolkit
{
	/// <summary>
	/// Enumeration des différents modules logiciels
	/// </summary>
	public enum CresusSoftware
	{
		/// <summary>
		/// Numbers follow declaration order, so reordering changes stored values.
		/// </summary>
		Compta,
		AchatsVentes,
		Salaires,
		SalairesCompatible7,
		Facturation,
		GestionPE,

		// Short names used by the shell for the same modules.
		Av = AchatsVentes,
		Fact = Facturation,
		Pay = SalairesCompatible7
	}
}
