using Quanotra.SelleVex.Tracking.Tracking;

namespace Quanotra.SelleVex.Tracking {

	/// <summary>
	/// An Address is a name and postal address of a shipment: its customer's, its PLOD's or its recipient's.
	/// </summary>
	public class Address {
		public string Name1 { get; set; }
		public string Name2 { get; set; }
		public string Street { get; set; }
		public string ZIP { get; set; }
		public string City { get; set; }
		public string Country { get; set; }

		internal static Address FromCustomer(CustomerType customer) => From(customer);

		internal static Address FromPlod(PLODType plod) => From(plod);

		internal static Address FromRecipient(RecipientType recipient) => From(recipient);

		private static Address From(AddressType address) {
			if (address == null)
				return null;

			return new Address() {
				Name1 = address.Name1,
				Name2 = address.Name2,
				Street = address.Street,
				ZIP = address.ZIP,
				City = address.City,
				Country = address.Country
			};
		}

	}

}
