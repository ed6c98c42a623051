/*
 * Tests the yearly documents of a company folder built by a shared test helper, whose Crp helper
 * writes the accounting plan files. The tests cover creating next year's accounting document
 * through the module, copying a new invoicing document from the templates, reading accounts and
 * periods, rewriting the output directives of the invoicing export file, and the errors for
 * documents that can't be opened or created.
 */
using System;
using System.IO;
using System.Linq;
using Quanotra.CresusToolkit;
using Xunit;

namespace Quanotra.Tests.Toolkit
{
	public class DocumentTests
	{
		[Fact]
		public void NewYearIsCreatedByTheModuleFromThePreviousYear()
		{
			var pe = ToolkitData.NewFolder ("pe-2023.cre", "compta", "pe-2023.crp", ToolkitData.Crp ("01.01.2023", "31.12.2023"));

			// The module is launched to create the new year, and its logged arguments are checked
			// below.
			pe.CreateMissingDocument (CresusSoftware.Compta, 2024);

			var dir = pe.GetDocumentDirectoryPath ();
			Assert.Equal (Path.Combine (dir, "pe-2024.cre"), pe.ComptaDocument.GetDocumentPath ());
			Assert.Equal ("compta", File.ReadAllText (pe.ComptaDocument.GetDocumentPath ()));
			// The log fields are tab-separated: the new document, the previous year's document
			// after /basedon:, and the tax mode after /tva:.
			Assert.Equal (new [] { Path.Combine (dir, "pe-2024.cre"), "/basedon:" + Path.Combine (dir, "pe-2023.cre"), "/tva:2" },
				ToolkitData.ModuleLog ("Compta/CRESUS.EXE", dir).Split ('\t'));
			Assert.Equal (new [] { 2023, 2024 }, pe.GetDefinedPeriods ().Select (p => p.End.Year));
		}

		[Fact]
		public void NewInvoicingDocumentIsCopiedFromTheTemplates()
		{
			var pe = ToolkitData.NewFolder ();

			// Join waits for the selection's work to finish before the file is checked.
			pe.SelectYear (2024, null).Join ();

			Assert.Equal (Path.Combine (pe.GetDocumentDirectoryPath (), "pe.fac"), pe.FactDocument.GetDocumentPath ());
			Assert.True (File.Exists (pe.FactDocument.GetDocumentPath ()));
		}

		[Fact]
		public void AccountsAndPeriodsAreReadFromTheYearlyDocuments()
		{
			// Account lines have four fields separated by semicolons. In the 2024 plan, only 1000
			// is an account, 1 appears only among titles and groups, and 2 and 3 appear in neither
			// list.
			var pe = ToolkitData.NewFolder (
				"pe-2023.cre", "", "pe-2023.crp", ToolkitData.Crp ("01.07.2023", "30.06.24", "1000;Caisse;2;1", "10;Actifs;2;16", "2000;Fournisseurs;4;0"),
				"pe-2024.cre", "", "pe-2024.crp", ToolkitData.Crp ("01.07.2024", "30.06.2025", "1000;Caisse;2;0", "1;Titre;2;8", "2;Ni titre ni groupe;2;24", "3;Inconnu;64;0"));

			// Selecting 2024 makes the accounting document read pe-2024.crp, so the 2023 account
			// lines play no part in the checks below.
			pe.SelectPeriodCompta (2024);

			Assert.Equal (new [] { "1000" }, pe.GetAccounts ().Select (a => a.Number));
			Assert.Equal (new [] { "1000", "1" }, pe.ComptaDocument.GetAccountsTitlesAndGroups ().Select (a => a.Number));
			// The 2023 end date is written with a two-digit year, 30.06.24, and still parses to
			// the full year.
			Assert.Equal (new [] { new PeriodDefinition (new DateTime (2023, 7, 1), new DateTime (2024, 6, 30)), new PeriodDefinition (new DateTime (2024, 7, 1), new DateTime (2025, 6, 30)) },
				pe.GetDefinedPeriods ());
			// Without an open accounting document, the latest year's file gives the accounts.
			Assert.Equal (new [] { "1000" }, new CresusGestionPEDocument (pe.GetDocumentPath ()) { TaxMode = 2 }.GetAccounts ().Select (a => a.Number));
		}

		[Fact]
		public void EcfGetsOneOutfileDirectivePerPeriodTouchingTheYear()
		{
			var pe = ToolkitData.NewFolder (
				"pe-2023.cre", "", "pe-2023.crp", ToolkitData.Crp ("01.07.2023", "30.06.2024"),
				"pe-2024.cre", "", "pe-2024.crp", ToolkitData.Crp ("01.07.2024", "30.06.2025"),
				"pe.fac", "", "pe.ecf", "#HEADER\n#OUTFILE\told\n#END\nafter\n");
			var ecf = Path.Combine (pe.GetDocumentDirectoryPath (), "pe.ecf");

			// Called twice to show it is idempotent: the second call adds no duplicate directives.
			pe.FixFacturationEcf (2024);
			pe.FixFacturationEcf (2024);

			// The old directive stays and one directive per period touching the year goes before
			// #END; the fields are an index, both dates, the file name and the start date as
			// yyyymmdd. The line after #END is dropped.
			Assert.Equal (new []
			{
				"#HEADER", "#OUTFILE\told",
				"#OUTFILE\t2; 01.07.2023; 30.06.2024; \"pe-2023.cre\"; 20230701",
				"#OUTFILE\t3; 01.07.2024; 30.06.2025; \"pe-2024.cre\"; 20240701",
				"#END"
			}, File.ReadAllLines (ecf));
		}

		[Fact]
		public void DocumentsRefuseWhatTheyCannotOpenOrCreate()
		{
			var pe = ToolkitData.NewFolder ("pe-2024.crp", "NUM=1\n");

			// The year 1990 throws ArgumentException, while creating the AchatsVentes document for
			// 2024 throws InvalidOperationException.
			Assert.Throws<ArgumentException> (() => pe.CreateMissingDocument (CresusSoftware.Compta, 1990));
			Assert.Throws<InvalidOperationException> (() => pe.CreateMissingDocument (CresusSoftware.AchatsVentes, 2024));
			Assert.Throws<InvalidOperationException> (() => new CresusGestionPEDocument (pe.GetDocumentPath ()).GetAccounts ());
			// A model file that doesn't exist gives ArgumentException.
			Assert.Throws<ArgumentException> (() => new CresusComptaDocument (Path.Combine (pe.GetDocumentDirectoryPath (), "pe-2025.cre")).CreateFilesBasedOnModel ("missing.cre", false));

			File.WriteAllText (Path.Combine (pe.GetDocumentDirectoryPath (), "pe-2024.crp"), "BEGIN=COMPTES\nNUM=1\nEND=COMPTES\n");
			var compta = new CresusComptaDocument (Path.Combine (pe.GetDocumentDirectoryPath (), "pe-2024.cre"));
			// ToList forces the enumeration, so the FormatException from the malformed account
			// block is raised inside the lambda.
			Assert.Throws<FormatException> (() => compta.GetAccounts ().ToList ());
			// A date with one-digit day and month is refused.
			Assert.Throws<FormatException> (() => CresusComptaDocument.ParseDate ("1.1.2024"));
		}
	}
}
