/*
 * A modal dialog shows a title and two lines of text about the program's version. The download
 * button is shown only when a url is given; it opens the url and closes the dialog with OK. The
 * close button ends the dialog with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quanotra.ShellPE
{
    /// <summary>
    /// Tells the user about the program's version. With an url, a newer version exists and the
    /// download button opens the url; without one, only the close button is offered.
    /// </summary>
    public class UpdateForm : Form
    {
        public UpdateForm(string title, string text1, string text2, string url)
        {
            this.url = url;

            this.InitializeComponent();
            MainForm.SetFontRecursively(this, SystemFonts.MessageBoxFont);

            this.Text = title;
            this.labelText1.Text = text1;
            this.labelText2.Text = text2;
            // Because the button is hidden when url is null, downloadButton_Click never runs with
            // a null url.
            this.downloadButton.Visible = url != null;
        }

        private void downloadButton_Click(object sender, EventArgs e)
        {
            Misc.OpenUrl(this.url);
            // OK tells the caller that the download page was opened; the other ways out give
            // Cancel.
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

        /// <summary>
        /// closeButton is both AcceptButton and CancelButton, so Enter and Escape both close with
        /// Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateForm));
            this.labelText1 = new System.Windows.Forms.Label();
            this.labelText2 = new System.Windows.Forms.Label();
            this.downloadButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelText1
            // 
            resources.ApplyResources(this.labelText1, "labelText1");
            this.labelText1.Name = "labelText1";
            // 
            // labelText2
            // 
            resources.ApplyResources(this.labelText2, "labelText2");
            this.labelText2.Name = "labelText2";
            // 
            // downloadButton
            // 
            resources.ApplyResources(this.downloadButton, "downloadButton");
            this.downloadButton.Name = "downloadButton";
            this.downloadButton.UseVisualStyleBackColor = true;
            this.downloadButton.Click += new System.EventHandler(this.downloadButton_Click);
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Name = "closeButton";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // UpdateForm
            // 
            this.AcceptButton = this.closeButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.downloadButton);
            this.Controls.Add(this.labelText2);
            this.Controls.Add(this.labelText1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private readonly string url;

        private System.Windows.Forms.Label labelText1;
        private System.Windows.Forms.Label labelText2;
        private System.Windows.Forms.Button downloadButton;
        private System.Windows.Forms.Button closeButton;
        private System.ComponentModel.IContainer components = null;
    }
}
