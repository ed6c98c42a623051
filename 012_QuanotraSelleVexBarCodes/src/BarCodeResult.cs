using System.Linq;
using Quanotra.SelleVex.BarCodes.PostBarCodeService;

namespace Quanotra.SelleVex.BarCodes
{
	/// <summary>
	/// The answer to BarCodesService.ValidateCombination: whether the prestations fit the label,
	/// else the service's errors.
	/// </summary>
	public class BarCodeResult
	{
		/// <summary>
		/// No prestations were given, or the service answered no item.
		/// </summary>
		public static readonly BarCodeResult Failure = new BarCodeResult();

		private BarCodeResult()
		{
			this.Errors = new ServiceError[0];
		}

		internal BarCodeResult(ValidateCombinationResponseEnvelopeDataProviderItem item)
		{
			this.ItemId = item.ItemID;
			this.Errors = (item.Errors ?? new ErrorsTypeError[0]).Select(error => new ServiceError(error)).ToArray();
			this.Success = this.Errors.Length == 0;
		}

		public bool Success
		{
			get;
			private set;
		}

		public string ItemId
		{
			get;
			private set;
		}

		/// <summary>
		/// Why the combination does not fit, one error per fault found.
		/// </summary>
		public ServiceError[] Errors
		{
			get;
			private set;
		}
	}
}
