using System;
using System.IO;
using System.Linq;
using Quanotra.CresusToolkit;

namespace Quanotra.Tests.Toolkit
{
	/// <summary>
	/// The tests' own data: redirect-quanotra.ini beside the toolkit points its data at a temp
	/// folder, and each test makes a Gestion PE folder of its own there.
	/// </summary>
	static class ToolkitData
	{
		static ToolkitData()
		{
			var redirect = Path.Combine (Path.GetDirectoryName (typeof (CresusContext).Assembly.Location), "redirect-quanotra.ini");
			if (!File.Exists (redirect))
			{
				File.WriteAllText (redirect, Path.Combine (Path.GetTempPath (), "quanotra-tests") + "\n");
			}
			CresusContext.DefineRunningInTestWithoutWindow ();
			CresusGestionPEDocument.DefaultLanguage = "fr";
		}

		/// <summary>A new folder with pe.ini and the given files (name, text pairs).</summary>
		public static CresusGestionPEDocument NewFolder(params string[] files)
		{
			var ini = CresusEnvironment.GetGestionPESettingsFilePath ("T" + Guid.NewGuid ().ToString ("N"));
			File.WriteAllText (ini, "TVA.Mode: 2\n");
			for (int i = 0; i < files.Length; i += 2)
			{
				var path = Path.Combine (Path.GetDirectoryName (ini), files[i]);
				Directory.CreateDirectory (Path.GetDirectoryName (path));
				File.WriteAllText (path, files[i + 1]);
			}
			return new CresusGestionPEDocument (ini) { TaxMode = 2 };
		}

		/// <summary>Accounting metadata (.crp) with a period and account entries "NUM;NAME;CAT;STATUS".</summary>
		public static string Crp(string begin, string end, params string[] accounts)
		{
			var entries = accounts.Select (a => a.Split (';')).Select (a => string.Format ("ENTRY\nNUM={0}\nNAME={1}\nCAT={2}\nSTATUS={3}\n\n", a[0], a[1], a[2], a[3]));
			return "TITLE=Test\nDATEBEG=" + begin + "\nDATEEND=" + end + "\nBEGIN=COMPTES\n" + string.Concat (entries) + "END=COMPTES\n";
		}

		/// <summary>The arguments that the module stand-in recorded for a document.</summary>
		public static string ModuleLog(string module, string document)
		{
			var path = Path.Combine (Path.GetDirectoryName (typeof (ToolkitData).Assembly.Location), module);
			return File.ReadAllLines (Path.ChangeExtension (path, ".log")).Last (line => line.Contains (document));
		}
	}
}
