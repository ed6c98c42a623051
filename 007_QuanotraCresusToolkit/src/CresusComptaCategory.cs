namespace Quanotra.CresusToolkit
{
	public enum CresusComptaCategory : int
	{
		/// <summary>
		/// Value 0 is Unknown; order fixes the numeric codes.
		/// </summary>
		Unknown,
		Actif,				//	catégorie actif
		Passif,				//	catégorie passif
		Charge,				//	catégorie charges
		Produit,			//	catégorie produits
		Exploitation,		//	catégorie exploitation
	}
}
