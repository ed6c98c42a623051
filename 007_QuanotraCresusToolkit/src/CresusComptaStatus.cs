namespace Quanotra.CresusToolkit
{
	/// <summary>
	/// Value 0 is Unknown, the default of an uninitialized field.
	/// </summary>
	public enum CresusComptaStatus : int
	{
		Unknown,
		Account,			//	compte normal
		Group,				//	titre regroupant plusieurs comptes
		Title,				//	titre ne regroupant rien
	}
}
