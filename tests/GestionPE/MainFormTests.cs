using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Quanotra.CresusToolkit;
using Quanotra.ShellPE;
using Xunit;

namespace Quanotra.Tests.GestionPE
{
    public class MainFormTests
    {
        [Fact]
        public void MainWindowOpensOnTheLastFolderWithItsYearsAndModuleButtons()
        {
            var redirect = Path.Combine(Path.GetDirectoryName(typeof(CresusContext).Assembly.Location), "redirect-quanotra.ini");
            if (!File.Exists(redirect))
            {
                File.WriteAllText(redirect, Path.Combine(Path.GetTempPath(), "quanotra-tests") + "\n");
            }
            // The user's defaults (default.ini, the folder opened last) of the tests' own.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "quanotra-tests", "config"));
            CresusGestionPEDocument.DefaultLanguage = "fr";

            // A folder as the program leaves it once created and set: version 12 settings, the
            // invoicing document and two yearly accounting and salaries documents.
            int year = DateTime.Now.Year;
            string name = "PE " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string ini = CresusEnvironment.GetGestionPESettingsFilePath(name);
            File.WriteAllText(ini, "Version: 12\nEntreprise.Nom: Exemple SA\nEntreprise.Adresse: Rue du Lac 1\nEntreprise.NPA: 1400\nEntreprise.Localité: Yverdon\nEntreprise.Canton: VD\nTVA.Mode: 2\n");
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(ini), "pe.fac"), "");
            foreach (int y in new[] { year - 1, year })
            {
                string doc = Path.Combine(Path.GetDirectoryName(ini), "pe-" + y);
                File.WriteAllText(doc + ".cre", "");
                File.WriteAllText(doc + ".salx", "");
                File.WriteAllText(doc + ".crp", string.Format("DATEBEG=01.01.{0}\nDATEEND=31.12.{0}\nBEGIN=COMPTES\nEND=COMPTES\n", y));
            }
            File.WriteAllText(CresusEnvironment.GetSettingsPath(), "DocumentName: " + name + "\n");

            string title = null;
            string[] shown = null;
            string[] years = null;
            Exception error = null;

            var thread = new Thread(() =>
            {
                try
                {
                    using (var form = new MainForm())
                    {
                        form.Show();
                        Func<string, Control> find = id => form.Controls.Find(id, true).Single();
                        var modules = new[] { "startComptaButton", "startSalairesButton", "startFactButton", "startAvButton" }.Select(find).ToArray();

                        // The year's documents are looked up on another thread; the buttons follow.
                        for (var until = DateTime.Now.AddSeconds(30); !modules.Take(3).All(b => b.Enabled) && DateTime.Now < until; Thread.Sleep(10))
                        {
                            Application.DoEvents();
                        }

                        title = form.Text;
                        shown = new[] { find("labelFolderName").Text, find("showSettingsButton").Enabled.ToString() }
                            .Concat(modules.Select(b => b.Text + (b.Visible ? "" : " hidden") + (b.Enabled ? "" : " disabled")))
                            .Concat(form.Controls.Cast<Control>().Where(c => c.Visible && !form.ClientRectangle.Contains(c.Bounds)).Select(c => c.Name + " outside"))
                            .ToArray();
                        years = ((ComboBox) find("yearComboBox")).Items.Cast<string>().Select(s => s.Trim()).Concat(new[] { find("yearComboBox").Text.Trim() }).ToArray();

                        form.Close();
                    }
                }
                catch (Exception e)
                {
                    error = e;
                }
                finally
                {
                    CresusContext.DefineMainWindow(null);
                    CresusContext.EnablePE = false;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();

            Assert.Null(error);
            Assert.Equal(string.Format("Crésus Gestion PE - {0} - {1}", name, year), title);
            Assert.Equal(new[] { name, "True", "Comptabilité", "Salaires", "Facturation", "Achats et ventes hidden disabled" }, shown);
            Assert.Equal(new[] { year - 1, year, year + 1, year }.Select(y => y.ToString()), years);
        }
    }
}
