using Quanotra.SelleVex.Tracking.Tracking;

namespace Quanotra.SelleVex.Tracking {
	/// <summary>
	/// A PackageImage instance represents a photo, taken at a given stage of the package journey.
	/// </summary>
	public class PackageImage {
		/// <summary>
		/// The package's PackageImageId, which can be sent to the tracking serive via TrackingService.GetShipmentImage.
		/// </summary>
		public PackageImageId Id { get; set; }
		/// <summary>
		/// The image rotation, if necessary.
		/// </summary>
		public double Angle { get; set; }

		internal static PackageImage FromEvent(EventType ev) {
			// An event without an image identifier produces no image, so Angle is never parsed for
			// it.
			if (ev == null || ev.Pic_ImageId == null)
				return null;

			// The angle is parsed with the invariant culture so a value like "90.5" reads the same
			// on every locale; a missing angle counts as 0.0, but a non-numeric one throws
			// FormatException.
			return new PackageImage() {
				Angle = double.Parse(ev.Pic_Angle ?? "0.0", System.Globalization.CultureInfo.InvariantCulture),
				Id = PackageImageId.FromId(ev.Pic_ImageId)
			};
		}
	}

}
