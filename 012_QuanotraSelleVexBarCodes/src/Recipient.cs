using System.Collections.Generic;

namespace Quanotra.SelleVex.BarCodes
{
	/// <summary>
	/// The addressee of a package item.
	/// </summary>
	public class Recipient
	{
		public string Title
		{
			get;
			set;
		}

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

		public string Phone
		{
			get;
			set;
		}

		public string Mobile
		{
			get;
			set;
		}

		public string EMail
		{
			get;
			set;
		}

		/// <summary>
		/// The data that additional services ask for, such as the cash on delivery amount.
		/// </summary>
		public IEnumerable<AdditionalData> AdditionalData
		{
			get;
			set;
		} = new AdditionalData[0];
	}
}
