namespace Quanotra.SelleVex.BarCodes
{
	/// <summary>
	/// The sender printed on the labels; BarCodesService.SetCustomer copies it into each request.
	/// </summary>
	public class Customer
	{
		public string Name1
		{
			get;
			set;
		}

		public string Name2
		{
			get;
			set;
		}

		public string Street
		{
			get;
			set;
		}

		public string POBox
		{
			get;
			set;
		}

		public string ZIP
		{
			get;
			set;
		}

		public string City
		{
			get;
			set;
		}

		public string Country
		{
			get;
			set;
		}

		public string DomicilePostOffice
		{
			get;
			set;
		}

		/// <summary>
		/// The logo's image file, in the format named by LogoFormat (e.g. "PNG").
		/// </summary>
		public byte[] Logo
		{
			get;
			set;
		}

		public string LogoFormat
		{
			get;
			set;
		}
	}
}
