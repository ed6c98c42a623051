using System;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Quanotra.CresusToolkit
{
	/// <summary>
	/// Specialization of CresusDocument for managing .cre/.cra/.crv files.
	/// </summary>
	public class CresusComptaDocument : CresusDocument
	{
		public CresusComptaDocument(string path)
			: base (path)
		{
		}

		/// <summary>
		/// Gets the title of the file, from the TITLE= metadata.
		/// </summary>
		public string Title
		{
			get
			{
				return this.ExtractString ("TITLE=");
			}
		}

		/// <summary>
		/// Gets the begin date of the file's exercice, from the DATEBEG= metadata.
		/// </summary>
		public System.DateTime BeginDate
		{
			get
			{
				return this.ExtractDate ("DATEBEG=");
			}
		}

		/// <summary>
		/// Gets the end date of the file's exercice, from the DATEEND= metadata.
		/// </summary>
		public System.DateTime EndDate
		{
			get
			{
				return this.ExtractDate ("DATEEND=");
			}
		}

		/// <summary>
		/// Parses a date coming from a Cresus Compta document.
		/// </summary>
		/// <returns>The date.</returns>
		/// <param name="text">Text.</param>
		public static System.DateTime ParseDate(string text)
		{
			// Convert date from "17.09.12" or "17.09.2012" to datetime object.
			int d, m, y;
			if (text.Length == 8 && text[2] == '.' && text[5] == '.')
			{
				d = int.Parse (text.Substring (0, 2), System.Globalization.CultureInfo.InvariantCulture);
				m = int.Parse (text.Substring (3, 2), System.Globalization.CultureInfo.InvariantCulture);
				y = int.Parse (text.Substring (6, 2), System.Globalization.CultureInfo.InvariantCulture);

				// Two-digit years pivot at 80: "17.09.12" gives 2012 and "17.09.85" gives 1985.
				if (y < 80)  // 1980..2079 ?
				{
					y += 2000;
				}
				else
				{
					y += 1900;
				}

				// The fields are only checked for position, not range, so "31.02.12" passes the
				// format test and then throws from the DateTime constructor.
				return new System.DateTime (y, m, d);
			}
			else if (text.Length == 10 && text[2] == '.' && text[5] == '.')
			{
				d = int.Parse (text.Substring (0, 2), System.Globalization.CultureInfo.InvariantCulture);
				m = int.Parse (text.Substring (3, 2), System.Globalization.CultureInfo.InvariantCulture);
				y = int.Parse (text.Substring (6, 4), System.Globalization.CultureInfo.InvariantCulture);

				return new System.DateTime (y, m, d);
			}
			else
			{
				throw new System.FormatException ("Invalid date format");
			}
		}

		/// <summary>
		/// Checks whether the metadata file is present.
		/// </summary>
		/// <returns><c>true</c> if the metadata file exists; otherwise, <c>false</c>.</returns>
		public bool CheckMetadata()
		{
			return System.IO.File.Exists (this.GetDocumentMetadataPath (".crp"));
		}

		/// <summary>
		/// Gets the accounts defined in the document.
		/// </summary>
		/// <returns>The accounts.</returns>
		public IEnumerable<CresusComptaCompte> GetAccounts()
		{
			// Titles and groups are excluded; use the overload with all set to true to get them.
			return this.GetAccountsTitlesAndGroups ().Where (x => x.Status == CresusComptaStatus.Account);
		}

		/// <summary>
		/// Gets the accounts, titles and groups defined in the document.
		/// </summary>
		/// <returns>The accounts, title and groups defined in the document.</returns>
		public IEnumerable<CresusComptaCompte> GetAccountsTitlesAndGroups()
		{
			var metadata    = this.GetMetadataLines ();
			var accountDefs = this.GetAccountDefinitionLines (metadata);
			var pairs       = this.GetAccountDefinitionPairs (accountDefs);
			var accounts    = this.GetAccountDefinitions (pairs);

			return accounts;
		}

		/// <summary>
		/// Gets the accounts defined in the document that match the specified filter.
		/// </summary>
		/// <param name="filter">Filter.</param>
		/// <param name="all">If set to <c>true</c> includes all accounts, all titles and all groups+</param>
		public IEnumerable<CresusComptaCompte> GetAccounts(Predicate<CresusComptaCompte> filter, bool all)
		{
			if (all)
			{
				// The filter runs lazily, and each enumeration re-checks the metadata file's
				// timestamp.
				return this.GetAccountsTitlesAndGroups ().Where(account => filter (account));
			}
			else
			{
				return this.GetAccounts ().Where(account => filter (account));
			}
		}

		public override CresusSoftware GetSoftware()
		{
			return CresusSoftware.Compta;
		}


		/// <summary>
		/// Create a new file using a mode file as a model.
		/// </summary>
		/// <param name="modelPath">Path of modele file.</param>
		/// <param name="createFromScratch">True to create all files from scratch (without using directory/xxx.crb</param>
		public override void CreateFilesBasedOnModel(string modelPath, bool createFromScratch)
		{
			string arguments = null;

			// The lazy prefix makes the group capture the first run of digits, so "compta2012b"
			// yields "2012".
			var r = new System.Text.RegularExpressions.Regex(@"^.*?([0-9]+).*$");
			var m = r.Match(this.GetDocumentFileNameWithoutExtension());

			if (CresusContext.CurrentPEDocument != null && CresusContext.CurrentPEDocument.TaxMode.HasValue)
			{
				// The tax mode is written with the invariant culture so the argument does not
				// depend on the user's number format.
				arguments = "/tva:" + CresusContext.CurrentPEDocument.TaxMode.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
			else
			{
				Debug.WriteLine("PE not properly initialized: TaxMode is in unknown state");
			}

			// The /new: argument is added only when rebuilding from scratch and the file name
			// contains digits.
			if (createFromScratch && m.Groups.Count == 2 && !string.IsNullOrEmpty(m.Groups[1].Value))
			{
				arguments = arguments + " /new:" + m.Groups[1].Value;
			}

			// Without a tax mode and without /new: there is no argument to add.
			var args = (arguments ?? "").Split(' ');

			this.CreateFilesBasedOnModel (CresusSoftware.Compta, modelPath, args);
		}

		protected override IEnumerable<string> GetFilesFullPathNoCheck()
		{
			yield return this.GetDocumentPath(); // doc.cre
			// Yields the path whether or not the file exists; the caller decides what to check.
			yield return this.GetDocumentMetadataPath(".crp"); // doc.crp
			yield return this.GetDocumentMetadataPath(".ecc");
		}

		private IEnumerable<string> GetMetadataLines()
		{
			var path = this.GetDocumentMetadataPath (".crp");

			// Check whether the .crp file changed since the last parsing:
			if (System.IO.File.Exists (path))
			{
				DateTime d = System.IO.File.GetLastWriteTimeUtc (path);

				// The file is re-read whenever its write time differs from the cached one, whether
				// newer or older. If the file disappears, the last cached lines are still
				// returned.
				if (this.metadataCache == null || this.metadataCacheDateTime != d)
				{
					// Do not use:
					//	lines = System.IO.File.ReadAllLines (GetDocumentMetadataPath(".crp"));
					// because the default encoding is UTF-8, whereas .CRP files are ANSI encoded.

					this.metadataCache = System.IO.File.ReadAllLines (path, Encoding.Default);
					// The timestamp is stored only after a successful read, so a failed read is
					// retried on the next call.
					this.metadataCacheDateTime = d;
				}
			}

			//	Return either the cached metadata or a (marked) empty collection if no file has been read in yet.

			return this.metadataCache ?? new string[0];
		}

		
		/// <summary>
		/// Gets the account definitions from lines of text from the .CRP file.
		/// </summary>
		/// <returns>The account definition lines.</returns>
		/// <param name="pairs">Account definition pairs.</param>
		private IEnumerable<CresusComptaCompte> GetAccountDefinitions(IEnumerable<Dictionary<string, string>> pairs)
		{
			foreach (var dict in pairs)
			{
				string numberString;
				string captionString;
				string categoryString;
				string statusString;

				if (dict.TryGetValue ("NUM", out numberString) &&
				    dict.TryGetValue ("NAME", out captionString) &&
				    dict.TryGetValue ("CAT", out categoryString) &&
				    dict.TryGetValue ("STATUS", out statusString))
				{
					int categoryNumber;
					int statusNumber;

					//	Convert numeric (strings) to integers; bail out if not possible.
					if ((int.TryParse (categoryString, out categoryNumber) == false) ||
						(int.TryParse (statusString, out statusNumber) == false))
					{
						// Entries whose CAT or STATUS is not an integer are silently dropped, as
						// are entries lacking NUM, NAME, CAT or STATUS.
						continue;
					}

					//	Convert 'status' (numeric values) to managed-code decoded values:

					int statusFlags = statusNumber & (0x08 | 0x10);
					// An entry with both the 0x08 and 0x10 status bits set is neither a title nor
					// a group, so it is skipped entirely rather than reported as Unknown.
					if (statusFlags == (0x08 | 0x10))
					{
						continue;
					}

					var status = CresusComptaStatus.Unknown;

					// Only bits 0x08 and 0x10 decide the status; the other bits of STATUS are
					// ignored, so 0x01 still maps to Account.
					switch (statusFlags)
					{
						case 0x00:
							status = CresusComptaStatus.Account;
							break;

						case 0x08:
							status = CresusComptaStatus.Title;
							break;

						case 0x10:
							status = CresusComptaStatus.Group;
							break;
					}

					//	Convert 'category' (numeric values) to managed-code decoded values:
					var category = CresusComptaCategory.Unknown;

					switch (categoryNumber)
					{
						case 0x02:
							category = CresusComptaCategory.Actif;
							break;

						case 0x04:
							category = CresusComptaCategory.Passif;
							break;

						case 0x08:
							category = CresusComptaCategory.Charge;
							break;

						case 0x10:
							category = CresusComptaCategory.Produit;
							break;

						case 0x20:
							category = CresusComptaCategory.Exploitation;
							break;
					}

					//	Get all remaining fields:
					string group;
					string openClose;
					string orderString;

					int openCloseIndex = 0;

					if (dict.TryGetValue ("GROUP", out group))
					{ }
					
					if (dict.TryGetValue ("BOUCLE", out openClose))
					{ }

					if (dict.TryGetValue ("ORDER", out orderString))
					{
						// TryParse sets the index to 0 when ORDER is not an integer, the same as
						// when ORDER is absent.
						int.TryParse (orderString, out openCloseIndex);
					}

					//	Create and yield an entity representing all this.

					if (category != CresusComptaCategory.Unknown)
					{
						// Only entries with a recognised category reach here; an unlisted CAT
						// value drops the entry even if its status is valid.
						var account = new CresusComptaCompte ();

						account.Number  = numberString;
						account.Caption = captionString;
						account.Category = category;
						account.Status = status;
						// Group and OpenClose stay null when their keys are missing.
						account.Group = group;
						account.OpenClose = openClose;
						account.OpenCloseIndex = openCloseIndex;

						yield return account;
					}
				}
			}
		}

		/// <summary>
		/// Gets the account definition pairs lines of text from the .CRP file.
		/// </summary>
		/// <returns>The account definition lines.</returns>
		/// <param name="lines">Lines.</param>
		private IEnumerable<Dictionary<string, string>> GetAccountDefinitionPairs(IEnumerable<string> lines)
		{
			Dictionary<string, string> pair = null;

			foreach (var line in lines)
			{
				// Empty lines outside an entry are tolerated; only a key/value line before any
				// ENTRY is an error.
				if (line.Length == 0)  // as empty line indicates a new pair of values
				{
					if (pair != null)
					{
						yield return pair;

						pair = null;
					}

					continue;
				}

				if (line == "ENTRY")
				{
					pair = new Dictionary<string, string> ();

					continue;
				}

				// Enumeration is lazy, so this exception surfaces while the caller iterates the
				// accounts, not when GetAccountsTitlesAndGroups is called.
				if (pair == null)
				{
					throw new System.FormatException ("Invalid metadata format: missing ENTRY keyword");
				}

				int equal = line.IndexOf ('=');
				if (equal<0)
				{
					throw new System.FormatException ("Invalid metadata format: not a key/value pair");
				}

				var key = line.Substring (0, equal);
				// The split is at the first '=', so a value may itself contain '='; a repeated key
				// keeps its last value.
				var val = line.Substring (equal + 1);

				pair[key] = val;
			}
		}

		/// <summary>
		/// Gets the account definition lines from all lines of text from the .CRP file.
		/// </summary>
		/// <returns>The account definition lines.</returns>
		/// <param name="lines">Lines.</param>
		private IEnumerable<string> GetAccountDefinitionLines(IEnumerable<string> lines)
		{
			bool readAccountDefinitionLines = false;
			
			foreach (var line in lines)
			{
				if (readAccountDefinitionLines)
				{
					if (line.StartsWith ("END=COMPTES"))
					{
						// This empty line is what makes GetAccountDefinitionPairs emit the last
						// pending entry; without it the final account would be lost.
						yield return string.Empty; // empty line indicates the end of account definitions
						yield break;
					}
					else
					{
						// Lines are trimmed so that indented keys still match and blank-looking
						// lines become the empty separator.
						yield return line.Trim ();
					}
				}
				else
				{
					if (line.StartsWith ("BEGIN=COMPTES"))
					{
						readAccountDefinitionLines = true;
					}
				}
			}
		}


		private System.DateTime ExtractDate(string elementTag)
		{
			var lines = this.GetMetadataLines ();

			if (lines != null)
			{
				// Only the first line starting with the tag counts, anywhere in the file,
				// including inside the account block.
				var element = lines.FirstOrDefault (x => x.StartsWith (elementTag));

				// A tag present with no value is treated like a missing tag, giving
				// DateTime.MinValue here and null in ExtractString.
				if (!string.IsNullOrEmpty (element) && element.Length > elementTag.Length)
				{
					return CresusComptaDocument.ParseDate (element.Substring (elementTag.Length));
				}
			}

			return System.DateTime.MinValue;
		}
		
		private string ExtractString(string elementTag)
		{
			var lines = this.GetMetadataLines ();

			if (lines != null)
			{
				var element = lines.FirstOrDefault (x => x.StartsWith (elementTag));

				if (!string.IsNullOrEmpty (element) && element.Length > elementTag.Length)
				{
					return element.Substring (elementTag.Length);
				}
			}

			return null;
		}


		#region data members
		private string[] metadataCache;
		private DateTime metadataCacheDateTime;
		#endregion
	}
}
