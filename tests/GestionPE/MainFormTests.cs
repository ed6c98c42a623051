/*
 * Checks what the main window shows when it opens on a folder made by MainWindow.NewFolder. One
 * test runs the window in this process through MainWindow.Run; the other starts CrashHost in a
 * process of its own, so that the program's own Main reads the language from its command line.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Quanotra.ShellPE;
using Xunit;

namespace Quanotra.Tests.GestionPE
{
    [Collection("GestionPE")]
    public class MainFormTests
    {
        [Fact]
        public void MainWindowOpensOnTheLastFolderWithItsYearsAndModuleButtons()
        {
            int year = DateTime.Now.Year;
            string name = MainWindow.NewFolder(1, year - 1, year);

            string title = null;
            string[] shown = null;
            string[] years = null;

            MainWindow.Run(form =>
            {
                Func<string, Control> find = id => MainWindow.Find<Control>(form, id);
                var modules = new[] { "startComptaButton", "startSalairesButton", "startFactButton", "startAvButton" }.Select(find).ToArray();

                // The year's documents are looked up on another thread; the buttons follow.
                MainWindow.WaitUntil(() => modules.Take(3).All(b => b.Enabled));

                title = form.Text;
                shown = new[] { find("labelFolderName").Text, find("showSettingsButton").Enabled.ToString() }
                    .Concat(modules.Select(b => b.Text + (b.Visible ? "" : " hidden") + (b.Enabled ? "" : " disabled")))
                    .Concat(form.Controls.Cast<Control>().Where(c => c.Visible && !form.ClientRectangle.Contains(c.Bounds)).Select(c => c.Name + " outside"))
                    .ToArray();
                // The trimmed items, then the selected text: e.g. in 2025 the items 2024, 2025 and
                // 2026 with 2025 selected, the year after the last document offered too.
                years = ((ComboBox) find("yearComboBox")).Items.Cast<string>().Select(s => s.Trim()).Concat(new[] { find("yearComboBox").Text.Trim() }).ToArray();
            });

            Assert.Equal(string.Format("Crésus Gestion PE - {0} - {1}", name, year), title);
            Assert.Equal(new[] { name, "True", "Comptabilité", "Salaires", "Facturation", "Achats et ventes hidden disabled" }, shown);
            Assert.Equal(new[] { year - 1, year, year + 1, year }.Select(y => y.ToString()), years);
        }

        [Fact]
        public void MainWindowStartedWithLangDeShowsItsButtonsInGerman()
        {
            int year = DateTime.Now.Year;
            MainWindow.NewFolder(1, year - 1, year);
            // CrashHost runs the program's own Main, which reads -lang=de from the command line; the window has no
            // button named "none": CrashHost writes the texts of its buttons, then closes it.
            var run = new ProcessStartInfo(Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "CrashHost.exe"), "none -lang=de")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                StandardOutputEncoding = Encoding.UTF8,
            };

            using (var program = Process.Start(run))
            {
                bool exited = program.WaitForExit(120000);
                if (!exited)
                {
                    // Killed when it has not ended, so that reading its output cannot hang.
                    program.Kill();
                }
                Assert.True(exited, "Timed out");
                // CrashHost ends with the program's own exit code, so 0 means the program closed
                // without reporting a crash.
                Assert.Equal(0, program.ExitCode);
                // Only visible buttons, in tab order, joined with "|".
                Assert.Equal("Buchhaltung|Löhne|Fakturierung|Mandanten...|Einstellungen...|Sicherungen...|Updates...|Fernwartung", program.StandardOutput.ReadToEnd().Trim());
            }
        }
    }
}
