/*
 * Tests automatic backups of a company document folder built by a shared test helper. One test
 * zips the folder and restores it under another name. The other sets the process-wide
 * CresusContext.AutoBackup, registers a module run, launches it and waits for its exit event. It
 * then waits for pending document operations before it inspects the backup files.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Quanotra.CresusToolkit;
using Xunit;

namespace Quanotra.Tests.Toolkit
{
	public class BackupTests
	{
		[Fact]
		public void AFolderIsZippedAndRestoredUnderAnotherName()
		{
			var pe = ToolkitData.NewFolder ("pe-2024.cre", "compta", "pe.edb/pe.dba", "av", "pe.edb/pe.txt", "not backed up", ".payment/a/b.xml", "<b/>");
			var backup = new AutoBackup ();

			// pe.txt is not restored: the listing below holds only the .dba file, the .cre file,
			// the .payment file and a pe.ini.
			var zip = backup.BackupFiles (pe);

			Assert.Equal (new [] { zip }, AutoBackup.GetBackupFiles (pe.FolderName, ".pe-backup"));
			var restored = "R" + Guid.NewGuid ().ToString ("N");
			// Restoring under a fresh random name avoids clashing with earlier runs.
			var files = backup.UncompressFiles (zip, CresusEnvironment.GetGestionPERootDataDirectory (), restored);

			var dir = CresusEnvironment.GetGestionPEDataDirectory (restored);
			Assert.Equal (new [] { ".payment/a/b.xml", "pe-2024.cre", "pe.edb/pe.dba", "pe.ini" },
				files.Select (f => f.Substring (dir.Length + 1)).OrderBy (f => f, StringComparer.Ordinal));
			Assert.Equal ("av", File.ReadAllText (Path.Combine (dir, "pe.edb", "pe.dba")));
			// The restored pe.ini lists the year of pe-2024.cre.
			Assert.Equal (new [] { 2024 }, new CresusGestionPEDocument (Path.Combine (dir, "pe.ini")).GetYears ());
		}

		[Fact]
		public void DocumentsChangedWhileTheirModuleRanAreBackedUpWhenItExits()
		{
			var pe = ToolkitData.NewFolder ("pe-2024.salx", "salaires", "pe-2024.ecs", "#END", "pe-2023.salx", "");
			var dir = pe.GetDocumentDirectoryPath ();
			var document = new CresusSalairesDocument (Path.Combine (dir, "pe-2024.salx"));
			// The module starts in the registry's WorkingDir, else C:\Documents Crésus: here, the folder.
			var instance = new CresusInstance (CresusEnvironment.GetCresusSoftwareInfo (CresusSoftware.Salaires)) { WorkingDirectory = dir };
			var exited = new ManualResetEvent (false);
			instance.ProcessExited += (sender, e) => exited.Set ();
			CresusContext.AutoBackup = new AutoBackup ();

			CresusContext.AutoBackup.NotifyAboutToStart (instance, document);
			File.SetLastWriteTimeUtc (document.GetDocumentPath (), DateTime.UtcNow.AddMinutes (-5));
			instance.Start (document);

			// Waits up to a minute for the module to exit; the module log then has to name the
			// document it was started with.
			Assert.True (exited.WaitOne (60000));
			Assert.Equal (document.GetDocumentPath (), ToolkitData.ModuleLog ("Salaires/salaires8.exe", dir));
			// WaitForOperationsReady is called before the zip is looked for, and the check that
			// follows relies on it.
			document.WaitForOperationsReady ();
			var zip = Assert.Single (AutoBackup.GetBackupFiles (pe.FolderName, ".zip"));
			var unzipped = Path.Combine (Path.GetTempPath (), Guid.NewGuid ().ToString ("N"));
			// Only the 2024 salary files are in this zip; pe-2023.salx is left out.
			Assert.Equal (new [] { "pe-2024.salx", "pe-2024.ecs" }, Quanotra.ZipMe.Program.Uncompress (zip, unzipped, name => name).Select (Path.GetFileName));

			// On quitting, the folders of the changed documents are backed up whole.
			AutoBackup.BackupAllChangedDocuments ();
			Assert.Single (AutoBackup.GetBackupFiles (pe.FolderName, ".pe-backup"));
		}
	}
}
