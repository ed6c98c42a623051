/*
 * Each test makes a folder with MainWindow.NewFolder, which also makes it the one opened first,
 * then drives the main window inside MainWindow.Run. MainWindow.When arms a timer on the window's
 * thread before the click that shows a dialog, because that click does not return until the dialog
 * closes; the timer answers the dialog meanwhile. What the job sees is copied into locals and
 * asserted only after Run has closed the window. The files left in the folder, the settings file
 * and the lines ToolkitData.ModuleLog returns for a module show what the program did.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Quanotra.CresusToolkit;
using Quanotra.Tests.Toolkit;
using Xunit;

namespace Quanotra.Tests.GestionPE
{
    /// <summary>
    /// The main window's jobs on folders and modules, driven as a user drives them: buttons clicked, dialogs
    /// answered while the program waits on them.
    /// </summary>
    [Collection("GestionPE")]
    public class FolderJobsTests
    {
        /// <summary>
        /// Read once for the class; folder years, expected titles and file names all derive from
        /// it, e.g. in 2025 the first test creates a folder whose first year is 2026, so its files
        /// are pe-2026.*.
        /// </summary>
        static readonly int year = DateTime.Now.Year;

        [Fact]
        public void NewFolderGetsItsSettingsAndTheFirstYearsDocuments()
        {
            // This folder only serves to show that an existing folder's name is refused.
            string existing = MainWindow.NewFolder(1, year);
            // "N" plus eight hex digits: no existing folder has it, and it holds only plain
            // characters, so the dialog accepts it.
            string name = "N" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string first = "pe-" + (year + 1);
            bool[] accepted = null;
            string title = null;

            MainWindow.Run(form =>
            {
                // Both handlers are armed before the click at the end: the selection dialog's new
                // button opens the creation dialog, which the second handler fills in.
                MainWindow.When("DocumentSelectionForm", dialog => MainWindow.Click(dialog, "newButton"));
                MainWindow.When("DocumentCreationForm", dialog =>
                {
                    var text = MainWindow.Find<TextBox>(dialog, "textBoxName");
                    var ok = MainWindow.Find<Button>(dialog, "okButton");
                    // Only a name of plain characters, of no existing folder, is accepted.
                    accepted = new[] { "a/b", existing, name }.Select(n => { text.Text = n; return ok.Enabled; }).ToArray();
                    // The two choices clicked here are expected to end up as TVA.Mode: 3 in
                    // pe.ini, where NewFolder's folders carry mode 2.
                    MainWindow.Find<RadioButton>(dialog, "radioButtonSoumis").PerformClick();
                    MainWindow.Find<RadioButton>(dialog, "radioButtonRecu").PerformClick();
                    // The first year is one past the current one, so the documents made are named
                    // pe-(year+1).
                    MainWindow.Find<NumericUpDown>(dialog, "numericUpDownYear").Value = year + 1;
                    ok.PerformClick();
                });
                MainWindow.Click(form, "selectDocButton");
                // The folder's files appear after the dialog has closed; this pumps the window's
                // messages until the salaries document exists.
                MainWindow.WaitUntil(() => File.Exists(MainWindow.Folder(name, first + ".salx")));
                title = form.Text;
            });

            // "a/b" is refused for its slash, the existing folder's name because it is taken, and
            // the fresh name accepted.
            Assert.Equal(new[] { false, false, true }, accepted);
            Assert.Equal(string.Format("Crésus Gestion PE - {0} - {1}", name, year + 1), title);
            Assert.Contains("TVA.Mode: 3", File.ReadAllLines(MainWindow.Folder(name, "pe.ini")));
            // Ordinal order puts pe-2026.* before pe.ecf, pe.fac and pe.ini, since '-' sorts
            // before '.'.
            Assert.Equal(new[] { first + ".cre", first + ".crp", first + ".ecs", first + ".salx", "pe.ecf", "pe.fac", "pe.ini" },
                Directory.GetFiles(MainWindow.Folder(name)).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal));
            // The accounting module is expected to be started on the templates' pe-2014-f.cre as
            // base, with mode 3 and the new year, each argument set off by tabs.
            Assert.Contains("\t/basedon:" + Path.Combine(CresusEnvironment.GetGestionPETemplatesDirectory(), "pe-2014-f.cre") + "\t/tva:3\t/new:" + (year + 1) + "\t",
                ToolkitData.ModuleLog("Compta/CRESUS.EXE", MainWindow.Folder(name, first + ".cre")));
        }

        [Fact]
        public void FolderLabelOpensTheFolderChosenWhenNoneIsOpen()
        {
            string name = MainWindow.NewFolder(1, year);
            // The settings name a folder that does not exist, so the window opens with no folder
            // and its label shows the prompt instead.
            File.WriteAllText(CresusEnvironment.GetSettingsPath(), "DocumentName: gone\n");
            string[] shown = null;

            MainWindow.Run(form =>
            {
                var label = MainWindow.Find<Label>(form, "labelFolderName");
                string before = label.Text;
                MainWindow.When("DocumentSelectionForm", dialog =>
                {
                    MainWindow.Find<ListBox>(dialog, "listBoxFolders").SelectedItem = name;
                    MainWindow.Click(dialog, "openButton");
                });
                // A label has no PerformClick and OnClick is protected, so it is called through
                // reflection to raise Click as a user's click would.
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(label, new object[] { EventArgs.Empty });
                // The module button is enabled once the chosen folder's documents have been looked
                // up, so label and title are read only after that.
                MainWindow.WaitUntil(() => MainWindow.Find<Button>(form, "startComptaButton").Enabled);
                shown = new[] { before, label.Text, form.Text };
            });

            Assert.Equal(new[] { "Cliquez ici pour choisir un dossier", name, string.Format("Crésus Gestion PE - {0} - {1}", name, year) }, shown);
            // The folder chosen is written back to the settings, so the window opens on it next
            // time.
            Assert.Contains("DocumentName: " + name, File.ReadAllLines(CresusEnvironment.GetSettingsPath()));
        }

        [Fact]
        public void ExampleFolderIsRestoredUnderTheNameGiven()
        {
            string existing = MainWindow.NewFolder(1, year);
            string name = "Ex " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string[] given = null;
            bool[] onExisting = null;
            string title = null;

            MainWindow.Run(form =>
            {
                MainWindow.When("DocumentSelectionForm", dialog => MainWindow.Click(dialog, "exampleButton"));
                MainWindow.When("BackupRestoreMandatForm", dialog =>
                {
                    var text = MainWindow.Find<TextBox>(dialog, "textBoxMandat");
                    var ok = MainWindow.Find<Button>(dialog, "buttonOK");
                    // The dialog offers the templates' example backup and "Exemple PE" as the
                    // name.
                    given = new[] { MainWindow.Find<TextBox>(dialog, "textBoxFilename").Text, text.Text };
                    // An existing folder is only replaced once the user confirms it.
                    text.Text = existing;
                    onExisting = new[] { MainWindow.Find<CheckBox>(dialog, "checkBoxConfirmation").Visible, ok.Enabled };
                    // A fresh name needs no confirmation, so OK is enabled for it.
                    text.Text = name;
                    ok.PerformClick();
                });
                MainWindow.Click(form, "selectDocButton");
                // No wait here: the title is expected to name the restored folder once the click
                // returns.
                title = form.Text;
            });

            Assert.Equal(new[] { Path.Combine(CresusEnvironment.GetGestionPETemplatesDirectory(), "exemple.pe-backup"), "Exemple PE" }, given);
            Assert.Equal(new[] { true, false }, onExisting);
            Assert.Equal(string.Format("Crésus Gestion PE - {0} - {1}", name, year), title);
            Assert.Contains("Entreprise.Nom: Exemple SA", File.ReadAllLines(MainWindow.Folder(name, "pe.ini")));
            // The backup's documents carry the year 2025, whatever the current year.
            Assert.True(new[] { "pe-2025.cre", "pe-2025.crp", "pe-2025.salx", "pe.fac" }.All(f => File.Exists(MainWindow.Folder(name, f))));
        }

        [Fact]
        public void YearChosenIsRememberedAndItsDocumentsOpened()
        {
            // Two years, the last and the current one; the window opens on the current one.
            string name = MainWindow.NewFolder(1, year - 1, year);
            string title = null;

            MainWindow.Run(form =>
            {
                var years = MainWindow.Find<ComboBox>(form, "yearComboBox");
                // Items are trimmed before comparing; Single throws unless the year is listed
                // exactly once.
                years.SelectedItem = years.Items.Cast<string>().Single(y => y.Trim() == (year - 1).ToString());
                // The salaries document is set once the chosen year's documents have been looked
                // up; the title is read after that.
                MainWindow.WaitUntil(() => form.Document.SalairesDocument != null);
                title = form.Text;
                MainWindow.Click(form, "startSalairesButton");
                // Waits for the started module to end before Run closes the window.
                MainWindow.WaitUntil(() => !form.HasRunningInstances);
            });

            Assert.Equal(string.Format("Crésus Gestion PE - {0} - {1}", name, year - 1), title);
            Assert.Contains("ActiveYear: " + (year - 1), File.ReadAllLines(CresusEnvironment.GetSettingsPath()));
            // The salaries module is expected to start on the chosen year's .salx, not the current
            // year's.
            Assert.StartsWith("/key:\t" + MainWindow.Folder(name, "pe-" + (year - 1) + ".salx") + "\t/PE:", ToolkitData.ModuleLog("Salaires/salaires8.exe", name));
        }

        [Fact]
        public void ModuleStartsOnTheYearAndWhatItChangedIsBackedUpOnExitAndOnClose()
        {
            string name = MainWindow.NewFolder(1, year);
            string cre = MainWindow.Folder(name, "pe-" + year + ".cre");
            // Backups go to a Backup folder beside the root data directory, one subfolder per
            // folder name.
            string backups = Path.Combine(Path.GetDirectoryName(CresusEnvironment.GetGestionPERootDataDirectory()), "Backup", name);
            bool[] during = null;
            bool after = false;

            MainWindow.Run(form =>
            {
                var picture = MainWindow.Find<PictureBox>(form, "pictureBoxCompta");
                var years = MainWindow.Find<ComboBox>(form, "yearComboBox");
                MainWindow.WaitUntil(() => MainWindow.Find<Button>(form, "startComptaButton").Enabled);
                MainWindow.Click(form, "startComptaButton");
                // The module saves the year's accounting while it runs.
                File.WriteAllText(cre, "changed");
                // While the module runs, its picture shows and the year cannot be changed.
                during = new[] { picture.Visible, years.Enabled };
                // Exactly one file means only the module's exit backup so far; the second comes
                // when Run closes the window.
                MainWindow.WaitUntil(() => !picture.Visible && Directory.Exists(backups) && Directory.GetFiles(backups).Length == 1);
                after = years.Enabled;
            });

            Assert.Equal(new[] { true, false }, during);
            Assert.True(after);
            Assert.StartsWith("/key:\t" + cre + "\t/PE:", ToolkitData.ModuleLog("Compta/CRESUS.EXE", cre));
            // Dated backups: the document that changed when the module exited, the whole folder when the window closed.
            Assert.Equal(new[] { name + ".pe-backup", "pe-" + year + ".cre.zip" }, Directory.GetFiles(backups).Select(f => Path.GetFileName(f).Substring(20)).OrderBy(f => f, StringComparer.Ordinal));
        }

        [Fact]
        public void NewYearIsMadeFromTheLastOnlyWhenTheUserAgrees()
        {
            string name = MainWindow.NewFolder(1, year);
            // NewFolder made only the current year, so next year's accounting does not exist yet.
            string next = MainWindow.Folder(name, "pe-" + (year + 1) + ".cre");
            var made = new List<bool>();

            MainWindow.Run(form =>
            {
                var years = MainWindow.Find<ComboBox>(form, "yearComboBox");
                years.SelectedItem = years.Items.Cast<string>().Single(y => y.Trim() == (year + 1).ToString());
                // The year's documents are looked up on another thread, the salaries' last.
                MainWindow.WaitUntil(() => File.Exists(Path.ChangeExtension(next, ".ecs")));
                // The first run answers No, which must leave no document; the second answers Yes.
                // Each handler is armed before the click, which waits on the question.
                foreach (var answer in new[] { "No", "Yes" })
                {
                    MainWindow.When("MessageBoxForm", dialog => dialog.Controls.OfType<Button>().Single(b => b.Text == answer).PerformClick());
                    MainWindow.Click(form, "startComptaButton");
                    // Checked as soon as the click returns, before any module has run.
                    made.Add(File.Exists(next));
                }
                MainWindow.WaitUntil(() => !form.HasRunningInstances);
            });

            Assert.Equal(new[] { false, true }, made);
            // NewFolder's periods begin in January, so the new year's period begins on 1 January
            // of the next year.
            Assert.Contains("DATEBEG=01.01." + (year + 1), File.ReadAllLines(Path.ChangeExtension(next, ".crp")));
            // ModuleLog's second argument picks which line is returned: the creation line must
            // name the current year's .cre as base.
            Assert.Contains("\t/basedon:" + MainWindow.Folder(name, "pe-" + year + ".cre") + "\t", ToolkitData.ModuleLog("Compta/CRESUS.EXE", "\t" + next + "\t/basedon:"));
            Assert.StartsWith("/key:\t" + next + "\t/PE:", ToolkitData.ModuleLog("Compta/CRESUS.EXE", "\t" + next + "\t/PE:"));
        }

        [Fact]
        public void PeriodChosenWhenTwoTouchTheYearIsTheOneOpened()
        {
            // Periods run from 1 July to 30 June, so both last year's and this year's periods
            // touch the current year and the program asks which to open.
            string name = MainWindow.NewFolder(7, year - 1, year);
            string[] periods = null;

            MainWindow.Run(form =>
            {
                MainWindow.When("ComptaPeriodForm", dialog =>
                {
                    periods = new[] { "radioButtonPeriod1", "radioButtonPeriod2" }.Select(id => MainWindow.Find<RadioButton>(dialog, id).Text).ToArray();
                    // The first choice is the earlier period, the one that began last year.
                    MainWindow.Find<RadioButton>(dialog, "radioButtonPeriod1").PerformClick();
                    MainWindow.Click(dialog, "okButton");
                });
                MainWindow.WaitUntil(() => form.Document.ComptaDocument != null);
                MainWindow.Click(form, "startComptaButton");
                MainWindow.WaitUntil(() => !form.HasRunningInstances);
            });

            // Expected: 1 July year-1 to 30 June year, then 1 July year to 30 June year+1.
            Assert.Equal(new[] { year - 1, year }.Select(y => string.Format("Exercice du {0} au {1}", new DateTime(y, 7, 1).ToShortDateString(), new DateTime(y + 1, 6, 30).ToShortDateString())), periods);
            // The accounting module is expected to open the earlier period's document,
            // pe-(year-1).cre.
            Assert.StartsWith("/key:\t" + MainWindow.Folder(name, "pe-" + (year - 1) + ".cre") + "\t/PE:", ToolkitData.ModuleLog("Compta/CRESUS.EXE", name));
        }
    }
}
