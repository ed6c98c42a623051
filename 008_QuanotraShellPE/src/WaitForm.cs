/*
 * Lays out a label above a marquee progress bar from the form's resources, fixes the dialog's size
 * and chrome, shows the wait cursor over it, then hands the built form to
 * MainForm.SetFontRecursively with the system message-box font.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Quanotra.ShellPE
{
    /// <summary>
    /// Modal wait window with a marquee bar and no close box, shown while a job runs on another
    /// thread; the code that started the job closes it.
    /// </summary>
    public class WaitForm : Form
    {
        public WaitForm()
        {
            this.InitializeComponent();
            // Needs the controls InitializeComponent creates.
            MainForm.SetFontRecursively(this, SystemFonts.MessageBoxFont);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaitForm));
            this.label = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // label
            // 
            resources.ApplyResources(this.label, "label");
            this.label.Name = "label";
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // WaitForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaitForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.UseWaitCursor = true;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.ComponentModel.IContainer components = null;
    }
}
