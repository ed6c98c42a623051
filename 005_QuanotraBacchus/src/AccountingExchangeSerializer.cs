/*
 * Writes an accounting exchange file as text into a StringBuilder through extension methods.
 * Serialize(file) writes the fixed header block, then calls Serialize(entry) once per entry. Both
 * use the shared decimal, int, uint, date and path writers, so numbers and paths are formatted the
 * same way throughout. Lines end with CRLF and entry fields are tab-separated. The exchange file
 * path is first made relative to the master file's folder, and SerializePath may then strip the
 * current directory from it.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Quanotra.Bacchus
{
	public static class AccountingExchangeSerializer
	{
		/// <summary>
		/// Runs once before the class is first used and makes code page encodings available to
		/// Encoding.GetEncoding.
		/// </summary>
		static AccountingExchangeSerializer()
		{
			Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
		}

		public static void SerializeDate(this StringBuilder buffer, DateTime date)
		{
			// No culture is passed, so ':' becomes the current culture's time separator, while '.'
			// is written literally.
			buffer.Append(date.ToString("dd.MM.yyyy HH:mm:ss"));
		}

		public static void SerializePath(this StringBuilder buffer, string path)
		{
			// The path is wrapped in double quotes below, so an embedded quote would end the field
			// early.
			if (path.Contains("\"")) throw new ArgumentException("path");

			var dir = Path.GetDirectoryName(path).ToLowerInvariant();
			var cdir = Directory.GetCurrentDirectory().ToLowerInvariant();

			// Both sides are lower-cased, so case differences still match. With current directory
			// C:\Work, the path C:\Work\data\a.txt becomes data\a.txt, keeping its original casing
			// because Substring cuts the unlowered path past the directory and one separator.
			if (dir == cdir || dir.StartsWith(cdir + Path.DirectorySeparatorChar))
			{
				path = path.Substring(cdir.Length + 1);
			}

			buffer.Append('\"');
			buffer.Append(path);
			buffer.Append('\"');
		}

		public static void Serialize(this StringBuilder buffer, AccountingExchangeFile file)
		{
			// The exchange path is made relative to the folder holding the master file, not to the
			// current directory.
			var relativePath = GetRelativePath(Path.GetDirectoryName(file.MasterFilePath), file.ExchangeFilePath);

			buffer.Append("#FSC\t0.0.0\t");
            switch (file.FileType)
            {
                case AccountingExchangeFileType.Banking:
                    buffer.Append("ECB");
                    break;

                // Any value other than Banking throws here, after the first part of the header
                // line has already been appended to the buffer.
                default:
                    throw new FormatException();
            }
            buffer.Append("\r\n");
			buffer.Append("\r\n");
			buffer.Append("#NEXT\t1\r\n");
			buffer.Append("#VALID\t1\r\n");
			buffer.Append("\r\n");
			buffer.Append("#FILE\t"); buffer.SerializePath(file.MasterFilePath); buffer.Append("; "); buffer.SerializeDate(file.Date); buffer.Append("\r\n");
			buffer.Append("\r\n");
			buffer.Append("#EXCHANGE\t");
            buffer.Serialize(file.ExchangeId);
            buffer.Append("; ");
            buffer.SerializePath(relativePath);
            buffer.Append("; ");
            buffer.Serialize(file.FileId);
			buffer.Append("\r\n");

			buffer.Append("#UNIQUE\t");
            buffer.Serialize(file.NextEntryId);
			buffer.Append("\r\n");
			buffer.Append("\r\n");
			buffer.Append("\r\n");

			buffer.Append("#ECC\t");
			buffer.Serialize(file.ExchangeId);
			buffer.Append("; ");
			buffer.Append("1; ");
			buffer.SerializeDate(file.Date);
			buffer.Append("; ");
			buffer.Serialize(file.FileId);
			buffer.Append("\r\n");

			// Entries are written in enumeration order, one line each, after the #ECC line.
			foreach (var entry in file.Entries)
			{
				buffer.Serialize(entry);
			}
		}

		/// <summary>
		/// Column positions are fixed, so an optional value that is absent still writes its tab and
		/// leaves the field empty.
		/// </summary>
		public static void Serialize(this StringBuilder buffer, AccountingExchangeEntry entry)
		{
			// Written as the text its own type yields, not through SerializeDate.
			buffer.Append(entry.Date);
			buffer.Append('\t');
			// A missing account is written as "..." rather than left empty.
			buffer.Append(entry.Debit ?? "...");
			buffer.Append('\t');
			buffer.Append(entry.Credit ?? "...");
			buffer.Append('\t');
			// Free text goes through ReplaceSeparators; a null value appends nothing and leaves an
			// empty field.
			buffer.Append(ReplaceSeparators(entry.DocumentNumber));
			buffer.Append('\t');
			buffer.Append(ReplaceSeparators(entry.BookingText));
			buffer.Append('\t');
            buffer.Serialize(entry.Amount);
			buffer.Append('\t');
			// Without a foreign-currency amount, two tabs stand next to each other.
			if (entry.AmountForeignCurrency.HasValue)
            {
                buffer.Serialize(entry.AmountForeignCurrency.Value);
            }
			buffer.Append('\t');
            buffer.Serialize(entry.AmountExchangeRate);
            buffer.Append('\t');
			// A zero or negative id counts as absent and leaves the field empty.
			if (entry.MultipleEntryId > 0)
			{
                buffer.Serialize(entry.MultipleEntryId);
            }

			// Three constant 0 columns follow.
			buffer.Append('\t');
			buffer.Append('0');
			buffer.Append('\t');
			buffer.Append('0');
			buffer.Append('\t');
			buffer.Append('0');

			buffer.Append('\t');
			buffer.Append('\t');
            buffer.Serialize(entry.EntryId);
			buffer.Append('\t');
            // These four values are appended as they are, without ReplaceSeparators.
            buffer.Append(entry.VatInfo);
			buffer.Append('\t');
            buffer.Append(entry.CostAccountingInfo);
			buffer.Append('\t');
			buffer.Append('\t');
			buffer.Append('\t');
            buffer.Append(entry.AccountingReference);
			buffer.Append('\t');
            buffer.Append(entry.AccountingGroup);
			buffer.Append('\t');
			
			// The last field is followed by a tab before the CRLF.
			buffer.Append("\r\n");
		}

        public static void Serialize(this StringBuilder buffer, decimal value)
        {
            // Zero, including 0.00, prints as a bare "0". Other values get two to five decimals
            // with a dot: 12.5 gives "12.50", and 1.234567 gives "1.23457".
            if (value == decimal.Zero)
            {
                buffer.Append('0');
            }
            else
            {
                buffer.Append(value.ToString("0.00###", CultureInfo.InvariantCulture));
            }
        }

        public static void Serialize(this StringBuilder buffer, int value)
        {
            // Invariant culture keeps the output culture-independent; zero takes the shortcut to
            // "0".
            if (value == 0)
            {
                buffer.Append('0');
            }
            else
            {
                buffer.Append(value.ToString(CultureInfo.InvariantCulture));
            }
        }

        public static void Serialize(this StringBuilder buffer, uint value)
        {
            if (value == 0)
            {
                buffer.Append('0');
            }
            else
            {
                buffer.Append(value.ToString(CultureInfo.InvariantCulture));
            }
        }

		private static string GetRelativePath(string fromPath, string toPath)
		{
			// An empty target throws; an empty base returns the target unchanged.
			if (String.IsNullOrEmpty(toPath))
			{
				throw new ArgumentNullException("toPath");
			}

			if (String.IsNullOrEmpty(fromPath))
			{
				return toPath;
			}

			// Uri needs absolute paths. A name without an extension gets a trailing separator so
			// it is treated as a folder; from C:\Data to C:\Data\Ex\x.txt this gives Ex\x.txt.
			Uri fromUri = new Uri(AppendDirectorySeparatorChar(fromPath));
			Uri toUri = new Uri(AppendDirectorySeparatorChar(toPath));

			// Paths with different schemes cannot be related, so the target comes back whole, only
			// Unicode-normalized.
			if (fromUri.Scheme != toUri.Scheme)
			{
				return toPath.Normalize();
			}

			// Unescaping turns sequences such as %20 back into literal characters.
			var relativePath = Uri.UnescapeDataString(fromUri.MakeRelativeUri(toUri).ToString());

			if (String.Equals(toUri.Scheme, Uri.UriSchemeFile, StringComparison.OrdinalIgnoreCase))
			{
				// URIs use '/', so file paths are switched back to the platform separator.
				relativePath = relativePath.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
			}

			return relativePath.Normalize();
		}

		private static string AppendDirectorySeparatorChar(string path)
		{
            // A name with an extension is taken as a file and left alone, so a folder named like
            // a.b gets no trailing separator.
            if (Path.HasExtension(path) || path.EndsWith("" + Path.DirectorySeparatorChar))
            {
                return path;
            }

            return path + Path.DirectorySeparatorChar;
		}

		/// <summary>
		/// Replaces tabs and line breaks with spaces so a free-text value stays within its field.
		/// </summary>
		private static string ReplaceSeparators(string value)
		{
			// Null passes through so that StringBuilder.Append adds nothing.
			if (value == null)
			{
				return null;
			}

			return value.Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
		}
	}
}
