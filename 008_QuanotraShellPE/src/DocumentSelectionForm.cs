/*
 * A modal dialog shows the folder names sorted alphabetically without regard to case, and enables
 * Open only while one is selected. Open, a double-click or New each store the outcome in
 * documentName and close with OK, where null means create a new folder. The example button closes
 * with Retry through its designer DialogResult and leaves documentName untouched, and Cancel
 * closes with Cancel. A caller may set DocumentName before showing the dialog to preselect an
 * entry, and reads it again afterwards.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quanotra.CresusToolkit;
using Quanotra.ShellPE.AppSettings;

namespace Quanotra.ShellPE
{
    /// <summary>
    /// Lists the folders and lets the user open one (OK with its name), create a new one (OK with
    /// a null name) or open the example folder (Retry).
    /// </summary>
    internal class DocumentSelectionForm : Form
    {
        public DocumentSelectionForm(MainForm mainForm, DefaultSettings defaultSettings)
        {
            this.defaultSettings = defaultSettings;

            this.InitializeComponent();
            MainForm.SetFontRecursively(this, SystemFonts.MessageBoxFont);

            this.listBoxFolders.Items.AddRange(CresusEnvironment.GetGestionPEFolderNames().OrderBy(name => name, StringComparer.CurrentCultureIgnoreCase).ToArray());
            // Nothing is selected yet, so Open starts disabled.
            this.UpdateButtons();
        }

        /// <summary>
        /// The folder to show selected; after OK, the folder to open, or null to create one.
        /// Without a folder given, the last one opened is selected.
        /// </summary>
        public string DocumentName
        {
            get
            {
                return this.documentName;
            }
            set
            {
                this.documentName = value;
                // documentName keeps the given value even when it is null; only the selection
                // falls back to the last folder opened. Changing the selection raises
                // SelectedIndexChanged, which refreshes Open.
                this.listBoxFolders.SelectedItem = value ?? this.defaultSettings.DocumentName;
            }
        }

        private void UpdateButtons()
        {
            this.openButton.Enabled = this.listBoxFolders.SelectedItem != null;
        }

        private void listBoxFolders_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateButtons();
        }

        private void listBoxFolders_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on empty space can leave nothing selected; without this guard the
            // dialog would return a null name, which means create.
            if (this.listBoxFolders.SelectedItem != null)
            {
                this.openButton_Click(sender, e);
            }
        }

        private void openButton_Click(object sender, EventArgs e)
        {
            // This overwrites whatever value DocumentName was given before the dialog was shown.
            this.documentName = (string) this.listBoxFolders.SelectedItem;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void newButton_Click(object sender, EventArgs e)
        {
            // A null name tells the caller to create a folder rather than open one.
            this.documentName = null;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentSelectionForm));
            this.labelFolders = new System.Windows.Forms.Label();
            this.listBoxFolders = new System.Windows.Forms.ListBox();
            this.openButton = new System.Windows.Forms.Button();
            this.newButton = new System.Windows.Forms.Button();
            this.exampleButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelFolders
            // 
            resources.ApplyResources(this.labelFolders, "labelFolders");
            this.labelFolders.Name = "labelFolders";
            // 
            // listBoxFolders
            // 
            resources.ApplyResources(this.listBoxFolders, "listBoxFolders");
            this.listBoxFolders.FormattingEnabled = true;
            this.listBoxFolders.Name = "listBoxFolders";
            this.listBoxFolders.SelectedIndexChanged += new System.EventHandler(this.listBoxFolders_SelectedIndexChanged);
            this.listBoxFolders.DoubleClick += new System.EventHandler(this.listBoxFolders_DoubleClick);
            // 
            // openButton
            // 
            resources.ApplyResources(this.openButton, "openButton");
            this.openButton.Name = "openButton";
            this.openButton.UseVisualStyleBackColor = true;
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // newButton
            // 
            resources.ApplyResources(this.newButton, "newButton");
            this.newButton.Name = "newButton";
            this.newButton.UseVisualStyleBackColor = true;
            this.newButton.Click += new System.EventHandler(this.newButton_Click);
            // 
            // exampleButton
            // 
            resources.ApplyResources(this.exampleButton, "exampleButton");
            this.exampleButton.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.exampleButton.Name = "exampleButton";
            this.exampleButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // DocumentSelectionForm
            // 
            this.AcceptButton = this.openButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.exampleButton);
            this.Controls.Add(this.newButton);
            this.Controls.Add(this.openButton);
            this.Controls.Add(this.listBoxFolders);
            this.Controls.Add(this.labelFolders);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DocumentSelectionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private readonly DefaultSettings defaultSettings;
        private string documentName;

        private System.Windows.Forms.Label labelFolders;
        private System.Windows.Forms.ListBox listBoxFolders;
        private System.Windows.Forms.Button openButton;
        private System.Windows.Forms.Button newButton;
        private System.Windows.Forms.Button exampleButton;
        private System.Windows.Forms.Button cancelButton;
        private System.ComponentModel.IContainer components = null;
    }
}
