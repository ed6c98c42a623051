using System;

namespace Quanotra.SelleVex.Tracking {

	/// <summary>
	/// A Shipment holds what the tracking service knows of a package: its identifiers, product and
	/// status, its addresses and attributes, and the events of its journey.
	/// </summary>
	public class Shipment {
		public string ShipmentId { get; set; }
		public string ShipmentProduct { get; set; }
		public string Domain { get; set; }
		public Status Status { get; set; }
		public string ItemId { get; set; }
		public string IdentCode { get; set; }
		public Address Customer { get; set; }
		public Address PLOD { get; set; }
		public Address Recipient { get; set; }
		public Attributes Attributes { get; set; }
		public ShipmentEvent[] Events { get; set; }

		/// <summary>
		/// The id of the shipment's transport document, for TrackingService.GetTransportDocument; null when it has none.
		/// </summary>
		public TransportDocumentId TransportDocumentId { get; set; }

		/// <summary>
		/// When the service answered the search.
		/// </summary>
		public DateTime RequestTime { get; set; }
	}

}
