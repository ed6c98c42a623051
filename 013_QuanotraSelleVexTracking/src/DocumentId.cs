namespace Quanotra.SelleVex.Tracking {

	/// <summary>
	/// A DocumentId wraps the identifier under which the tracking service hands out a document:
	/// a package image, a signature image or a transport document.
	/// </summary>
	public abstract class DocumentId {
		public string Value { get; internal set; }
	}

	/// <summary>
	/// A TransportDocumentId names a shipment's transport document, which
	/// TrackingService.GetTransportDocument returns.
	/// </summary>
	public class TransportDocumentId : DocumentId {

		private TransportDocumentId () { }

		internal static TransportDocumentId FromId(string id) {
			if (id == null)
				return null;

			return new TransportDocumentId() {
				Value = id
			};
		}

	}

}
