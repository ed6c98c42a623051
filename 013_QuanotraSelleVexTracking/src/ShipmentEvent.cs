using System;
using System.Linq;
using Quanotra.SelleVex.Tracking.Tracking;

namespace Quanotra.SelleVex.Tracking {

	/// <summary>
	/// A ShipmentEvent is a stage of a package's journey: when and where it happened, what happened,
	/// and the photo of the package and the signature taken there, if any.
	/// </summary>
	public class ShipmentEvent {
		public DateTime Time { get; set; }
		public string Code { get; set; }
		public string Text { get; set; }
		public string Place { get; set; }

		/// <summary>
		/// The package's photo, whose Id TrackingService.GetShipmentImage takes; null when none was taken.
		/// </summary>
		public PackageImage Image { get; set; }

		/// <summary>
		/// The signature's id, which TrackingService.GetShipmentSignature takes; null when none was given.
		/// </summary>
		public SignatureImageId Signature { get; set; }

		internal static ShipmentEvent[] FromEvents(EventType[] events) {
			if (events == null)
				return new ShipmentEvent[0];

			return events.Select(ev => new ShipmentEvent() {
				Time = ev.Date,
				Code = ev.Code,
				Text = ev.Text,
				Place = ev.Place,
				Image = PackageImage.FromEvent(ev),
				Signature = SignatureImageId.FromId(ev.Sig_ImageId)
			}).ToArray();
		}

	}

}
