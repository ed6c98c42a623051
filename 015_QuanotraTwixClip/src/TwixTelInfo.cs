/*
 * Carries one directory hit as thirty strings that callers set and read freely, plus a list of
 * follow entries. The only state the class sets up itself is that list, which is created with each
 * object and reached through More; code that fills a hit adds to the list in place.
 */
using System.Collections.Generic;

namespace Quanotra.TwixClip
{
	/// <summary>
	/// One hit of a TwixTel search. TwixTel.GetResults fills the writable properties, in their order here,
	/// from the engine's main fields 0, 1, 2...; More holds the hit's follow entries.
	/// </summary>
	public sealed class TwixTelInfo
	{
		#region Properties

		/// <summary>
		/// Counted from Name as 0 in the stated order, Zip is field 15 and Phone is field 22.
		/// Inserting a property shifts every later field.
		/// </summary>
		public string Name
		{
			get;
			set;
		}

		public string TextAfterName
		{
			get;
			set;
		}

		public string FirstName
		{
			get;
			set;
		}

		public string TextAfterFirstName
		{
			get;
			set;
		}

		public string MaidenName
		{
			get;
			set;
		}

		public string TextAfterMaidenName
		{
			get;
			set;
		}

		public string HusbandName
		{
			get;
			set;
		}

		public string Profession
		{
			get;
			set;
		}

		public string TextAfterProfession
		{
			get;
			set;
		}

		public string Street
		{
			get;
			set;
		}

		public string StreetNumber
		{
			get;
			set;
		}

		public string TextAfterStreet
		{
			get;
			set;
		}

		public string PostBox
		{
			get;
			set;
		}

		public string ExtensionCity
		{
			get;
			set;
		}

		public string TextAfterExtensionCity
		{
			get;
			set;
		}

		public string Zip
		{
			get;
			set;
		}

		public string City
		{
			get;
			set;
		}

		public string ValidFrom
		{
			get;
			set;
		}

		public string ValidTo
		{
			get;
			set;
		}

		public string TextBeforePhone
		{
			get;
			set;
		}

		public string Sign
		{
			get;
			set;
		}

		public string AreaCode
		{
			get;
			set;
		}

		public string Phone
		{
			get;
			set;
		}

		public string NewPhoneText
		{
			get;
			set;
		}

		public string NewPhoneAreaCode
		{
			get;
			set;
		}

		public string NewPhoneNumber
		{
			get;
			set;
		}

		public string TextAfterPhone
		{
			get;
			set;
		}

		public string EAddressRobinson
		{
			get;
			set;
		}

		public string TextBeforeEAddress
		{
			get;
			set;
		}

		public string EAddress
		{
			get;
			set;
		}

		/// <summary>
		/// There is no setter, so More is never null, and callers change the list's contents rather
		/// than swap in a new list.
		/// </summary>
		public List<TwixTelFollow> More
		{
			get
			{
				return this.more;
			}
		}

		#endregion

		#region Private Fields

		/// <summary>
		/// readonly fixes only the reference; the entries themselves can still be added or removed.
		/// </summary>
		private readonly List<TwixTelFollow> more = new List<TwixTelFollow> ();

		#endregion
	}
}
