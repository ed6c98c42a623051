namespace Quanotra.TwixClip
{
	/// <summary>
	/// Les questions faites à Twixtel à la recherche des informations pour la nouvelle entrée.
	/// </summary>
	public sealed class TwixTelSearch
	{
		#region Properties

		/// <summary>
		/// Question fields for a directory lookup; nothing here validates or combines them.
		/// </summary>
		public bool SearchOnlyInName
		{
			get;
			set;
		}

		public string Name
		{
			get;
			set;
		}

		public string FirstName
		{
			get;
			set;
		}

		public string StreetNumber
		{
			get;
			set;
		}

		public string ZipCity
		{
			get;
			set;
		}

		public string Profession
		{
			get;
			set;
		}

		public string MaidenName
		{
			get;
			set;
		}

		public string Internet
		{
			get;
			set;
		}

		public string Phone
		{
			get;
			set;
		}
		#endregion
	}
}
