/*
 * Holds one journal transaction: a date, a piece reference and one or more simple entries. It can
 * be parsed from a slash-separated string, validated against double-entry rules and printed one
 * line per entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Quanotra.CresusToolkit
{
	public sealed class CresusComptaEcritureMultiple
    {
		public CresusComptaEcritureMultiple(string text)
		{
			this.écritures = new List<CresusComptaEcritureSimple> ();
			// Field 0 is the date and field 1 the piece, and every further field is one simple
			// entry. For example "d/P7/e1/e2" gives piece "P7" and two entries. The date is read
			// with DateTime.Parse, so it cannot contain '/'. Text with fewer than two fields makes
			// the indexing throw.
			string[] fields = text.Split ('/');

			this.Date = DateTime.Parse (fields[0]);
			this.Pièce = fields[1];

			for (int i = 2; i < fields.Length; i++)
			{
				this.Ecritures.Add (new CresusComptaEcritureSimple (fields[i]));
			}
		}

		public CresusComptaEcritureMultiple()
		{
			this.écritures = new List<CresusComptaEcritureSimple> ();
		}


		public DateTime Date
		{
			get
			{
				return this.date;
			}
			set
			{
				this.date = value;
			}
		}

		public string Pièce
		{
			get
			{
				return this.pièce;
			}
			set
			{
				this.pièce = value;
			}
		}

		public List<CresusComptaEcritureSimple> Ecritures
		{
			get
			{
				return this.écritures;
			}
		}

		public bool IsMultiple
		{
			get
			{
				return this.écritures.Count > 1;
			}
		}

		/// <summary>
		/// Returns the first error found: no entries, then the first entry whose own Check fails,
		/// then the rules for multiple or simple entries.
		/// </summary>
		public CresusComptaJournalError Check()
		{
			if (this.écritures.Count == 0)
			{
				return CresusComptaJournalError.EcritureVide;
			}

			foreach (var écriture in this.écritures)
			{
				var test = écriture.Check ();
				if (test != CresusComptaJournalError.Ok)
				{
					return test;
				}
			}

			if (this.IsMultiple)
			{
				int débit = 0;
				int crédit = 0;

				decimal montantDébit = 0;
				decimal montantCrédit = 0;

				//// Une écriture multiple doit soit être:
				////	plusieurs débits            +          un crédit
				////          ou
				////	un débit          +          plusieurs crédits
				////
				////	-----------------------------------------------
				////  (La somme des débits doit être égale à la somme des crédits)
				////	-----------------------------------------------

				foreach (var écriture in this.écritures)
				{
					// Despite their names, débit counts entries with no debit account and crédit
					// counts entries with no credit account. The amount sums use only entries
					// where that side is filled in.
					if (string.IsNullOrEmpty (écriture.Débit))
					{
						débit++;
					}
					else
					{
						montantDébit += écriture.Montant;
					}

					if (string.IsNullOrEmpty (écriture.Crédit))
					{
						crédit++;
					}
					else
					{
						montantCrédit += écriture.Montant;
					}
				}

				// Example: (A, none, 100), (none, B, 60), (none, B, 40) give débit 2 and crédit 1,
				// summing to the count of 3. Both amount sums are 100, so the check passes.
				if (débit == 0 || crédit == 0 || débit + crédit != this.écritures.Count)
				{
					return CresusComptaJournalError.EcritureMultipleInvalide;
				}

				if (montantDébit != montantCrédit)
				{
					return CresusComptaJournalError.EcritureMultipleNonBalancée;
				}
			}
			else
			{
				// A lone entry must have both a debit and a credit account.
				if (string.IsNullOrEmpty(this.écritures.First().Débit) || string.IsNullOrEmpty(this.écritures.First().Crédit))
				{
					return CresusComptaJournalError.EcritureSimpleInvalide;
				}
			}

			return CresusComptaJournalError.Ok;
		}

		/// <summary>
		/// Each entry produces "dd.MM.yyyy debit credit piece label amount" and a newline, with
		/// "..." for a missing account. The amount uses the current culture's formatting.
		/// </summary>
		public override string ToString()
		{
			var builder = new StringBuilder ();

			foreach (var écriture in this.écritures)
			{
				builder.Append (this.Date.ToString ("dd.MM.yyyy"));
				builder.Append (" ");

				builder.Append (string.IsNullOrEmpty (écriture.Débit) ? "..." : écriture.Débit);
				builder.Append (" ");

				builder.Append (string.IsNullOrEmpty (écriture.Crédit) ? "..." : écriture.Crédit);
				builder.Append (" ");

				builder.Append (this.Pièce);
				builder.Append (" ");

				builder.Append (écriture.Libellé);
				builder.Append (" ");

				builder.Append (écriture.Montant.ToString ());

				builder.Append ("\n");
			}

			return builder.ToString ();
		}


		private readonly List<CresusComptaEcritureSimple> écritures;

		private System.DateTime date;
		private string pièce;
    }
}
