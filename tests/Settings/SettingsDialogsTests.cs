/*
 * Builds each dialog on a throwaway folder made by Folder: pe.ini, an empty pe.crav or pe.fac, and
 * a chart of six accounts. Controls are reached by name through Get. Private and protected members
 * of MainForm, SettingsFormV12 and Control are reached by reflection. Modal windows that a click
 * opens are answered through WhenOpen, which must be set up before the click, because the click
 * does not return until the modal loop ends. Results are checked on the settings object or, after
 * Serialize, on the "Key: value" lines of pe.ini.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Quanotra.CresusToolkit;
using Quanotra.ShellPE;
using Quanotra.ShellPE.AppSettings;
using Xunit;

namespace Quanotra.Tests.Settings
{
    /// <summary>
    /// GestionPE's settings dialogs on a folder of their own: a dialog is built on the folder's
    /// document and settings as MainForm builds it, driven through its controls, and saved to pe.ini.
    /// </summary>
    [Collection("WinForms")]
    public class SettingsDialogsTests : IDisposable
    {
        /// <summary>
        /// A folder unique to each test instance, created only when Folder runs, which is why
        /// Dispose checks that it exists.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "pe-settings-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(this.dir))
            {
                Directory.Delete(this.dir, true);
            }
        }

        [Fact]
        public void V11DialogSavesTypedFieldsAndRefusesWrongOnes()
        {
            var doc = this.Folder(true);
            var settings = GlobalSettingsV11.Deserialize(doc);
            using (var form = new SettingsFormV11(doc, settings))
            {
                // The form is shown before its controls are driven, as it is when opened in use.
                form.Show();
                var npa = Get<TextBox>(form, "textBoxEntrepriseNPA");
                // "14" has too few digits for a postcode, so validation fails and the description
                // box shows the NPA message.
                npa.Text = "14";
                // ValidationConstraints.None validates every child control, whatever its
                // visibility or enabled state.
                Assert.False(form.ValidateChildren(ValidationConstraints.None));
                Assert.Equal(Quanotra.ShellPE.Resources.ValidationProcedureResources.NPA, Get<RichTextBox>(form, "richTextDescription").Text);

                npa.Text = "1400";
                Get<TextBox>(form, "textBoxEntrepriseNom").Text = "Menuiserie Dupont";
                // Setting SelectedItem to "EUR" relies on the combo box listing that value.
                Get<ComboBox>(form, "comboBoxFinanceMonnaieBase").SelectedItem = "EUR";
                Assert.True(form.ValidateChildren(ValidationConstraints.None));
                Get<Button>(form, "acceptButton").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // The dialog edits the settings object; pe.ini is written here by Serialize, after the
            // form is closed.
            GlobalSettingsV11.Serialize(doc, settings);

            var ini = File.ReadAllLines(doc.GetDocumentPath());
            Assert.Contains("Entreprise.Nom: Menuiserie Dupont", ini);
            Assert.Contains("Entreprise.NPA: 1400", ini);
            Assert.Contains("Finance.MonnaieBase: EUR", ini);
        }

        [Fact]
        public void V12DialogMarksRequiredFieldsAndSavesTypedFields()
        {
            var doc = this.Folder(false);
            var settings = GlobalSettingsV12.Deserialize(doc);
            using (var form = new SettingsFormV12(doc, settings))
            {
                form.Show();
                // The dialog keeps its ErrorProvider in a private field, read here by reflection.
                var errors = (ErrorProvider)typeof(SettingsFormV12).GetField("errorProvider", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                var localite = Get<TextBox>(form, "textBoxEntrepriseLocalité");
                // The empty Localité field is already marked as required right after Show, before
                // any validation.
                Assert.Equal(Quanotra.ShellPE.Resources.ValidationProcedureResources.Required, errors.GetError(localite));

                localite.Text = "Yverdon";
                Get<TextBox>(form, "textBoxEntrepriseEmail").Text = "info@dupont.ch";
                Assert.True(form.ValidateChildren(ValidationConstraints.None));
                // Once the field is valid, its error text is the empty string, not null.
                Assert.Equal("", errors.GetError(localite));
                Get<Button>(form, "acceptButton").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            GlobalSettingsV12.Serialize(doc, settings);

            var ini = File.ReadAllLines(doc.GetDocumentPath());
            Assert.Contains("Entreprise.Localité: Yverdon", ini);
            Assert.Contains("Entreprise.Email: info@dupont.ch", ini);
        }

        [Fact]
        public void MainFormFillsDefaultAccountsAndFoldersBeforeTheV11Dialog()
        {
            var doc = this.Folder(true);
            var settings = GlobalSettingsV11.Deserialize(doc);
            // Private static method, invoked with the folder name, the settings and the folder's
            // account list.
            typeof(MainForm).GetMethod("SetupDefaultSettingsV11", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                .Invoke(null, new object[] { doc.FolderName, settings, doc.GetAccounts().ToList() });
            try
            {
                Assert.Equal("3800", settings.Compte.EscompteAccordé);  // "3900|3800": the one this chart holds
                Assert.Equal("4200", settings.Compte.ArticleDébit);
                // The documents path is made absolute, ends with the folder name, and the
                // directory is created.
                Assert.True(Path.IsPathRooted(settings.Doc.Chemin));
                Assert.EndsWith(doc.FolderName, settings.Doc.Chemin);
                Assert.True(Directory.Exists(settings.Doc.Chemin));
            }
            finally
            {
                // Directory.Delete without recursion needs both created folders to be empty; it
                // runs in finally so a failed assertion still removes them.
                Directory.Delete(settings.Doc.Chemin);
                Directory.Delete(settings.Yb.Chemin);
            }
        }

        [Fact]
        public void ValidationRulesAcceptValidAndRefuseWrongValues()
        {
            // Each rule returns null for a valid value and an error message otherwise; IsMultiLine
            // accepts three lines and refuses four.
            Assert.Null(ValidatingProcedure.IsMultiLine("Rue 1\r\nCase 2\r\nEtage 3", 3));
            Assert.NotNull(ValidatingProcedure.IsMultiLine("1\r\n2\r\n3\r\n4", 3));
            Assert.Null(ValidatingProcedure.IsNPA("1400"));
            Assert.NotNull(ValidatingProcedure.IsNPA("0140"));
            Assert.Null(ValidatingProcedure.IsMail("info@dupont.ch"));
            Assert.NotNull(ValidatingProcedure.IsMail("info@dupont"));
            Assert.Null(ValidatingProcedure.IsTVA("CHE-116.281.710 TVA", false));
            Assert.NotNull(ValidatingProcedure.IsTVA("CHE-116.281.711 TVA", false));
            Assert.Null(ValidatingProcedure.IsTVA("", true));
            Assert.NotNull(ValidatingProcedure.IsTVA("", false));
            // The last two arguments bound the digit count: 17 digits pass 17..17, while 5 digits
            // fall below 6 and a letter fails.
            Assert.Null(ValidatingProcedure.IsInt("12345678901234567", 17, 17));
            Assert.NotNull(ValidatingProcedure.IsInt("12345", 6, 14));
            Assert.NotNull(ValidatingProcedure.IsInt("12a456", 6, 14));
            Assert.Null(ValidatingProcedure.IsBillerID("dupont.sa"));
            Assert.NotNull(ValidatingProcedure.IsBillerID("dupont sa"));
            // The two IBANs differ only in their check digits.
            Assert.Null(ValidatingProcedure.IsIBAN("CH93 0076 2011 6238 5295 7"));
            Assert.NotNull(ValidatingProcedure.IsIBAN("CH94 0076 2011 6238 5295 7"));
            // The two postal accounts differ only in their last digit.
            Assert.Null(ValidatingProcedure.IsCCP("01-162-8"));
            Assert.NotNull(ValidatingProcedure.IsCCP("01-162-7"));
            // The coded form ending in ">" is accepted, and the dashed account form is refused.
            Assert.Null(ValidatingProcedure.IsBVRCodage("010001628>"));
            Assert.NotNull(ValidatingProcedure.IsBVRCodage("01-162-8"));
            Assert.Null(ValidatingProcedure.IsRequired("Dupont"));
            // A value of only whitespace counts as missing.
            Assert.NotNull(ValidatingProcedure.IsRequired(" "));
        }

        [Fact]
        public void LogoButtonImportsAnImageAsTheFoldersLogo()
        {
            var doc = this.Folder(true);
            // A 400×200 PNG to import as the logo.
            string image = Path.Combine(this.dir, "image.png");
            using (var bitmap = new Bitmap(400, 200))
            {
                bitmap.Save(image, System.Drawing.Imaging.ImageFormat.Png);
            }

            using (var form = new SettingsFormV11(doc, GlobalSettingsV11.Deserialize(doc)))
            {
                form.Show();
                // Two passes: the image is imported first, then pe.ini, which is not an image.
                foreach (string file in new[] { image, doc.GetDocumentPath() })
                {
                    WhenOpen<LogoForm>(logo =>
                    {
                        Get<TextBox>(logo, "textBoxFilename").Text = file;  // as Parcourir… fills it
                        Get<RadioButton>(logo, "radioButtonCreate").Checked = true;
                        Get<RadioButton>(logo, "radioButtonImport").Checked = true;
                        if (file != image)
                        {
                            Get<CheckBox>(logo, "checkBoxConfirmation").Checked = true;  // replaces the logo of the first import
                            WhenOpen<Form>(box => box.DialogResult = DialogResult.OK);  // pe.ini is no image: an error message, and the logo stays
                        }
                        Get<Button>(logo, "buttonOK").PerformClick();
                    });
                    Get<Button>(form, "buttonEntrepriseLogo").PerformClick();
                }
            }

            // logo.bmp in the folder is what the first import left, because the second import is
            // refused.
            using (var logo = new Bitmap(Path.Combine(this.dir, "logo.bmp")))
            {
                Assert.Equal(new Size(2300, 295), logo.Size);  // A4 width less the margins, 25 mm high, at 300 dpi
            }
        }

        [Fact]
        public void ResetButtonPutsTheTabsAccountsBackToTheirDefaults()
        {
            // Non-default accounts in pe.ini, so the reset has something to put back.
            var doc = this.Folder(true, "Compte.EscompteAccordé: 1020", "Compte.ArticleDébit: 1010");
            var settings = GlobalSettingsV11.Deserialize(doc);
            using (var form = new SettingsFormV11(doc, settings))
            {
                form.Show();
                var reset = Get<Button>(form, "buttonComptesAV1Reset");
                Assert.True(reset.Enabled);
                // Answers Yes to the confirmation that the reset opens.
                WhenOpen<Form>(box => box.DialogResult = DialogResult.Yes);
                // The reset is driven through the protected OnMouseClick, invoked by reflection
                // with a left click at (5, 5), rather than through PerformClick.
                typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(reset, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });

                // The default "3900|3800" gives 3800, the account that this folder's chart holds.
                Assert.Equal("3800", settings.Compte.EscompteAccordé);
                // ArticleDébit goes back from 1010 to 4200.
                Assert.Equal("4200", settings.Compte.ArticleDébit);
            }
        }

        /// <summary>
        /// A Gestion PE folder: pe.ini, pe.crav (V11) or pe.fac (V12), and a year's accounting with its chart.
        /// </summary>
        private CresusGestionPEDocument Folder(bool v11, params string[] ini)
        {
            Directory.CreateDirectory(this.dir);
            // "TVA.Mode: 2" always comes first, then the extra lines, in the system default
            // encoding, which is also used for the chart.
            File.WriteAllLines(Path.Combine(this.dir, "pe.ini"), new[] { "TVA.Mode: 2" }.Concat(ini), System.Text.Encoding.Default);
            // The empty program file sets whether the folder is V11 (pe.crav) or V12 (pe.fac).
            File.WriteAllText(Path.Combine(this.dir, v11 ? "pe.crav" : "pe.fac"), "");
            File.WriteAllText(Path.Combine(this.dir, "pe-2024.cre"), "");
            var accounts = new[] { "1010 Poste", "1020 Banque", "1100 Débiteurs", "3200 Ventes", "3800 Déductions sur ventes", "4200 Achats" };
            // Each account becomes an ENTRY block ended by a blank line. The split assumes
            // four-digit numbers followed by a space: "3800 Déductions sur ventes" gives NUM=3800
            // and NAME=Déductions sur ventes.
            var crp = accounts.SelectMany(a => new[] { "ENTRY", "NUM=" + a.Substring(0, 4), "NAME=" + a.Substring(5), "CAT=2", "STATUS=0", "" });
            File.WriteAllLines(Path.Combine(this.dir, "pe-2024.crp"), new[] { "BEGIN=COMPTES" }.Concat(crp).Concat(new[] { "END=COMPTES" }), System.Text.Encoding.Default);
            // TaxMode 2 matches the TVA.Mode line written to pe.ini.
            return new CresusGestionPEDocument(Path.Combine(this.dir, "pe.ini")) { TaxMode = 2 };
        }

        private static T Get<T>(Control form, string name) where T : Control
        {
            // Searches all nested controls; Single throws if the name matches none or several.
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Acts once on the next modal window of type T, from inside its own message loop.
        /// </summary>
        private static void WhenOpen<T>(Action<T> action) where T : Form
        {
            // A snapshot of the windows already open, so that only a window opened later is
            // matched.
            var before = Application.OpenForms.Cast<Form>().ToList();
            // A WinForms timer ticks through the message loop, so it still fires while a modal
            // dialog runs its own loop.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The first visible new form of type T; with T as Form, any new window such as a
                // message box matches.
                var open = Application.OpenForms.Cast<Form>().OfType<T>().FirstOrDefault(f => f.Visible && !before.Contains(f));
                if (open != null)
                {
                    // The timer is disposed before the action runs, so it acts only once.
                    timer.Dispose();
                    action(open);
                }
            };
            // The timer keeps polling every 100 ms until a matching window appears.
            timer.Start();
        }
    }
}
