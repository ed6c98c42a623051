/*
 * Runs a two-step restore dialog: the user first picks a backup to restore, then picks where to
 * restore it. The backup is either one of the ".pe-backup" files that CresusToolkit.AutoBackup
 * lists for the open document, or a file chosen with a browse dialog. The target is either the
 * open document or a new name checked against directories under the GestionPE root data directory.
 * Every control event funnels into UpdateButtons, which rebuilds visibility, enabled states, error
 * icons and the confirmation checkbox from the current state. After DialogResult.OK the caller
 * reads IsCurrent, SourcePath and the two document-name properties.
 */
using Quanotra.CresusToolkit;
using Quanotra.ShellPE.Resources;
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Quanotra.ShellPE
{
    public class BackupRestoreMandatForm : Form
    {
        /// <summary>
        /// When both sourcePath and outputName are given, the dialog opens with a manual source and
        /// a named new target already filled in. InitializeComponent must run before
        /// InitializeCheckpoints, because that method fills listBoxCheckpoints.
        /// </summary>
        public BackupRestoreMandatForm(
            MainForm mainForm,
            string sourcePath = null,
            string outputName = null)
        {
            this.mainForm = mainForm;
            // Anchored at both ends with "+", so the whole name must be at least one character
            // drawn only from letters, digits, space, underscore, parentheses, hyphen, plus,
            // ampersand, at and dot. It is matched against the accent-stripped name.
            this.regex = new Regex("^[A-Za-z _0-9\\(\\)\\-\\+\\&\\@\\.]+$");
            this.checkpoints = new List<string>();

            this.InitializeComponent();
            MainForm.SetFontRecursively(this, SystemFonts.MessageBoxFont);

            this.InitializeCheckpoints();

            if (!string.IsNullOrEmpty(sourcePath) && !string.IsNullOrEmpty(outputName))
            {
                this.radioButtonManual.Checked = true;
                // The filename is set before textBoxMandat.Text so that the TextChanged-driven
                // UpdateButtons already sees a non-empty source and enables the second step.
                this.textBoxFilename.Text = sourcePath;
                this.textBoxMandat.Text = outputName;
                this.radioButtonOther.Checked = true;
            }

            // Runs explicitly because no CheckedChanged or TextChanged event fires when no preset
            // values were passed.
            this.UpdateButtons();
        }

        public bool IsCurrent
        {
            get
            {
                return this.radioButtonCurrent.Checked;
            }
        }

        /// <summary>
        /// In automatic mode, returns the checkpoint path at the selected list index, or null when
        /// nothing is selected. In every other mode, returns the filename textbox text, even when
        /// no source radio button is checked.
        /// </summary>
        public string SourcePath
        {
            get
            {
                if (this.radioButtonAuto.Checked)
                {
                    int index = this.listBoxCheckpoints.SelectedIndex;
                    if (index >= 0 && index < this.checkpoints.Count)
                    {
                        return this.checkpoints[index];
                    }
                }
                else
                {
                    return this.textBoxFilename.Text;
                }

                return null;
            }
        }

        /// <summary>
        /// The trimmed name as typed. UpdateButtons combines it with the root data directory to
        /// test whether a folder of that name already exists.
        /// </summary>
        public string RealDocumentName
        {
            get
            {
                return this.textBoxMandat.Text.Trim();
            }
        }

        /// <summary>
        /// The accent-stripped form of RealDocumentName. The length limit and the regex are checked
        /// against this value.
        /// </summary>
        public string CleanDocumentName
        {
            get
            {
                return Misc.RemoveAccent(this.RealDocumentName);
            }
        }

        /// <summary>
        /// Rebuilds checkpoints and the list box items together so that a list index always maps to
        /// the same file path. Without an open document both stay empty, which later disables the
        /// automatic option.
        /// </summary>
        private void InitializeCheckpoints()
        {
            this.checkpoints.Clear();
            this.listBoxCheckpoints.Items.Clear();

            if (string.IsNullOrEmpty(this.DocumentName))
            {
                return;
            }

            IEnumerable<string> values = CresusToolkit.AutoBackup.GetBackupFiles(this.DocumentName, ".pe-backup");

            foreach (var file in values)
            {
                string displayFile = Path.GetFileNameWithoutExtension(file);

                // A name whose first two space-separated tokens each split into three dash parts
                // is shown through the SauvegardeAutomatique format. For example, "A-B-C D-E-F
                // rest" passes C, B, A, D, E: the first token's parts are reversed and the last
                // part of the second token is dropped. Any other name is shown as the bare file
                // name.
                var friendly = displayFile.Split(' ');
                if (friendly.Length >= 3)
                {
                    var date = friendly[0].Split('-');
                    var time = friendly[1].Split('-');
                    if (date.Length == 3 && time.Length == 3)
                    {
                        displayFile = string.Format(BackupRestoreMandatFormResources.SauvegardeAutomatique, date[2], date[1], date[0], time[0], time[1]);
                    }
                }

                this.checkpoints.Add(file);
                this.listBoxCheckpoints.Items.Add(displayFile);
            }
        }

        /// <summary>
        /// Recomputes the whole dialog state from the controls. Phase one decides whether a valid
        /// source exists; phase two is enabled only then, and it sets the OK button and the
        /// confirmation text.
        /// </summary>
        private void UpdateButtons()
        {
            this.radioButtonCurrent.Enabled = this.DocumentName != null;

            string confirmation = "";

            bool enable = false;

            this.radioButtonAuto.Enabled = this.checkpoints.Count > 0;

            if (this.radioButtonManual.Checked)
            {
                this.textBoxFilename.Visible = true;
                this.buttonBrowse.Visible = true;
                this.listBoxCheckpoints.Visible = false;
                enable = !string.IsNullOrEmpty(this.textBoxFilename.Text);
            }
            else if (this.radioButtonAuto.Checked)
            {
                this.textBoxFilename.Visible = false;
                this.buttonBrowse.Visible = false;
                this.listBoxCheckpoints.Visible = true;
                enable = (this.listBoxCheckpoints.SelectedIndex != -1);
            }
            else
            {
                this.textBoxFilename.Visible = false;
                this.buttonBrowse.Visible = false;
                this.listBoxCheckpoints.Visible = false;
                enable = false;
            }

            this.labelPhase2.Enabled = enable;
            this.labelQuestion2.Enabled = enable;
            this.radioButtonCurrent.Enabled = enable && (this.DocumentName != null);
            this.radioButtonOther.Enabled = enable;

            // With a valid source but no open document, only a new target is possible, so Other is
            // forced. Without a valid source, both targets are cleared. Changing Checked here
            // raises the CheckedChanged handlers, which re-enter this method.
            if (enable)
            {
                if (this.DocumentName == null)
                {
                    this.radioButtonOther.Checked = true;
                }
            }
            else
            {
                this.radioButtonCurrent.Checked = false;
                this.radioButtonOther.Checked = false;
            }

            // Overwriting the open document always requires confirmation: OK stays disabled until
            // checkBoxConfirmation is ticked.
            if (this.radioButtonCurrent.Checked)
            {
                confirmation = BackupRestoreMandatFormResources.MandatRemplace;
                this.labelMandat.Visible = false;
                this.textBoxMandat.Visible = false;

                this.errorProvider.SetError(this.textBoxMandat, null);
                this.buttonOK.Enabled = false;
            }
            else if (this.radioButtonOther.Checked)
            {
                this.labelMandat.Visible = true;
                this.textBoxMandat.Visible = true;

                bool ok = false;

                string name = this.CleanDocumentName;
                string realRelativeDirectory = this.RealDocumentName;

                if (string.IsNullOrEmpty(name))
                {
                    this.errorProvider.SetError(this.textBoxMandat, null);
                }
                else if (name.Trim().Length > 20)
                {
                    this.errorProvider.SetError(this.textBoxMandat, BackupRestoreMandatFormResources.NomTropLong);
                }
                else if (this.regex.IsMatch(name))
                {
                    try
                    {
                        var documentsDirectory = CresusEnvironment.GetGestionPERootDataDirectory();

                        // If the name already exists as a folder, OK stays disabled and the
                        // overwrite confirmation text is offered, as for the current document.
                        if (Directory.Exists(Path.Combine(documentsDirectory, realRelativeDirectory)))
                        {
                            confirmation = BackupRestoreMandatFormResources.MandatExiste;
                        }
                        else
                        {
                            ok = true;
                        }

                        if (ok)
                        {
                            this.errorProvider.SetError(this.textBoxMandat, null);
                        }
                        else
                        {
                            this.errorProvider.SetError(this.textBoxMandat, BackupRestoreMandatFormResources.ErrorMandatExiste);
                        }
                    }
                    catch
                    {
                        this.errorProvider.SetError(this.textBoxMandat, BackupRestoreMandatFormResources.ErrorMandatNonCree);
                    }
                }
                else
                {
                    this.errorProvider.SetError(this.textBoxMandat, BackupRestoreMandatFormResources.ErrorNomMandatInvalide);
                }
                this.buttonOK.Enabled = ok;
            }
            else
            {
                this.labelMandat.Visible = false;
                this.textBoxMandat.Visible = false;
                this.errorProvider.SetError(this.textBoxMandat, null);
                this.buttonOK.Enabled = false;
            }

            // The checkbox shows only when there is something to confirm. It is unticked on every
            // recompute, so any change to the input requires confirming again.
            this.checkBoxConfirmation.Text = confirmation;
            this.checkBoxConfirmation.Visible = confirmation != "";
            this.checkBoxConfirmation.Checked = false;
        }

        /// <summary>
        /// The last segment of the open document's directory path, or null without a document. It
        /// is the key for the backup lookup and decides whether restoring over the current document
        /// is possible.
        /// </summary>
        private string DocumentName
        {
            get
            {
                if (this.mainForm.Document == null)
                {
                    return null;
                }

                return Path.GetFileName(this.mainForm.Document.GetDocumentDirectoryPath());
            }
        }

        private void radioButtonManual_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateButtons();
            this.buttonBrowse.Focus();
        }

        private void radioButtonAuto_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateButtons();
            this.listBoxCheckpoints.Focus();
        }

        /// <summary>
        /// textBoxFilename is read-only and has no TextChanged handler, so after a file is chosen
        /// UpdateButtons must be called here explicitly. Cancelling the dialog leaves the previous
        /// choice unchanged.
        /// </summary>
        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.DefaultExt = ".pe-backup";
            dialog.Filter = BackupRestoreMandatFormResources.SauvegardesGestionPE + " (*.pe-backup)|*.pe-backup";

            DialogResult result = dialog.ShowDialog(this.mainForm);

            if (result == DialogResult.OK)
            {
                this.textBoxFilename.Text = dialog.FileName;
                this.UpdateButtons();
            }
        }

        private void listBoxCheckpoints_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateButtons();
        }

        private void radioButtonCurrent_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateButtons();
        }

        private void radioButtonOther_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateButtons();
            this.textBoxMandat.Focus();
        }

        private void textBoxMandat_TextChanged(object sender, EventArgs e)
        {
            this.UpdateButtons();
        }

        /// <summary>
        /// Ticking the box clears the error icon and enables OK without re-running validation.
        /// Unticking it re-runs UpdateButtons, which disables OK again.
        /// </summary>
        private void checkBoxConfirmation_CheckedChanged(object sender, EventArgs e)
        {
            var check = ((CheckBox) sender);

            if (check.Checked)
            {
                this.errorProvider.SetError(this.textBoxMandat, null);
                this.buttonOK.Enabled = true;
            }
            else
            {
                this.UpdateButtons();
            }
        }
        
        /// <summary>
        /// Only sets the result and closes the dialog; the caller reads the chosen values from the
        /// public properties afterwards.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void labelPhase2_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls from the form's resource file and attaches every event handler that
        /// drives UpdateButtons. Removing a subscription here leaves that control's changes
        /// unreflected in the OK state.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupRestoreMandatForm));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.radioButtonCurrent = new System.Windows.Forms.RadioButton();
            this.radioButtonOther = new System.Windows.Forms.RadioButton();
            this.labelMandat = new System.Windows.Forms.Label();
            this.textBoxMandat = new System.Windows.Forms.TextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.checkBoxConfirmation = new System.Windows.Forms.CheckBox();
            this.listBoxCheckpoints = new System.Windows.Forms.ListBox();
            this.radioButtonAuto = new System.Windows.Forms.RadioButton();
            this.radioButtonManual = new System.Windows.Forms.RadioButton();
            this.labelPhase1 = new System.Windows.Forms.Label();
            this.labelPhase2 = new System.Windows.Forms.Label();
            this.textBoxFilename = new System.Windows.Forms.TextBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelQuestion1 = new System.Windows.Forms.Label();
            this.labelQuestion2 = new System.Windows.Forms.Label();
            this.separator2 = new Widgets.Separator();
            this.separator1 = new Widgets.Separator();
            ((System.ComponentModel.ISupportInitialize) (this.errorProvider)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.separator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.separator1)).BeginInit();
            this.SuspendLayout();

            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.errorProvider.SetError(this.buttonOK, resources.GetString("buttonOK.Error"));
            this.errorProvider.SetIconAlignment(this.buttonOK, ((System.Windows.Forms.ErrorIconAlignment) (resources.GetObject("buttonOK.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.buttonOK, ((int) (resources.GetObject("buttonOK.IconPadding"))));
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);

            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errorProvider.SetError(this.buttonCancel, resources.GetString("buttonCancel.Error"));
            this.errorProvider.SetIconAlignment(this.buttonCancel, ((System.Windows.Forms.ErrorIconAlignment) (resources.GetObject("buttonCancel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.buttonCancel, ((int) (resources.GetObject("buttonCancel.IconPadding"))));
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.radioButtonCurrent, "radioButtonCurrent");
            this.errorProvider.SetError(this.radioButtonCurrent, resources.GetString("radioButtonCurrent.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonCurrent, ((System.Windows.Forms.ErrorIconAlignment) (resources.GetObject("radioButtonCurrent.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonCurrent, ((int) (resources.GetObject("radioButtonCurrent.IconPadding"))));
            this.radioButtonCurrent.Name = "radioButtonCurrent";
            this.radioButtonCurrent.TabStop = true;
            this.radioButtonCurrent.UseVisualStyleBackColor = true;
            this.radioButtonCurrent.CheckedChanged += new System.EventHandler(this.radioButtonCurrent_CheckedChanged);

            resources.ApplyResources(this.radioButtonOther, "radioButtonOther");
            this.errorProvider.SetError(this.radioButtonOther, resources.GetString("radioButtonOther.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonOther, ((System.Windows.Forms.ErrorIconAlignment) (resources.GetObject("radioButtonOther.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonOther, ((int) (resources.GetObject("radioButtonOther.IconPadding"))));
            this.radioButtonOther.Name = "radioButtonOther";
            this.radioButtonOther.TabStop = true;
            this.radioButtonOther.UseVisualStyleBackColor = true;
            this.radioButtonOther.CheckedChanged += new System.EventHandler(this.radioButtonOther_CheckedChanged);

            resources.ApplyResources(this.labelMandat, "labelMandat");
            this.errorProvider.SetError(this.labelMandat, resources.GetString("labelMandat.Error"));
            this.errorProvider.SetIconAlignment(this.labelMandat, ((System.Windows.Forms.ErrorIconAlignment) (resources.GetObject("labelMandat.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelMandat, ((int) (resources.GetObject("labelMandat.IconPadding"))));
            this.labelMandat.Name = "labelMandat";

            resources.ApplyResources(this.textBoxMandat, "textBoxMandat");
            this.errorProvider.SetError(this.textBoxMandat, resources.GetString("textBoxMandat.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxMandat, ((System.Windows.Forms.ErrorIconAlignment) (resources.GetObject("textBoxMandat.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxMandat, ((int) (resources.GetObject("textBoxMandat.IconPadding"))));
            this.textBoxMandat.Name = "textBoxMandat";
            this.textBoxMandat.TextChanged += new System.EventHandler(this.textBoxMandat_TextChanged);

            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");

            resources.ApplyResources(this.checkBoxConfirmation, "checkBoxConfirmation");
            this.checkBoxConfirmation.BackColor = System.Drawing.Color.Gold;
            this.errorProvider.SetError(this.checkBoxConfirmation, resources.GetString("checkBoxConfirmation.Error"));
            this.errorProvider.SetIconAlignment(this.checkBoxConfirmation, ((System.Windows.Forms.ErrorIconAlignment) (resources.GetObject("checkBoxConfirmation.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.checkBoxConfirmation, ((int) (resources.GetObject("checkBoxConfirmation.IconPadding"))));
            this.checkBoxConfirmation.Name = "checkBoxConfirmation";
            this.checkBoxConfirmation.UseVisualStyleBackColor = false;
            this.checkBoxConfirmation.CheckedChanged += new System.EventHandler(this.checkBoxConfirmation_CheckedChanged);

            resources.ApplyResources(this.listBoxCheckpoints, "listBoxCheckpoints");
            this.errorProvider.SetError(this.listBoxCheckpoints, resources.GetString("listBoxCheckpoints.Error"));
            this.listBoxCheckpoints.FormattingEnabled = true;
            this.errorProvider.SetIconAlignment(this.listBoxCheckpoints, ((System.Windows.Forms.ErrorIconAlignment) (resources.GetObject("listBoxCheckpoints.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.listBoxCheckpoints, ((int) (resources.GetObject("listBoxCheckpoints.IconPadding"))));
            this.listBoxCheckpoints.Name = "listBoxCheckpoints";
            this.listBoxCheckpoints.SelectedIndexChanged += new System.EventHandler(this.listBoxCheckpoints_SelectedIndexChanged);

            resources.ApplyResources(this.radioButtonAuto, "radioButtonAuto");
            this.errorProvider.SetError(this.radioButtonAuto, resources.GetString("radioButtonAuto.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonAuto, ((System.Windows.Forms.ErrorIconAlignment) (resources.GetObject("radioButtonAuto.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonAuto, ((int) (resources.GetObject("radioButtonAuto.IconPadding"))));
            this.radioButtonAuto.Name = "radioButtonAuto";
            this.radioButtonAuto.UseVisualStyleBackColor = true;
            this.radioButtonAuto.CheckedChanged += new System.EventHandler(this.radioButtonAuto_CheckedChanged);

            resources.ApplyResources(this.radioButtonManual, "radioButtonManual");
            this.errorProvider.SetError(this.radioButtonManual, resources.GetString("radioButtonManual.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonManual, ((System.Windows.Forms.ErrorIconAlignment) (resources.GetObject("radioButtonManual.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonManual, ((int) (resources.GetObject("radioButtonManual.IconPadding"))));
            this.radioButtonManual.Name = "radioButtonManual";
            this.radioButtonManual.UseVisualStyleBackColor = true;
            this.radioButtonManual.CheckedChanged += new System.EventHandler(this.radioButtonManual_CheckedChanged);

            resources.ApplyResources(this.labelPhase1, "labelPhase1");
            this.errorProvider.SetError(this.labelPhase1, resources.GetString("labelPhase1.Error"));
            this.errorProvider.SetIconAlignment(this.labelPhase1, ((System.Windows.Forms.ErrorIconAlignment) (resources.GetObject("labelPhase1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelPhase1, ((int) (resources.GetObject("labelPhase1.IconPadding"))));
            this.labelPhase1.Name = "labelPhase1";

            resources.ApplyResources(this.labelPhase2, "labelPhase2");
            this.errorProvider.SetError(this.labelPhase2, resources.GetString("labelPhase2.Error"));
            this.errorProvider.SetIconAlignment(this.labelPhase2, ((System.Windows.Forms.ErrorIconAlignment) (resources.GetObject("labelPhase2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelPhase2, ((int) (resources.GetObject("labelPhase2.IconPadding"))));
            this.labelPhase2.Name = "labelPhase2";
            this.labelPhase2.Click += new System.EventHandler(this.labelPhase2_Click);

            resources.ApplyResources(this.textBoxFilename, "textBoxFilename");
            this.errorProvider.SetError(this.textBoxFilename, resources.GetString("textBoxFilename.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxFilename, ((System.Windows.Forms.ErrorIconAlignment) (resources.GetObject("textBoxFilename.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxFilename, ((int) (resources.GetObject("textBoxFilename.IconPadding"))));
            this.textBoxFilename.Name = "textBoxFilename";
            this.textBoxFilename.ReadOnly = true;

            resources.ApplyResources(this.buttonBrowse, "buttonBrowse");
            this.errorProvider.SetError(this.buttonBrowse, resources.GetString("buttonBrowse.Error"));
            this.errorProvider.SetIconAlignment(this.buttonBrowse, ((System.Windows.Forms.ErrorIconAlignment) (resources.GetObject("buttonBrowse.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.buttonBrowse, ((int) (resources.GetObject("buttonBrowse.IconPadding"))));
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);

            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.radioButtonAuto);
            this.panel1.Controls.Add(this.radioButtonManual);
            this.errorProvider.SetError(this.panel1, resources.GetString("panel1.Error"));
            this.errorProvider.SetIconAlignment(this.panel1, ((System.Windows.Forms.ErrorIconAlignment) (resources.GetObject("panel1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.panel1, ((int) (resources.GetObject("panel1.IconPadding"))));
            this.panel1.Name = "panel1";

            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.radioButtonCurrent);
            this.panel2.Controls.Add(this.radioButtonOther);
            this.errorProvider.SetError(this.panel2, resources.GetString("panel2.Error"));
            this.errorProvider.SetIconAlignment(this.panel2, ((System.Windows.Forms.ErrorIconAlignment) (resources.GetObject("panel2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.panel2, ((int) (resources.GetObject("panel2.IconPadding"))));
            this.panel2.Name = "panel2";

            resources.ApplyResources(this.labelQuestion1, "labelQuestion1");
            this.errorProvider.SetError(this.labelQuestion1, resources.GetString("labelQuestion1.Error"));
            this.errorProvider.SetIconAlignment(this.labelQuestion1, ((System.Windows.Forms.ErrorIconAlignment) (resources.GetObject("labelQuestion1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelQuestion1, ((int) (resources.GetObject("labelQuestion1.IconPadding"))));
            this.labelQuestion1.Name = "labelQuestion1";

            resources.ApplyResources(this.labelQuestion2, "labelQuestion2");
            this.errorProvider.SetError(this.labelQuestion2, resources.GetString("labelQuestion2.Error"));
            this.errorProvider.SetIconAlignment(this.labelQuestion2, ((System.Windows.Forms.ErrorIconAlignment) (resources.GetObject("labelQuestion2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelQuestion2, ((int) (resources.GetObject("labelQuestion2.IconPadding"))));
            this.labelQuestion2.Name = "labelQuestion2";

            resources.ApplyResources(this.separator2, "separator2");
            this.errorProvider.SetError(this.separator2, resources.GetString("separator2.Error"));
            this.errorProvider.SetIconAlignment(this.separator2, ((System.Windows.Forms.ErrorIconAlignment) (resources.GetObject("separator2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.separator2, ((int) (resources.GetObject("separator2.IconPadding"))));
            this.separator2.Name = "separator2";
            this.separator2.TabStop = false;

            resources.ApplyResources(this.separator1, "separator1");
            this.errorProvider.SetError(this.separator1, resources.GetString("separator1.Error"));
            this.errorProvider.SetIconAlignment(this.separator1, ((System.Windows.Forms.ErrorIconAlignment) (resources.GetObject("separator1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.separator1, ((int) (resources.GetObject("separator1.IconPadding"))));
            this.separator1.Name = "separator1";
            this.separator1.TabStop = false;

            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.labelQuestion2);
            this.Controls.Add(this.labelQuestion1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.textBoxFilename);
            this.Controls.Add(this.labelPhase2);
            this.Controls.Add(this.labelPhase1);
            this.Controls.Add(this.separator2);
            this.Controls.Add(this.separator1);
            this.Controls.Add(this.listBoxCheckpoints);
            this.Controls.Add(this.checkBoxConfirmation);
            this.Controls.Add(this.textBoxMandat);
            this.Controls.Add(this.labelMandat);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BackupRestoreMandatForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize) (this.errorProvider)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.separator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.separator1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private readonly Regex regex;
        private readonly MainForm mainForm;
        /// <summary>
        /// Kept parallel to listBoxCheckpoints.Items: entry i is the full path for display item i.
        /// </summary>
        private readonly List<string> checkpoints;

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.RadioButton radioButtonCurrent;
        private System.Windows.Forms.RadioButton radioButtonOther;
        private System.Windows.Forms.Label labelMandat;
        private System.Windows.Forms.TextBox textBoxMandat;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.CheckBox checkBoxConfirmation;
        private Widgets.Separator separator2;
        private Widgets.Separator separator1;
        private System.Windows.Forms.ListBox listBoxCheckpoints;
        private System.Windows.Forms.RadioButton radioButtonAuto;
        private System.Windows.Forms.RadioButton radioButtonManual;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.TextBox textBoxFilename;
        private System.Windows.Forms.Label labelPhase2;
        private System.Windows.Forms.Label labelPhase1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelQuestion2;
        private System.Windows.Forms.Label labelQuestion1;
        /// <summary>
        /// Owns errorProvider and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
