/*
 * Holds one updated directory entry as independent string properties, none of them checked or
 * formatted, and builds a debug string by reflection. ToString walks every public property of the
 * type, skips any that is null or empty, and joins the rest as "Name: value" pairs.
 */
using System.Text;
using System.Reflection;

namespace Quanotra.TwixClip
{

	/// <summary>
	/// La structure de l'entrée mise à jour de l'entrée Twixtel.
	/// </summary>
	public sealed class TwixTelFollow
	{
		#region Properties

		public string NewEntry
		{
			get;
			set;
		}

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

		#endregion
		/// <summary>
		/// Représentation textuelle pour le debogage.
		/// </summary>
		/// <returns>La représentation textuelle.</returns>
		public override string ToString()
		{
			var builder = new StringBuilder();

			// GetProperties does not guarantee declaration order, so the pairs come in whatever
			// order reflection returns; properties added later are included without changes here.
			foreach (var property in typeof(TwixTelFollow).GetProperties())
			{
				// The as cast gives null for any non-string property, which is then skipped like
				// an empty one.
				var value = property.GetValue(this, null) as string;

				if (!string.IsNullOrEmpty(value))
				{
					// A separator goes only between pairs: with just Name "Test" and City "Town"
					// set, the result is those two pairs joined by ", ", and an all-empty object
					// gives an empty string.
					if (builder.Length > 0)
					{
						builder.Append(", ");
					}

					builder.Append(property.Name);
					builder.Append(": ");
					builder.Append(value);
				}

			} // foreach (var property in typeof(TwixTelFollow).GetProperties())

			return builder.ToString();
		}
	}
}
