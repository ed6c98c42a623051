/*
 * A modal dialog collects a new folder's name, tax mode and first year, which the caller reads
 * through RealDocumentName, TaxMode and FirstYear once it returns OK. The constructor builds the
 * designer layout, sets the year to the current one and runs the name check once. After that, each
 * edit of the name reruns UpdateButtons, which checks length and characters on the accent-stripped
 * name and then looks for an existing folder under the data root. The result drives both the error
 * icon and whether OK can be pressed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Quanotra.CresusToolkit;
using Quanotra.ShellPE.AppSettings;
using Quanotra.ShellPE.Resources;

namespace Quanotra.ShellPE
{
    /// <summary>
    /// Asks for the name of a new folder, its VAT mode and its first year. OK is only enabled for
    /// a valid name of a folder that does not exist yet.
    /// </summary>
    public class DocumentCreationForm : Form
    {
        public DocumentCreationForm()
        {
            this.InitializeComponent();
            MainForm.SetFontRecursively(this, SystemFonts.MessageBoxFont);

            // The designer limits the spinner to 1995 through 2099, and setting Value outside that
            // range throws.
            this.numericUpDownYear.Value = DateTime.Now.Year;
            // With the name still empty, this leaves OK disabled from the start.
            this.UpdateButtons();
        }

        public string RealDocumentName
        {
            get
            {
                // Trimming means outer spaces neither count toward the 20-character limit nor end
                // up in the folder path.
                return this.textBoxName.Text.Trim();
            }
        }

        /// <summary>
        /// The tax status chosen (non soumis, soumis, forfait), with the Encashment bit when the
        /// VAT is counted on payments received.
        /// </summary>
        public TvaMode TaxMode
        {
            get
            {
                // Example: with Forfait and Recu checked, the result is Forfait | Encashment; with
                // the designer defaults (Non soumis, Convenu), it is plain Aucun.
                TvaMode mode = this.radioButtonSoumis.Checked ? TvaMode.Reel : this.radioButtonForfait.Checked ? TvaMode.Forfait : TvaMode.Aucun;

                return this.radioButtonRecu.Checked ? mode | TvaMode.Encashment : mode;
            }
        }

        public int FirstYear
        {
            get
            {
                // The spinner's range keeps the decimal within int, so the cast cannot overflow.
                return (int) this.numericUpDownYear.Value;
            }
        }

        /// <summary>
        /// Same rules as for a folder restored under a new name: at most 20 characters, letters
        /// without accents, digits, space and _ ( ) - + &amp; @ . only, and no existing folder.
        /// </summary>
        private void UpdateButtons()
        {
            // Length and characters are checked on the accent-stripped text, but the existence
            // check below uses the name as typed.
            string name = Misc.RemoveAccent(this.RealDocumentName);
            string error = null;

            if (name.Length > 20)
            {
                error = BackupRestoreMandatFormResources.NomTropLong;
            }
            else if (name.Length > 0 && !DocumentCreationForm.regex.IsMatch(name))
            {
                error = BackupRestoreMandatFormResources.ErrorNomMandatInvalide;
            }
            else if (name.Length > 0)
            {
                // Only a non-empty name that passed both checks reaches the disk lookup.
                try
                {
                    if (Directory.Exists(Path.Combine(CresusEnvironment.GetGestionPERootDataDirectory(), this.RealDocumentName)))
                    {
                        error = BackupRestoreMandatFormResources.ErrorMandatExiste;
                    }
                }
                catch
                {
                    // Any exception from locating the data root or probing the folder becomes an
                    // error on the text box instead of escaping the TextChanged handler.
                    error = BackupRestoreMandatFormResources.ErrorMandatNonCree;
                }
            }

            // A null error clears the icon.
            this.errorProvider.SetError(this.textBoxName, error);
            // An empty name shows no error but still keeps OK disabled.
            this.okButton.Enabled = name.Length > 0 && error == null;
        }

        /// <summary>
        /// Wired in InitializeComponent, so every keystroke reruns the checks, including the disk
        /// lookup.
        /// </summary>
        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            this.UpdateButtons();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// OK carries DialogResult.OK and is the AcceptButton, so Enter closes with OK only while
        /// UpdateButtons has it enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentCreationForm));
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.groupBoxTva = new System.Windows.Forms.GroupBox();
            this.radioButtonNonSoumis = new System.Windows.Forms.RadioButton();
            this.radioButtonSoumis = new System.Windows.Forms.RadioButton();
            this.radioButtonForfait = new System.Windows.Forms.RadioButton();
            this.groupBoxDecompte = new System.Windows.Forms.GroupBox();
            this.radioButtonConvenu = new System.Windows.Forms.RadioButton();
            this.radioButtonRecu = new System.Windows.Forms.RadioButton();
            this.labelYear = new System.Windows.Forms.Label();
            this.numericUpDownYear = new System.Windows.Forms.NumericUpDown();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxTva.SuspendLayout();
            this.groupBoxDecompte.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.Name = "labelName";
            // 
            // textBoxName
            // 
            resources.ApplyResources(this.textBoxName, "textBoxName");
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            // 
            // groupBoxTva
            // 
            resources.ApplyResources(this.groupBoxTva, "groupBoxTva");
            this.groupBoxTva.Controls.Add(this.radioButtonNonSoumis);
            this.groupBoxTva.Controls.Add(this.radioButtonSoumis);
            this.groupBoxTva.Controls.Add(this.radioButtonForfait);
            this.groupBoxTva.Name = "groupBoxTva";
            // 
            // radioButtonNonSoumis
            // 
            resources.ApplyResources(this.radioButtonNonSoumis, "radioButtonNonSoumis");
            this.radioButtonNonSoumis.Checked = true;
            this.radioButtonNonSoumis.Name = "radioButtonNonSoumis";
            this.radioButtonNonSoumis.TabStop = true;
            this.radioButtonNonSoumis.UseVisualStyleBackColor = true;
            // 
            // radioButtonSoumis
            // 
            resources.ApplyResources(this.radioButtonSoumis, "radioButtonSoumis");
            this.radioButtonSoumis.Name = "radioButtonSoumis";
            this.radioButtonSoumis.UseVisualStyleBackColor = true;
            // 
            // radioButtonForfait
            // 
            resources.ApplyResources(this.radioButtonForfait, "radioButtonForfait");
            this.radioButtonForfait.Name = "radioButtonForfait";
            this.radioButtonForfait.UseVisualStyleBackColor = true;
            // 
            // groupBoxDecompte
            // 
            resources.ApplyResources(this.groupBoxDecompte, "groupBoxDecompte");
            this.groupBoxDecompte.Controls.Add(this.radioButtonConvenu);
            this.groupBoxDecompte.Controls.Add(this.radioButtonRecu);
            this.groupBoxDecompte.Name = "groupBoxDecompte";
            // 
            // radioButtonConvenu
            // 
            resources.ApplyResources(this.radioButtonConvenu, "radioButtonConvenu");
            this.radioButtonConvenu.Checked = true;
            this.radioButtonConvenu.Name = "radioButtonConvenu";
            this.radioButtonConvenu.TabStop = true;
            this.radioButtonConvenu.UseVisualStyleBackColor = true;
            // 
            // radioButtonRecu
            // 
            resources.ApplyResources(this.radioButtonRecu, "radioButtonRecu");
            this.radioButtonRecu.Name = "radioButtonRecu";
            this.radioButtonRecu.UseVisualStyleBackColor = true;
            // 
            // labelYear
            // 
            resources.ApplyResources(this.labelYear, "labelYear");
            this.labelYear.Name = "labelYear";
            // 
            // numericUpDownYear
            // 
            resources.ApplyResources(this.numericUpDownYear, "numericUpDownYear");
            this.numericUpDownYear.Maximum = new decimal(2099);
            this.numericUpDownYear.Minimum = new decimal(1995);
            this.numericUpDownYear.Name = "numericUpDownYear";
            this.numericUpDownYear.Value = new decimal(1995);
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // DocumentCreationForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.numericUpDownYear);
            this.Controls.Add(this.labelYear);
            this.Controls.Add(this.groupBoxDecompte);
            this.Controls.Add(this.groupBoxTva);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DocumentCreationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.groupBoxTva.ResumeLayout(false);
            this.groupBoxDecompte.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The anchors and the + mean every character must come from the set and at least one must
        /// be present.
        /// </summary>
        private static readonly Regex regex = new Regex("^[A-Za-z _0-9\\(\\)\\-\\+\\&\\@\\.]+$");

        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.GroupBox groupBoxTva;
        private System.Windows.Forms.RadioButton radioButtonNonSoumis;
        private System.Windows.Forms.RadioButton radioButtonSoumis;
        private System.Windows.Forms.RadioButton radioButtonForfait;
        private System.Windows.Forms.GroupBox groupBoxDecompte;
        private System.Windows.Forms.RadioButton radioButtonConvenu;
        private System.Windows.Forms.RadioButton radioButtonRecu;
        private System.Windows.Forms.Label labelYear;
        private System.Windows.Forms.NumericUpDown numericUpDownYear;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.ComponentModel.IContainer components = null;
    }
}
