using System.Linq;
using System.Text.RegularExpressions;

using Res = Quanotra.ShellPE.Resources.ValidationProcedureResources;

namespace Quanotra.ShellPE
{
	/// <summary>
	/// Checks of the values typed in the settings dialogs. Each check returns null when the text is
	/// valid, else the message to show.
	/// </summary>
	internal static class ValidatingProcedure
	{
		public static string IsMultiLine(string text, int maxLines)
		{
			//	Nombre de lignes limité (adresses).
			int lines = text.Split(new string[] { "\r\n", "\n" }, System.StringSplitOptions.None).Length;
			return lines > maxLines ? string.Format(Res.TropDeLignes, maxLines) : null;
		}

		public static string IsNPA(string text)
		{
			//	Numéro postal suisse : 4 chiffres, de 1000 à 9999.
			return Regex.IsMatch(text.Trim(), @"^[1-9][0-9]{3}$") ? null : Res.NPA;
		}

		public static string IsMail(string text)
		{
			return Regex.IsMatch(text.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s.]{2,}$") ? null : Res.Mail;
		}

		public static string IsTVA(string text, bool acceptEmpty)
		{
			//	Numéro IDE : CHE-123.456.789, suivi ou non de TVA, MWST ou IVA.
			text = (text ?? "").Trim();
			if (text.Length == 0)
			{
				return acceptEmpty ? null : Res.TVAVide;
			}

			Match match = Regex.Match(text.ToUpperInvariant(), @"^CHE[-. ]?(\d{3})[. ]?(\d{3})[. ]?(\d{3})( +(TVA|MWST|IVA))?$");
			if (!match.Success)
			{
				return Res.TVAFormat;
			}

			string digits = match.Groups[1].Value + match.Groups[2].Value + match.Groups[3].Value;
			int[] weights = { 5, 4, 3, 2, 7, 6, 5, 4 };
			int sum = 0;
			for (int i = 0; i < 8; i++)
			{
				sum += (digits[i] - '0') * weights[i];
			}
			int check = (11 - sum % 11) % 11;
			return (check == 10 || check != digits[8] - '0') ? Res.TVAControle : null;
		}

		public static string IsInt(string text, int minDigits, int maxDigits)
		{
			//	Nombre entier, dont le nombre de chiffres est compris entre minDigits et maxDigits.
			if (!text.All(c => c >= '0' && c <= '9'))
			{
				return Res.Chiffres;
			}
			if (text.Length < minDigits || text.Length > maxDigits)
			{
				return minDigits == maxDigits ? string.Format(Res.NombreChiffres, minDigits) : string.Format(Res.NombreChiffresEntre, minDigits, maxDigits);
			}
			return null;
		}

		public static string IsBillerID(string text)
		{
			//	Identifiant de connexion : lettres, chiffres, point, tiret ou souligné, sans espace.
			return Regex.IsMatch(text.Trim(), @"^[A-Za-z0-9._-]+$") ? null : Res.BillerID;
		}

		public static string IsIBAN(string text)
		{
			string iban = text.Replace(" ", "").ToUpperInvariant();
			if (!Regex.IsMatch(iban, @"^[A-Z]{2}[0-9]{2}[A-Z0-9]{11,30}$"))
			{
				return Res.IBANFormat;
			}
			if ((iban.StartsWith("CH") || iban.StartsWith("LI")) && iban.Length != 21)
			{
				return Res.IBANLongueur;
			}

			//	Contrôle modulo 97 : les 4 premiers caractères passent à la fin, les lettres valent 10 à 35.
			int rest = 0;
			foreach (char c in iban.Substring(4) + iban.Substring(0, 4))
			{
				int value = char.IsDigit(c) ? c - '0' : c - 'A' + 10;
				rest = (value > 9 ? rest * 100 : rest * 10) + value;
				rest %= 97;
			}
			return rest == 1 ? null : Res.IBANControle;
		}

		public static string IsCCP(string text)
		{
			//	Compte postal : 12-3456-7 (préfixe de 2 chiffres, numéro de 1 à 6 chiffres, chiffre de contrôle).
			Match match = Regex.Match(text.Trim(), @"^(\d{2})-(\d{1,6})-(\d)$");
			if (!match.Success)
			{
				return Res.CCPFormat;
			}

			string digits = match.Groups[1].Value + match.Groups[2].Value.PadLeft(6, '0');
			return ValidatingProcedure.Modulo10(digits) == match.Groups[3].Value[0] - '0' ? null : Res.CCPControle;
		}

		public static string IsBVRCodage(string text)
		{
			//	Ligne de codage : chiffres, espaces et les signes > et +.
			return Regex.IsMatch(text.Trim(), @"^[0-9 >+]+$") ? null : Res.Codage;
		}

		public static string IsRequired(string text)
		{
			return string.IsNullOrWhiteSpace(text) ? Res.Required : null;
		}

		private static int Modulo10(string digits)
		{
			//	Chiffre de contrôle modulo 10 récursif des postes suisses.
			int[] table = { 0, 9, 4, 6, 8, 2, 7, 1, 3, 5 };
			int carry = 0;
			foreach (char c in digits)
			{
				carry = table[(carry + c - '0') % 10];
			}
			return (10 - carry) % 10;
		}
	}
}
