/* Stand-in for the module programs that the toolkit (007) starts: CRESUS.EXE (accounting),
   salaires8.exe and salaires6.exe (salaries), facture.exe (purchases and sales, invoicing),
   InternetAssistant.exe and CryptoBackup.exe. The real programs can't be had here.
   It appends its arguments to <program name>.log beside itself. Given /basedon:<model> or
   /new:<year>, it creates the document named by its first argument that is not an option, then
   exits: a copy of the model (with the accounting metadata .crp beside it, its period moved to the
   new year), or an empty document when there is no model. */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Quanotra.ModuleStandIn
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			var exe = typeof (Program).Assembly.Location;
			File.AppendAllText (Path.ChangeExtension (exe, ".log"), string.Join ("\t", args) + Environment.NewLine);

			var option = new Regex (@"^/([A-Za-z]+):(.*)$");
			var document = args.FirstOrDefault (arg => !option.IsMatch (arg));
			var model = Program.GetOption (args, "basedon");
			var year = Program.GetOption (args, "new");

			if (document == null || File.Exists (document) || (model == null && year == null))
			{
				return 0;
			}

			Directory.CreateDirectory (Path.GetDirectoryName (Path.GetFullPath (document)));

			if (model == null)
			{
				File.WriteAllBytes (document, new byte[0]);
				return 0;
			}

			File.Copy (model, document);

			var modelMetadata = Path.ChangeExtension (model, ".crp");
			var metadata = Path.ChangeExtension (document, ".crp");

			if (File.Exists (modelMetadata) && !File.Exists (metadata))
			{
				var digits = Regex.Match (Path.GetFileNameWithoutExtension (document), "[0-9]{4}");
				var lines = File.ReadAllLines (modelMetadata, Encoding.Default);
				var begin = lines.FirstOrDefault (line => line.StartsWith ("DATEBEG="));

				if (begin != null && (year != null || digits.Success))
				{
					int shift = int.Parse (year ?? digits.Value, CultureInfo.InvariantCulture) - Program.ParseDate (begin.Substring (8)).Year;
					lines = lines.Select (line => Program.MoveDate (line, shift)).ToArray ();
				}

				File.WriteAllLines (metadata, lines, Encoding.Default);
			}

			return 0;
		}

		private static string GetOption(string[] args, string name)
		{
			var prefix = "/" + name + ":";
			var arg = args.FirstOrDefault (x => x.StartsWith (prefix, StringComparison.OrdinalIgnoreCase));
			return arg == null ? null : arg.Substring (prefix.Length);
		}

		private static string MoveDate(string line, int shift)
		{
			foreach (var tag in new [] { "DATEBEG=", "DATEEND=" })
			{
				if (line.StartsWith (tag))
				{
					return tag + Program.ParseDate (line.Substring (tag.Length)).AddYears (shift).ToString ("dd.MM.yyyy", CultureInfo.InvariantCulture);
				}
			}

			return line;
		}

		private static DateTime ParseDate(string text)
		{
			return DateTime.ParseExact (text.Trim (), new [] { "dd.MM.yyyy", "dd.MM.yy" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
		}
	}
}
