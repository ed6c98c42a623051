/*
 * Wraps the TwixTel native search engine and adds helpers that normalize, validate and format
 * phone numbers. The constructor finds the data path, configures and initializes the engine and
 * keeps its error code. Search loads criteria into the engine and records the hit count, which
 * GetResults uses to read each hit back into TwixTelInfo objects. NormalizePhoneNumber splits a
 * number into an area part and a subscriber part, and Search, IsValidPhoneNumber, ParsePhoneNumber
 * and FormatPhoneNumber all build on that split.
 */
using Quanotra.TwixClip.Native;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Quanotra.TwixClip
{
	public sealed class TwixTel
	{
		/// <summary>
		/// The path argument is only a fallback: the value after the first CD= line in TwixTel.ini,
		/// under the parent of the user's Personal folder, replaces it. Initialization failures are
		/// not thrown; the engine's return value is kept in ErrorCode.
		/// </summary>
		public TwixTel(string path)
		{
			var documents = System.IO.Path.GetDirectoryName(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal));

			var twixTelUserDir = System.IO.Path.Combine (documents, "TwixTel");
			var iniDir = System.IO.Path.Combine (twixTelUserDir, "Settings");
			var iniFile = System.IO.Path.Combine (iniDir, "TwixTel.ini");

			if (System.IO.File.Exists (iniFile))
			{
				var lines = System.IO.File.ReadAllLines (iniFile, Encoding.Default)
					.Where (line => line.StartsWith ("CD="))
					.Select (line => line.Substring (3));

				path = lines.FirstOrDefault () ?? path;
			}

			TwixTelNativeMethods.TwixSetShowMessages(false);
			TwixTelNativeMethods.TwixSetSearchLanguage(1000);

			this.errorCode = TwixTelNativeMethods.TwixInitializeEngine(path);
		}

		public int									ErrorCode
		{
			get
			{
				return this.errorCode;
			}
		}

		public int									ResultCount
		{
			get
			{
				return this.hits;
			}
		}

		public bool									TooManyResults
		{
			get
			{
				return this.tooManyResults;
			}
		}

		public int Search(TwixTelSearch search)
		{
			// Criteria from an earlier search are cleared first, and only non-empty fields are
			// passed, so an empty field leaves the engine unrestricted on it.
			TwixTelNativeMethods.TwixClearSearchEntries();
			TwixTelNativeMethods.TwixSetSearchOnlyInName(search.SearchOnlyInName);

			if (!String.IsNullOrEmpty(search.Name))
			{
				TwixTelNativeMethods.TwixSetSearchName(search.Name);
			}
			if (!String.IsNullOrEmpty(search.FirstName))
			{
				TwixTelNativeMethods.TwixSetSearchFirstName(search.FirstName);
			}
			if (!String.IsNullOrEmpty(search.MaidenName))
			{
				TwixTelNativeMethods.TwixSetSearchMaidenName(search.MaidenName);
			}
			if (!String.IsNullOrEmpty(search.Internet))
			{
				TwixTelNativeMethods.TwixSetSearchInternet(search.Internet);
			}
			if (!String.IsNullOrEmpty(search.Phone))
			{
				string areaCode, phoneNumber;

				// The criterion is sent as area, space, digits and a trailing * wildcard, e.g.
				// "021 1234567*". It is left out when normalization returns false, as it does for
				// most 00 numbers.
				if (TwixTel.NormalizePhoneNumber(search.Phone, out areaCode, out phoneNumber))
				{
					TwixTelNativeMethods.TwixSetSearchPhone(areaCode + " " + phoneNumber + "*");
				}
			}
			if (!String.IsNullOrEmpty(search.Profession))
			{
				TwixTelNativeMethods.TwixSetSearchProfession(search.Profession);
			}
			if (!String.IsNullOrEmpty(search.StreetNumber))
			{
				TwixTelNativeMethods.TwixSetSearchStreetNo(search.StreetNumber);
			}
			if (!String.IsNullOrEmpty(search.ZipCity))
			{
				TwixTelNativeMethods.TwixSetSearchZipCity(search.ZipCity);
			}

			int twixTelHitCount = TwixTelNativeMethods.TwixSearch();

			if (twixTelHitCount < 0)
			{
				// More than 999 hits is stored as one hit with TooManyResults set, so GetResults
				// still reads one entry; every other negative code gives zero hits.
				if (twixTelHitCount == (int) TwixTelNativeMethods.ErrorCode.MoreThan999Hits)
				{
					//	Trop de résultats :

					this.hits = 1;
					this.tooManyResults = true;
				}
				else
				{
					this.hits = 0;
					this.tooManyResults = false;
				}
			}
			else
			{
				this.hits = twixTelHitCount;
				this.tooManyResults = false;
			}

			return this.hits;
		}

		/// <summary>
		/// Runs lazily, reading the engine's result set at enumeration time, so a Search run in
		/// between changes what is returned. Hits are fetched by 1-based index. Writable properties
		/// receive main entries 0, 1, 2 and so on in the order reflection lists them, and
		/// follow-record properties receive entries from 128. One 1000-character buffer is reused
		/// for every field.
		/// </summary>
		public IEnumerable<TwixTelInfo> GetResults()
		{
			for (int i = 0; i < this.hits; i++)
			{
				const int length = 1000;
				var sb = new StringBuilder (length);

				TwixTelNativeMethods.TwixGetSearchResult (i + 1);

				var result = new TwixTelInfo ();

				int j = 0;

				foreach (var propertyInfo in typeof (TwixTelInfo).GetProperties ())
				{
					if (propertyInfo.CanWrite)
					{
						TwixTelNativeMethods.TwixGetMainEntry (j++, sb, length);
						propertyInfo.SetValue (result, sb.ToString(), null);
					}
				}
					
				int followCount = TwixTelNativeMethods.TwixGetFollowCount ();

				for (int k = 0; k < followCount; k++)
				{
					j = 0;

					var follow = new TwixTelFollow ();

					result.More.Add (follow);

					foreach (var propertyInfo in typeof (TwixTelFollow).GetProperties ())
					{
						if (propertyInfo.CanWrite)
						{
							const int start = 128;

							TwixTelNativeMethods.TwixGetFollowEntry (k, start + j++, sb, length);
							propertyInfo.SetValue (follow, sb.ToString(), null);
						}
					}
				}
					
				yield return result;
			}
		}


		/// <summary>
		/// Only digits are kept, and a + counts only before the first digit, where it becomes 00.
		/// For example, "+41 21 123 45 67" becomes 0041211234567; the 0041 is then replaced by 0,
		/// giving 021 / 1234567 and true. "0800 123 456" gives 0800 / 123456. 0033123456789 gives
		/// 0033 / 123456789 and false, as every 00 number except 00800 does.
		/// </summary>
		public static bool NormalizePhoneNumber(string number, out string area, out string phone)
		{
			var sb = new StringBuilder ();
			bool plus = false;
			
			foreach (var ch in number)
			{
				//	Add digits; remember '+' sign at beginning...
				
				if (ch >= '0' && ch <= '9')
				{
					sb.Append (ch);
				}
				
				if ((sb.Length == 0) && (ch == '+'))
				{
					plus = true;
				}
			}

			phone = sb.ToString ();
			area = "";
			
			if (plus)
			{
				phone = "00" + phone;
			}
			
			if (phone.StartsWith ("0041"))
			{
				phone = phone.Substring (4);
				
				if (!phone.StartsWith ("0"))
				{
					phone = "0" + phone;
				}

				//	Get the area, ther remaining is the phone
				
				area = phone.Substring (0, System.Math.Min (3, phone.Length));
				
				phone = phone.Substring (area.Length);
			}
			else if (phone.StartsWith ("00800"))
			{
				area = "00800";
				phone = phone.Substring (area.Length);
			}
			else if (phone.StartsWith ("00"))
			{
				if (phone.StartsWith("001"))
				{
					area = "001";
					phone = phone.Substring (3);
				}
				else
				{
					//	Foreign country with two digit country code
					
					area = phone.Substring (0, System.Math.Min (4, phone.Length));
					phone = phone.Substring (area.Length);
				}

				return false;
			}
			else if (phone.StartsWith("086"))
			{
				area = phone.Substring (0, 3);
				phone = phone.Substring (area.Length);
			}
			else if (phone.StartsWith("08") || phone.StartsWith("09"))
			{
				area = phone.Substring (0, System.Math.Min (4, phone.Length));
				phone = phone.Substring (area.Length);
			}
			else if (phone.StartsWith("01"))
			{
				area = "041";
				phone = phone.Substring (2);
			}
			else if (phone.StartsWith("1"))
			{
				// Digit strings starting with 1 keep all their digits in phone with an empty area
				// and return true.
				area = "";
				
				return true;
			}

			// Numbers matching no other prefix take their first three digits as area, so
			// 0211234567 gives 021 / 1234567. An input with no digits leaves both parts empty and
			// returns false.
			if (area.Length == 0)
			{
				//	Get the area, ther remaining is the phone
				
				area = phone.Substring (0, System.Math.Min (3, phone.Length));
				phone = phone.Substring (area.Length);
			}
				
			return area.Length > 0;
		}

		#region Private Code

		/// <summary>
		/// Set once, from the value TwixInitializeEngine returns.
		/// </summary>
		private readonly int						errorCode;

		/// <summary>
		/// Set by Search; hits also bounds the loop in GetResults.
		/// </summary>
		private int									hits;
		private bool								tooManyResults;

		#endregion

		#region Public Static Methods

		/// <summary>
		/// Any 00 area needs at least six further digits, 086 exactly ten, and an empty area three
		/// or four digits starting with 1. A four-digit area needs six. Any other area must have
		/// three digits and a seven-digit number not starting with 0 or 1, so 021 1234567 passes
		/// and 021 0234567 fails.
		/// </summary>
		public static bool IsValidPhoneNumber(string number, bool acceptEmptyNumbers)
		{
			if (string.IsNullOrWhiteSpace(number))
			{
				return acceptEmptyNumbers;
			}

			string area;
			string phone;

			NormalizePhoneNumber(number, out area, out phone);

			if (area.StartsWith("00"))
			{
				return phone.Length >= 6;
			}
			else if (area == "086")
			{
				return phone.Length == 10;
			}
			else if (area.Length == 0)
			{
				return (phone.Length == 3 || phone.Length == 4) && phone[0] == '1';
			}
			else if (area.Length == 4)
			{
				return phone.Length == 6;
			}
			else
			{
				return area.Length == 3 && phone.Length == 7 && phone[0] != '0' && phone[0] != '1';
			}
		}

		/// <summary>
		/// Rewrites the area in + form: 0033 becomes +33, 021 becomes +4121 and an empty area
		/// becomes +41, so 021 123 45 67 gives +41211234567.
		/// </summary>
		public static string ParsePhoneNumber(string number)
		{
			if (string.IsNullOrWhiteSpace(number))
			{
				return "";
			}

			string area;
			string phone;

			NormalizePhoneNumber(number, out area, out phone);

			if (area.StartsWith("00"))
			{
				area = "+" + area.Substring(2);
			}
			else if (area.StartsWith("0"))
			{
				area = "+41" + area.Substring(1);
			}
			else
			{
				area = "+41" + area;
			}

			return area + phone;
		}

		/// <summary>
		/// Numbers under five digits stay unsplit. Otherwise digits go in pairs, with an opening
		/// group of three absorbing an odd count. 08 and 09 areas other than 081 use groups of
		/// three, 086 opens with three digits, and 00 areas with an odd count open with one digit.
		/// For example, 0211234567 gives 021 123 45 67, 0861234567890 gives 086 123 456 78 90, and
		/// 0033123456789 gives 0033 1 23 45 67 89.
		/// </summary>
		public static string FormatPhoneNumber(string number)
		{
			if (string.IsNullOrEmpty(number))
			{
				return "";
			}

			string area, phone;

			NormalizePhoneNumber(number, out area, out phone);

			var buffer = new StringBuilder();

			if (area.Length > 0)
			{
				buffer.Append(area);
				buffer.Append(" ");
			}

			int length = phone.Length;

			if (length < 5)
			{
				buffer.Append(phone);
			}
			else
			{
				int position = 0;
				int clusterLength = 2;

				if (area == "086")
				{
					buffer.Append(phone.Substring(0, 3));
					buffer.Append(" ");
					position = 3;
				}
				else if (area.StartsWith("08") || area.StartsWith("09"))
				{
					if (area.StartsWith("081"))
					{
					}
					else
					{
						clusterLength = 3;
					}
				}
				else if (area.StartsWith("00"))
				{
					if (length % 2 == 1)
					{
						buffer.Append(phone.Substring(0, 1));
						position++;
					}
				}

				if ((length - position) % 2 == 1 && clusterLength == 2)
				{
					buffer.Append(phone.Substring(position, 3));
					position += 3;
				}

				while (position < length)
				{
					if (position > 0)
					{
						buffer.Append(" ");
					}
					
					buffer.Append(phone.Substring (position, System.Math.Min (length - position, clusterLength)));
					position += clusterLength;
				}
			}

			return buffer.ToString();
		}

		#endregion
	}
}
