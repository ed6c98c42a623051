/*
 * Manages a folder that holds yearly files named pe-YYYY plus an extension, for accounting (.cre),
 * salaries (.salx/.sal6), and one shared invoicing (pe.fac) or purchases-and-sales (pe.crav)
 * document. SelectYear clears the per-year documents and reloads them on a worker thread through
 * GetDocument. GetDocument sends accounting and salaries to CreateDocument, which opens the year's
 * file or builds it from the closest earlier year or from a template. Invoicing and
 * purchases-and-sales go to the Copy methods, which copy template files. Companion .ecf/.ecs files
 * copied from templates are rewritten by FixEcx to append an #OUTFILE directive for the accounting
 * period. TaxMode must have a value before any document is returned.
 */
using System.Collections.Generic;
using System.Linq;

using Quanotra.ZipMe;

using System;
using System.IO;
using System.Globalization;
using System.Threading;

namespace Quanotra.CresusToolkit
{
	public class CresusGestionPEDocument : CresusDocument
	{
		/// <summary>
		/// The low four bits hold the open mode and are compared through OpenMask, with Open being
		/// zero. FallBackToEmptyTemplate is a separate bit that lets CreateDocument use the
		/// templates directory when no earlier year exists.
		/// </summary>
		[System.Flags]
		private enum DocumentAccessMode
		{
			Open			= 0,
			OpenOrCreate	= 0x01,
			OpenMask		= 0x0F,
			FallBackToEmptyTemplate = 0x10,
		}

		public CresusGestionPEDocument(string path)
			: base (path)
		{
		}

		/// <summary>
		/// Shared by all instances; its first letter picks the language-specific template names, so
		/// it must be set to a non-empty string before any template lookup.
		/// </summary>
		public static string DefaultLanguage { get; set; }

		public CresusAvDocument AvDocument
		{
			get
			{
				return this.activeAvDocument;
			}
		}

		public CresusFactDocument FactDocument
		{
			get
			{
				return this.activeFactDocument;
			}
		}

		public CresusComptaDocument ComptaDocument
		{
			get
			{
				return this.activeComptaDocument;
			}
		}

		public CresusSalairesDocument SalairesDocument
		{
			get
			{
				return this.activeSalairesDocument;
			}
		}

		public string FolderName
		{
			get
			{
				return Path.GetFileName (this.GetDocumentDirectoryPath ());
			}
		}

		/// <summary>
		/// True only when the document file exists and has at least one byte; a missing or empty
		/// file gives false.
		/// </summary>
		public bool ContainsSettings
		{
			get
			{
				var docName = this.GetDocumentPath ();
				var info    = new FileInfo (docName);

				if ((info.Exists) &&
					(info.Length > 0))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Only whether this has a value is tested here: with null, GetDocument returns null and
		/// GetAccounts throws.
		/// </summary>
		public int? TaxMode
		{
			get
			{
				return this.taxMode;
			}
			set
			{
				this.taxMode = value;
			}
		}

		/// <summary>
		/// Accounts come from the first source found: the active accounting document, then the
		/// last-named .cre file in the folder, then a temporary accounting document built in the
		/// temp folder from the language template. An empty array comes back when no template
		/// directory or template file exists, or when building from the template yields no file.
		/// </summary>
		public IEnumerable<CresusComptaCompte> GetAccounts()
		{
			if (this.activeComptaDocument != null)
			{
				return this.activeComptaDocument.GetAccounts ();
			}

			if (this.TaxMode.HasValue)
			{
				// Names are ordered as strings, descending, so for pe-YYYY names the latest year
				// wins; e.g. pe-2015 comes before pe-2014.
				string file = 
					(from f in Directory.GetFiles (this.GetDocumentDirectoryPath (), "*.cre")
					 orderby Path.GetFileNameWithoutExtension (f) descending
					 select f)
					.FirstOrDefault ();

				if (file == null)
				{
					string templatesDirectory = CresusEnvironment.GetGestionPETemplatesDirectory ();
					if (string.IsNullOrEmpty (templatesDirectory))
					{
						return new CresusComptaCompte[0];
					}

					string name = GetDefaultAccountingFileNameWithoutExtension () + ".cre";
					string path = Path.Combine (templatesDirectory, name);
					if (!File.Exists (path))
					{
						return new CresusComptaCompte[0];
					}

					// We have to pass access to ComptaDocument through an inner context
					// instance as we are already busy getting the accounts from the
					// properties file...

					CresusContext.CurrentPEDocument = this;

					// A new GUID gives each call its own target file, so earlier temporary copies
					// are never reused.
					string t = Guid.NewGuid ().ToString ("D") + ".cre";
					string targetPath = Path.Combine (Path.GetTempPath (), t);

					var compta = new CresusComptaDocument (targetPath);

					compta.CreateFilesBasedOnModel (path, createFromScratch: true);

					// The model copy may not produce the target, in which case no accounts can be
					// read.
					if (File.Exists (targetPath))
					{
						return compta.GetAccounts ();
					}
					else
					{
						return new CresusComptaCompte[0];
					}
				} 
				else
				{
					var compta = new CresusComptaDocument (file);
					return compta.GetAccounts ();
				}
			}
			else
			{
				throw new InvalidOperationException ("TaxMode not defined");
			}
		}

		/// <summary>
		/// ToLowerInvariant makes the suffix lower-case whatever the case of DefaultLanguage; e.g.
		/// "Fr" gives "pe-2014-f".
		/// </summary>
		private static string GetDefaultAccountingFileNameWithoutExtension()
		{
			// pe-2014-f.cre, f is a language suffix, only one letter
			return "pe-2014-" + CresusGestionPEDocument.GetLanguageSuffixOneLetter ().ToLowerInvariant ();
		}

		/// <summary>
		/// Years are read from the file names only, e.g. pe-2014.cre gives 2014; names that do not
		/// yield a number are dropped, and the result is distinct and ascending.
		/// </summary>
		public IEnumerable<int> GetYears()
		{
			var root = this.GetDocumentDirectoryPath ();

			var years = from file in Directory.GetFiles (root, "pe-????.cre")
						let fileYear = CresusGestionPEDocument.ExtractYearFromFileName (file)
						where fileYear.HasValue
						select fileYear.Value;

			return from x in years.Distinct ()
				   orderby x
				   select x;
		}

		/// <summary>
		/// One period per yearly accounting file pe-YYYY.cre, in the order of the years, with the
		/// dates that the file's metadata gives.
		/// </summary>
		public IEnumerable<PeriodDefinition> GetDefinedPeriods()
		{
			var root = this.GetDocumentDirectoryPath ();

			// LINQ defers the query, so each accounting document is constructed only as the caller
			// enumerates the periods.
			return from year in this.GetYears ()
				   let compta = new CresusComptaDocument (Path.Combine (root, string.Format (CultureInfo.InvariantCulture, "pe-{0}.cre", year)))
				   select new PeriodDefinition (compta.BeginDate, compta.EndDate);
		}

		/// <summary>
		/// Replaces the active document of the chosen kind; OpenOrCreate lets the file be built
		/// from an earlier year or a template. Only Compta and Salaires are accepted; any other
		/// value throws.
		/// </summary>
		public void CreateMissingDocument(CresusSoftware software, int year)
		{
			switch (software)
			{
				case CresusSoftware.Compta:
					this.activeComptaDocument = this.GetDocument<CresusComptaDocument> (year, CresusSoftware.Compta, DocumentAccessMode.OpenOrCreate);
					break;
				case CresusSoftware.Salaires:
					this.activeSalairesDocument = this.GetDocument<CresusSalairesDocument> (year, CresusSoftware.Salaires, DocumentAccessMode.OpenOrCreate);
					break;
				default:
					throw new InvalidOperationException ();
			}
		}

		/// <summary>
		/// Open mode never creates anything, so the active accounting document becomes null when
		/// pe-YYYY.cre is absent or TaxMode is unset.
		/// </summary>
		public void SelectPeriodCompta(int year)
		{
			this.activeComptaDocument = this.GetDocument<CresusComptaDocument> (year, CresusSoftware.Compta, DocumentAccessMode.Open);
		}

		/// <summary>
		/// Creation is allowed only when the folder has no pe-????.cre year yet. Accounting and
		/// salaries are cleared before the thread starts, so readers see null until the worker
		/// assigns them. The returned thread is already started, and the callback runs through
		/// CresusContext.Invoke only after all documents are assigned.
		/// </summary>
		public Thread SelectYear(int year, System.Action callBackWhenDocumentsAreReady)
		{
			var mode = DocumentAccessMode.Open;

			if (this.GetYears().Count() == 0)
			{
				mode = DocumentAccessMode.OpenOrCreate;
			}

			this.activeComptaDocument = null;
			this.activeSalairesDocument = null;

			var thread = new Thread (() =>
			{
				var v11 = CresusEnvironment.ProbePathIsV11 (this.GetDocumentDirectoryPath ());

				if (v11)
				{
					// The shared pe.crav or pe.fac document is loaded only once; selecting another
					// year keeps the document already loaded.
					this.activeAvDocument   = this.activeAvDocument   ?? this.GetDocument<CresusAvDocument> (year, CresusSoftware.AchatsVentes, mode);
				}
				else
				{
					this.activeFactDocument = this.activeFactDocument ?? this.GetDocument<CresusFactDocument> (year, CresusSoftware.Facturation, mode);
				}

				this.activeComptaDocument		= this.GetDocument<CresusComptaDocument>    (year, CresusSoftware.Compta, mode);
				this.activeSalairesDocument		= this.GetDocument<CresusSalairesDocument>  (year, CresusSoftware.Salaires, mode);

				if (callBackWhenDocumentsAreReady != null)
				{
					CresusContext.Invoke (callBackWhenDocumentsAreReady);
				}
			});

			thread.Name = "CresusGestionPEDocument SelectYear";
			// The worker takes the caller's UI culture so culture-dependent work there matches the
			// calling thread.
			thread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
			thread.Start ();

			return thread;
		}

		public override CresusSoftware GetSoftware()
		{
			return CresusSoftware.GestionPE;
		}

		/// <summary>
		/// The model is a .pe-backup archive whose entries begin with a folder name: they are
		/// unpacked into this document's folder.
		/// </summary>
		public override void CreateFilesBasedOnModel(string modelPath, bool createFromScratch)
		{
			// Entries are extracted under the parent of the document folder, and FolderName is
			// passed so they land inside this document's own folder.
			var parent = Path.GetDirectoryName (this.GetDocumentDirectoryPath ());

			new AutoBackup ().UncompressFiles (modelPath, parent, this.FolderName);
		}

		/// <summary>
		/// Returns null whenever TaxMode is unset. Accounting always has the empty-template bit
		/// added, so in OpenOrCreate mode it can fall back to the language template pe-2014-x.cre.
		/// </summary>
		private T GetDocument<T>(int year, CresusSoftware software, DocumentAccessMode mode)
			where T : CresusDocument
		{
			if (this.TaxMode == null)
			{
				return null;
			}

			switch (software)
			{
				case CresusSoftware.AchatsVentes:
					return this.CopyAchatsVentes (year, mode) as T;

				case CresusSoftware.Facturation:
					return this.CopyFacturation (year, mode) as T;

				case CresusSoftware.Compta:
					return this.CreateDocument (".cre", GetDefaultAccountingFileNameWithoutExtension (), ".cre", year, mode | DocumentAccessMode.FallBackToEmptyTemplate, x => new CresusComptaDocument (x)) as T;

				case CresusSoftware.Salaires:
				case CresusSoftware.SalairesCompatible7:

					// The year's .ecs file is created, and patched, before the salaries document
					// is looked up.
					this.CreateMissingEcs (year);

					// The first non-null result wins, in this order: open pe-YYYY.salx, open
					// pe-YYYY.sal6, create .salx from an earlier .salx, create .salx from an
					// earlier .sal6, create .salx from the pe.salx template. In Open mode every
					// creating step returns null when the file is absent.
					var salaries =
						this.CreateDocument (".salx", "pe", ".salx", year, DocumentAccessMode.Open, x => new CresusSalairesDocument (x)) as T ??
						this.CreateDocument (".sal6", "pe", ".sal6", year, DocumentAccessMode.Open, x => new CresusSalairesDocument (x)) as T ??
						this.CreateDocument (".salx", "pe", ".salx", year, mode, x => new CresusSalairesDocument (x)) as T ??
						this.CreateDocument (".salx", "pe", ".sal6", year, mode, x => new CresusSalairesDocument (x)) as T ??
						this.CreateDocument (".salx", "pe", ".salx", year, mode | DocumentAccessMode.FallBackToEmptyTemplate, x => new CresusSalairesDocument (x)) as T;

					return salaries;
			}

			// Reached for any software other than the four handled above.
			throw new NotSupportedException ();
		}

		/// <summary>
		/// Outside OpenOrCreate mode, pe.crav is returned even when it does not exist. In
		/// OpenOrCreate mode, null is returned when the templates directory is missing. Otherwise
		/// the template's files are copied with the template's base name replaced by "pe", and the
		/// .crav-ecf file is added.
		/// </summary>
		private CresusAvDocument CopyAchatsVentes(int year, DocumentAccessMode mode)
		{
			var root   = this.GetDocumentDirectoryPath ();
			var target = Path.Combine (root, "pe.crav");

			if (File.Exists (target))
			{
				return new CresusAvDocument (target);
			}

			if (mode != DocumentAccessMode.OpenOrCreate)
			{
				return new CresusAvDocument (target);
			}

			var path = CresusEnvironment.GetGestionPETemplatesDirectory ();
			var dest = root;

			if (string.IsNullOrEmpty (path) || !Directory.Exists (path))
			{
				return null;
			}

			// The purchases-and-sales folder is a sibling of the templates directory. Its
			// modele.crav is used instead of the templates directory's pe.crav when present.
			var brut = Path.Combine (Path.GetDirectoryName (path), CresusEnvironment.AchatsVentesFolder);

			var avTemplateFileName = "pe";
			var avTargetFileName   = "pe";

			if (File.Exists (Path.Combine (brut, "modele.crav")))
			{
				path = brut;
				avTemplateFileName = "modele";
			}

			var template = new CresusAvDocument (Path.Combine (path, avTemplateFileName + ".crav"));
			var files    = template.GetFilesRelativePath ();

			foreach (var file in files)
			{
				var source = Path.Combine (path, file);
				var target1 = Path.Combine (dest, file.Replace (avTemplateFileName + ".crav", avTargetFileName + ".crav"));
				
				// Any copied file whose base name is still the template name is renamed in place;
				// e.g. modele.dba becomes pe.dba in the same subfolder.
				if (Path.GetFileNameWithoutExtension (target1) == avTemplateFileName)
				{
					target1 = Path.Combine (Path.GetDirectoryName (target1), avTargetFileName + Path.GetExtension (target1));
				}
				
				if (File.Exists (source))
				{
					if (!Directory.Exists (Path.GetDirectoryName (target1)))
					{
						Directory.CreateDirectory (Path.GetDirectoryName (target1));
					}
				
					// File.Copy without overwrite throws an IOException if the target already
					// exists; source files that do not exist are skipped.
					File.Copy (source, target1);
				}
			}

			CreateMissingAchatsVentesEcf (year);

			return new CresusAvDocument (target);
		}

		/// <summary>
		/// Works like CopyAchatsVentes, but the preferred template is PE_ plus the upper-case first
		/// letter of DefaultLanguage, e.g. "fr" gives PE_F.fac in the invoicing folder.
		/// </summary>
		private CresusFactDocument CopyFacturation(int year, DocumentAccessMode mode)
		{
			var root   = this.GetDocumentDirectoryPath ();
			var target = Path.Combine (root, "pe.fac");

			if (File.Exists (target))
			{
				return new CresusFactDocument (target);
			}

			if (mode != DocumentAccessMode.OpenOrCreate)
			{
				return new CresusFactDocument (target);
			}

			var path = CresusEnvironment.GetGestionPETemplatesDirectory ();
			var dest = root;

			if (string.IsNullOrEmpty (path) || !Directory.Exists (path))
			{
				return null;
			}

			var brut = Path.Combine (Path.GetDirectoryName (path), CresusEnvironment.FacturationFolder);

			var facTemplateFileName = "pe";
			var facTargetFileName   = "pe";

			var peXX = "PE_" + CresusGestionPEDocument.GetLanguageSuffixOneLetter ().ToUpperInvariant ();

			if (File.Exists (Path.Combine (brut, peXX + ".fac")))
			{
				path = brut;
				facTemplateFileName = peXX;
			}

			var template = new CresusFactDocument (Path.Combine (path, facTemplateFileName + ".fac"));
			var files    = template.GetFilesRelativePath ();


			foreach (var file in files)
			{
				var source  = Path.Combine (path, file);
				// With the PE_F model, PE_F.fac maps to pe.fac beside the document, while PE_F.dbf
				// keeps its base name here and is moved to pe.edb\pe.dbf below.
				var target2 = Path.Combine (dest, file.Replace (facTemplateFileName + ".fac", facTargetFileName + ".fac"));

				if (facTemplateFileName != facTargetFileName && Path.GetFileNameWithoutExtension (target2) == facTemplateFileName)
				{
					// Files of a PE_x model are renamed into the pe.edb subfolder rather than
					// beside pe.fac; those of the pe model keep their place.
					target2 = Path.Combine (dest, "pe.edb", facTargetFileName + Path.GetExtension (target2));
				}

				if (File.Exists (source))
				{
					if (!Directory.Exists (Path.GetDirectoryName (target2)))
					{
						Directory.CreateDirectory (Path.GetDirectoryName (target2));
					}

					File.Copy (source, target2);
				}
			}

			CreateMissingFacturationEcf (year);

			return new CresusFactDocument (target);
		}

		/// <summary>
		/// Substring(0, 1) throws when DefaultLanguage is null or empty.
		/// </summary>
		static string GetLanguageSuffixOneLetter()
		{
			return CresusGestionPEDocument.DefaultLanguage.Substring (0, 1);
		}


		/// <summary>
		/// Copies pe.crav-ecf from the templates directory and patches it for the year, but only
		/// when the template exists and the folder has no copy yet; an existing file is left as it
		/// is.
		/// </summary>
		private void CreateMissingAchatsVentesEcf(int year)
		{
			var template = CresusEnvironment.GetGestionPETemplatesDirectory ();
			var source   = Path.Combine (template, "pe.crav-ecf");
			var target   = Path.Combine (this.GetDocumentDirectoryPath (), "pe.crav-ecf");

			if (File.Exists (source) &&
				!File.Exists (target))
			{
				File.Copy (source, target);
				this.FixAchatsVentesEcf (year);
			}
		}

		private void CreateMissingFacturationEcf(int year)
		{
			var template = CresusEnvironment.GetGestionPETemplatesDirectory ();
			var source   = Path.Combine (template, "pe.ecf");
			var target   = Path.Combine (this.GetDocumentDirectoryPath (), "pe.ecf");

			if (File.Exists (source) &&
				!File.Exists (target))
			{
				File.Copy (source, target);
				this.FixFacturationEcf (year);
			}
		}

		/// <summary>
		/// Unlike the shared .ecf files, salaries get one file per year, pe-YYYY.ecs, copied from
		/// pe.ecs and patched only when newly copied.
		/// </summary>
		private void CreateMissingEcs(int year)
		{
			var template = CresusEnvironment.GetGestionPETemplatesDirectory ();
			var source   = Path.Combine (template, "pe.ecs");
			var target   = Path.Combine (this.GetDocumentDirectoryPath (), string.Format (CultureInfo.InvariantCulture, "pe-{0}.ecs", year));

			if (File.Exists (source) &&
				!File.Exists (target))
			{
				File.Copy (source, target);
				this.FixEcs (year);
			}
		}

		/// <summary>
		/// True when the accounting file's begin or end date falls in the given year, and then its
		/// own dates are returned; e.g. a period 1.7.2022–30.6.2023 matches year 2022 and year
		/// 2023. Otherwise false, with 1 January to 31 December of the year.
		/// </summary>
		private static bool GetPeriodFromComptaFile(string crePath, int year, out System.DateTime startOfPeriod, out System.DateTime endOfPeriod)
		{
			var doc = new CresusComptaDocument (crePath);

			var periodStart = new System.DateTime (year, 1, 1);
			var periodEnd   = new System.DateTime (year, 12, 31);

			if ((doc.BeginDate.Year == year) ||
				(doc.EndDate.Year   == year))
			{
				startOfPeriod = doc.BeginDate;
				endOfPeriod   = doc.EndDate;

				return true;
			}
			else
			{
				startOfPeriod = periodStart;
				endOfPeriod   = periodEnd;

				return false;
			}
		}

		public void FixAchatsVentesEcf(int year)
		{
			this.FixEcx ("pe", "crav", "crav-ecf", year);
		}

		public void FixFacturationEcf(int year)
		{
			this.FixEcx ("pe", "fac", "ecf", year);
		}

		public void FixEcs(int year)
		{
			this.FixEcx (string.Format (CultureInfo.InvariantCulture, "pe-{0}", year), "salx", "ecs", year);
		}

		/// <summary>
		/// Each of the three calls can rewrite the file on its own when that year's accounting file
		/// overlaps baseYear. For .ecs files the call for the following year returns before
		/// writing.
		/// </summary>
		private void FixEcx(string baseName, string refExtension, string ecxExtension, int baseYear)
		{
			//	Il se peut que le fichier .ecf/.ecs soit associé à la période précédente, à cause d'un
			//	bug dans une ancienne version.

			this.FixEcx (baseName, refExtension, ecxExtension, baseYear, baseYear-1);
			this.FixEcx (baseName, refExtension, ecxExtension, baseYear, baseYear  );
			this.FixEcx (baseName, refExtension, ecxExtension, baseYear, baseYear+1);
		}

		/// <summary>
		/// Needs pe-{year}.cre, pe-{year}.crp, the reference file and the ECX file, plus a period
		/// overlapping baseYear; otherwise only a log line is written. The file is rebuilt from its
		/// lines up to #END, with one new #OUTFILE directive and a closing #END.
		/// </summary>
		private void FixEcx(string baseName, string refExtension, string ecxExtension, int baseYear, int year)
		{
			string creName  = string.Format(CultureInfo.InvariantCulture, "pe-{0}.cre", year);
			string crpName  = string.Format(CultureInfo.InvariantCulture, "pe-{0}.crp", year);

			var root    = this.GetDocumentDirectoryPath ();
			var ecxPath = Path.Combine (root, baseName+"."+ecxExtension);
			var crePath = Path.Combine (root, creName);
			var crpPath = Path.Combine (root, crpName);
			var crvPath = Path.Combine (root, baseName+"."+refExtension);

			System.DateTime debut;
			System.DateTime fin;

			if (File.Exists (crePath) &&
				File.Exists (crpPath) &&
				File.Exists (crvPath) &&
				File.Exists (ecxPath) &&
				CresusGestionPEDocument.GetPeriodFromComptaFile (crePath, baseYear, out debut, out fin))
			{
				var lines = File.ReadAllLines (ecxPath, System.Text.Encoding.Default);
				var outFile = new List<string> ();
				// Starts at one so the new directive is numbered after the existing ones; with two
				// #OUTFILE lines already present it gets number 3.
				int count = 1;

				// The dots are literal in this custom format, giving e.g. 01.07.2022.
				var newDebut = debut.ToString ("dd.MM.yyyy");
				var newFin   = fin.ToString ("dd.MM.yyyy");
				var newCre   = "\"" + creName + "\"";

                var outFileDirective = string.Concat (newDebut, "; ", newFin, "; ", newCre);

				foreach (var line in lines)
				{
					if (line.StartsWith ("#OUTFILE"))
					{
						count++;

						// The match covers the dates and the quoted file name but not the number
						// or key, so the same period and file are never added twice.
						if (line.Contains (outFileDirective))
						{
							return;  // Avoir la directive #OUTFILE sur un seul fichier pour une année (createur du DossierPE)
						}
					}
					// #END and every line after it are dropped here; a single #END is appended
					// after the new directive.
					if (line.StartsWith ("#END"))
					{
						break;
					}

					outFile.Add (line);
				}

                bool isEcs = string.Compare(ecxExtension, "ecs", true) == 0;

                // For a period starting 1.7.2022 the key is 20220701. For .ecs, a period 2022–2023
                // read as the year before baseYear gives 2023*10000+2022 = 20232022, and the
                // current year gives 20222022.
                int dateKey = (debut.Year * 10000) + (debut.Month * 100) + debut.Day;
                if (isEcs)
                {
                    if (baseYear == year + 1)                       // Si c'est l'année précédente
                    {
                        dateKey = (fin.Year * 10000) + debut.Year;  // On construit ##formule## spéciale 2022 - 2023  (debut 2022 - fin 2023)
                    }
                    else if (baseYear == year)                      // Si c'est l'année actuelle
                    {
                        dateKey = (debut.Year * 10000) + debut.Year;// On construit ##formule## spéciale 2022 - 2022  (debut 2022 - fin 2022)
                    }
                    else                                            // Sinon c'est encore l'année prochaine, on ignore (on construira après le retour d'appel, lorsque le programme repassera avec la bonne année)
                    {
                        return;
                    }
                }
		
                // Produces e.g. #OUTFILE, a tab, then 3; 01.07.2022; 30.06.2023; "pe-2022.cre";
                // 20220701.
                outFile.Add (CresusGestionPEDocument.CreateOutFileDirective (creName, count, newDebut, newFin, dateKey));
                outFile.Add ("#END");


				// The file is read and written back with Encoding.Default, so its encoding is
				// kept.
				File.Delete (ecxPath);
				File.WriteAllLines (ecxPath, outFile.ToArray (), System.Text.Encoding.Default);

				// Both timestamps are set two seconds before the reference file's last write, so
				// the rewritten file does not appear newer than the document it belongs to.
				var contextTime = File.GetLastWriteTime (crvPath).AddSeconds (-2);
				File.SetLastWriteTime (ecxPath, contextTime);
				File.SetCreationTime (ecxPath, contextTime);

				CresusContext.Log ("Fixed {3}; added #OUTFILE {0} for period {1} -> {2}", count.ToString (), newDebut, newFin, ecxExtension.ToUpperInvariant ());
			}
			else
			{
				CresusContext.Log ("No fix for {1} possible, {0} misssing", creName, ecxExtension.ToUpperInvariant ());
			}
		}

		/// <summary>
		/// The count and key are formatted with the invariant culture, and the dates are inserted
		/// already formatted.
		/// </summary>
		static string CreateOutFileDirective(string creName, int count, string startDate, string endDate, int unique)
		{
			var directive = "#OUTFILE" + "\t" + count.ToString (CultureInfo.InvariantCulture) + "; " + startDate + "; " + endDate + "; " + "\"" + creName + "\"" + "; " + unique.ToString (CultureInfo.InvariantCulture);

			return directive;
		}

		/// <summary>
		/// Accepts years 1995 to 2099 only. The target is pe-YYYY plus ext; extTemplate can differ,
		/// so a .salx file can be built from an earlier .sal6. Returns null when the file is absent
		/// outside OpenOrCreate mode, when no model is found, when the templates directory is
		/// empty, or when the model copy yields no target file.
		/// </summary>
		private CresusDocument CreateDocument(string ext, string nameTemplate, string extTemplate, int year, DocumentAccessMode mode, System.Func<string, CresusDocument> action)
		{
			if ((year < 1995) ||
				(year > 2099))
			{
				throw new System.ArgumentException ("Invalid year specified");
			}

			var filename = string.Format (CultureInfo.InvariantCulture, "pe-{0}{1}", year, ext);
			var root     = this.GetDocumentDirectoryPath ();
			var path     = Path.Combine (root, filename);

			CresusDocument document = null;

			// If the derived document already exists, open it and return
			// it - no need to fall back to the one from the preceding year

			if (File.Exists (path))
			{
				document = action (path);
			}
			else if ((mode & DocumentAccessMode.OpenMask) == DocumentAccessMode.OpenOrCreate)
			{
				// Zero means no earlier year exists, since LastOrDefault on an empty sequence of
				// ints gives 0.
				var previousYear = this.FindPreviousYear (year, extTemplate);
				string model = null;
				bool useEmptyModel = false;

				if (previousYear != 0)
				{
					model = Path.Combine (root, string.Format (System.Globalization.CultureInfo.InvariantCulture, "pe-{0}{1}", previousYear, extTemplate));
				}
				else if ((mode & DocumentAccessMode.FallBackToEmptyTemplate) != 0)
				{
					// Only the model location changes: the target path was computed beforehand and
					// stays in the document folder.
					root = CresusEnvironment.GetGestionPETemplatesDirectory ();
					if (string.IsNullOrEmpty (root))
					{
						return null;
					}
					
					model = Path.Combine (root, nameTemplate + extTemplate);
					useEmptyModel = true;
				}

				if (string.IsNullOrEmpty (model) ||
					!File.Exists (model))
				{
					CresusContext.Log ("Failed to create document based on template {0}", string.IsNullOrEmpty (model) ? "<null>" : model);
				}
				else
				{
					// We have to pass access to SelectedPeriod through an inner context
					// instance as we are already buzy reading the years from the
					// properties file...

					CresusContext.CurrentPEDocument = this;

					if (useEmptyModel)
					{
						CresusContext.Log ("Create new document based on template {0}", model);
					}
					else
					{
						CresusContext.Log ("Create new document based on existing document {0}", model);
					}

					document = action (path);
					document.CreateFilesBasedOnModel (model, useEmptyModel);

					// Cleared again once the model has been copied.
					CresusContext.CurrentPEDocument = null;

					// A document whose file was not produced is not returned.
					if (!File.Exists (path))
					{
						document = null;
					}
				}
			}

			return document;
		}

		/// <summary>
		/// Finds the closest earlier year with this extension; e.g. with pe-2012, pe-2014 and
		/// pe-2016 present, asking for 2016 gives 2014.
		/// </summary>
		private int FindPreviousYear(int year, string extension)
		{
			var root = this.GetDocumentDirectoryPath ();

			var years = from file in Directory.GetFiles(root, "pe-????" + extension)
						let fileYear = CresusGestionPEDocument.ExtractYearFromFileName (file)
						where fileYear.HasValue && fileYear.Value < year
						select fileYear.Value;

			return (from x in years orderby x select x).LastOrDefault ();
		}

		/// <summary>
		/// Reads the four characters after the first three of the name without extension:
		/// pe-2014.cre and pe-2014-f.cre both give 2014. Names shorter than seven characters, or
		/// with a non-numeric part there, give null.
		/// </summary>
		private static int? ExtractYearFromFileName (string path)
		{
			var name = System.IO.Path.GetFileNameWithoutExtension (path);
			var year = name.Length >= 7 ? name.Substring (3, 4) : null;

			int i = 0;

			if (!string.IsNullOrEmpty (year) && int.TryParse (year, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out i))
			{
				return i;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Always includes pe.ini and logo.bmp without checking that they exist. It adds every file
		/// in the folder tree whose lower-cased extension is listed, skipping paths that contain
		/// '~' unless they contain " ~ ". Everything under .payment, directories included, is added
		/// as well.
		/// </summary>
		protected override IEnumerable<string> GetFilesFullPathNoCheck()
		{
			var fixedFileNames = new List<string>
			{
				"pe.ini",
				"logo.bmp"
			};

			var extensions = new HashSet<string>
			{
				".fac",		// factures (fichier modèle pour les nouveaux PE)
				".crav",	// achats et ventes (fichier modèle des nouveaux PE)
				".dba",
				".dbc",
				".dbf",
				".dbm",
				".dbn",
				".fc",		// TVA
				".cre",		// comptabilité fichier de travail (durant l'année)
				".crp",		// comptabilité fichier de l'année précédente
				".sal6",	// salaires
				".salx",	// salaires (fichier modèle des nouveaux PE)
				".ecc",		// comptabilité résultat compilé
				".ecf",		// factures (fichier modèle des nouveaux PE)
				".ecs",		// salaires (fichier modèle des nouveaux PE)
				".crav-ecf"	// achats-vente (fichier modèle des nouveaux PE)
			};

			var root = this.GetDocumentDirectoryPath ();
			var results = new List<string>();

			results.AddRange(fixedFileNames.Select(name => Path.Combine(root, name)));
			results.AddRange(from path in Directory.GetFiles(root, "*", SearchOption.AllDirectories)
							 let ext = Path.GetExtension (path).ToLowerInvariant ()
							 where extensions.Contains (ext) &&
								   (!path.Contains('~') || path.Contains(" ~ "))
							 select path);

			string payment = Path.Combine (this.GetDocumentDirectoryPath (), ".payment");
			if (Directory.Exists (payment))
			{
				results.AddRange (Directory.GetFiles (payment, "*", SearchOption.AllDirectories));
				results.AddRange (Directory.GetDirectories (payment, "*", SearchOption.AllDirectories));
			}

			return results.Distinct();
		}

		/// <summary>
		/// The shared invoicing and purchases-and-sales documents survive year changes. Accounting
		/// and salaries are reset by SelectYear and assigned on its worker thread.
		/// </summary>
		private CresusAvDocument	activeAvDocument;
		private CresusFactDocument	activeFactDocument;
		private CresusComptaDocument	activeComptaDocument;
		private CresusSalairesDocument	activeSalairesDocument;

		private int? taxMode;
	}
}
