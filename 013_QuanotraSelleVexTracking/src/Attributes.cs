using Quanotra.SelleVex.Tracking.Tracking;

namespace Quanotra.SelleVex.Tracking {
	/// <summary>
	/// Attributes describes the physical attributes of a package, as provided by the Tracking service:
	/// their weight (one unit or an interval), height, content, UnitQuantity...
	/// </summary>
	public class Attributes {

		/// <summary>
		/// The Weight is described using a UnitAttribute that indicates either a single weight or an interval;
		/// </summary>
		public UnitAttribute Weight { get; set; }

		/// <summary>
		/// The package Length can appear as an interval, too
		/// </summary>
		public UnitAttribute Length { get; set; }

		/// <summary>
		/// The package Width can appear as an interval, too
		/// </summary>
		public UnitAttribute Width { get; set; }


		/// <summary>
		/// The package Height can appear as an interval, too
		/// </summary>
		public UnitAttribute Height { get; set; }

		/// <summary>
		/// A package Volume is a measure of space for three-dimensional figures.
		/// It is indicated as a single value or an interval.
		/// </summary>
		public UnitAttribute Volume { get; set; }

		/// <summary>
		/// The amount of a shipment’s pallet space that is required to carry the shipment, measured in linear meters.
		/// It is indicated as a single value or an interval.
		/// </summary>
		public UnitAttribute LoadMeters { get; set; }

		/// <summary>
		/// The number of units included in the package or shipment.
		/// </summary>
		public int UnitQuantity { get; set; }

		/// <summary>
		/// The package content.
		/// </summary>
		public string Content { get; set; }

		/// <summary>
		/// An array of additional service codes ; the full list can be found in the documentation.
		/// </summary>
		public string[] AdditionalService { get; set; }



		/// <summary>
		/// Returns null when the service sends no attributes element, so Shipment.Attributes may be
		/// null.
		/// </summary>
		internal static Attributes FromAttributes(AttributsType attributs) {
			if (attributs == null)
				return null;

			// Each dimension is converted by its own factory, letting each keep its unit; none of
			// them is checked for null here, so their handling of a missing element decides
			// whether the property ends up null.
			return new Attributes() {
				AdditionalService = attributs.ATT_AdditionalService,
				Content = attributs.ATT_Content,
				Height = UnitAttribute.FromHeight(attributs.ATT_Height),
				Length = UnitAttribute.FromLength(attributs.ATT_Length),
				LoadMeters = UnitAttribute.FromLoadMeters(attributs.ATT_LoadMeters),
				UnitQuantity = attributs.ATT_UnitQuantity,
				Volume = UnitAttribute.FromVolume(attributs.ATT_Volume),
				Weight = UnitAttribute.FromWeight(attributs.ATT_Weight),
				Width = UnitAttribute.FromWidth(attributs.ATT_Width),
			};
		}

	}

}
