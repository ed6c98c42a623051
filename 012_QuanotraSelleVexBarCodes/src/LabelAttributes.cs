using Quanotra.SelleVex.BarCodes.PostBarCodeService;

namespace Quanotra.SelleVex.BarCodes
{
	/// <summary>
	/// The prestations of a package item: its basic service, additional services and delivery
	/// instructions, by their codes (PRZL).
	/// </summary>
	public class LabelAttributes
	{
		public LabelAttributes(params PrestationRequest[] prestations)
		{
			this.Prestations = prestations;
		}

		public PrestationRequest[] Prestations
		{
			get;
			set;
		}

		internal GenerateLabelEnvelopeDataProviderItemAttributes ToGenerateLabelEnvelopeDataProviderItemAttributes()
		{
			return new GenerateLabelEnvelopeDataProviderItemAttributes()
			{
				PRZL = PrestationRequest.PrestationsToString(this.Prestations),
			};
		}
	}
}
