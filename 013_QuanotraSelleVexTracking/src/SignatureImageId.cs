namespace Quanotra.SelleVex.Tracking {

	/// <summary>
	/// A SignatureImageID is a wrapper around a string which is used as a signature image
	/// identifier, is available from the tracking service and is used to ask for a signature
	/// image with TrackingService.GetShipmentSignature.
	/// </summary>
	public class SignatureImageId : DocumentId {

		/// <summary>
		/// The private constructor makes FromId the only way to build one outside this class.
		/// </summary>
		private SignatureImageId () { }

		internal static SignatureImageId FromId(string id) {
			// A missing identifier yields null rather than a wrapper holding null, so callers test
			// the reference itself.
			if (id == null)
				return null;

			return new SignatureImageId() {
				Value = id
			};
		}

	}

}
