/*
 * Holds BVR values as plain auto-properties: Numéro, Fixe and Chemin, text lines and three flags,
 * with no checks, so the strings start null and the flags start false.
 */
namespace Quanotra.ShellPE.AppSettings
{
	internal class BvrSettings
	{
		public string Numéro
		{
			get; set;
		}
		public string Fixe
		{
			get; set;
		}
		public string Chemin
		{
			get; set;
		}


		public string Ligne1
		{
			get; set;
		}
		public string Ligne2
		{
			get; set;
		}
		public string LigneEnFaveurDe
		{
			get; set;
		}
		public string LigneCompteBanque
		{
			get; set;
		}
		public string LignesEntreprise
		{
			get; set;
		}


		public bool IsBanque
		{
			get; set;
		}
		public bool IsAutreAdresse
		{
			get; set;
		}
		public bool IsForAV
		{
			get; set;
		}
	}
}
