using System.Linq;
using Quanotra.SelleVex.BarCodes.PostBarCodeService;

namespace Quanotra.SelleVex.BarCodes
{
	/// <summary>
	/// A prestation that the service offers: an additional service or a delivery instruction, by its
	/// code (PRZL) and description.
	/// </summary>
	public class PrestationResponse
	{
		public string Name
		{
			get;
			set;
		}

		public string Description
		{
			get;
			set;
		}

		internal static PrestationResponse[] createArray(ReadAdditionalServicesResponseAdditionalService[] input)
		{
			return input.Select(item => new PrestationResponse() { Name = item.PRZL, Description = item.Description }).ToArray();
		}

		internal static PrestationResponse[] createArray(ReadDeliveryInstructionsResponseDeliveryInstructions[] input)
		{
			return input.Select(item => new PrestationResponse() { Name = item.PRZL, Description = item.Description }).ToArray();
		}
	}
}
