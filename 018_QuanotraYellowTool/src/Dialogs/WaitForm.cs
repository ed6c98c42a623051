/*
 * A fixed tool window with a marquee progress bar and a label, shown while an operation runs. Its
 * Message setter moves label changes onto the window's own thread through Invoke.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Quanotra.YellowTool.Dialogs
{
    public class WaitForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label;
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaitForm));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.AccessibleDescription = null;
            this.progressBar1.AccessibleName = null;
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.BackgroundImage = null;
            this.progressBar1.Font = null;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.UseWaitCursor = true;
            // 
            // label
            // 
            this.label.AccessibleDescription = null;
            this.label.AccessibleName = null;
            resources.ApplyResources(this.label, "label");
            this.label.BackColor = System.Drawing.Color.Transparent;
            this.label.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label.Font = null;
            this.label.Name = "label";
            this.label.UseWaitCursor = true;
            // 
            // WaitForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Quanotra.YellowTool.Properties.Resources.install1;
            this.ControlBox = false;
            this.Controls.Add(this.label);
            this.Controls.Add(this.progressBar1);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaitForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.UseWaitCursor = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		#endregion

		private System.ComponentModel.IContainer components = null;
        
		/// <summary>
		/// A parameterless delegate type, so an anonymous method can be handed to Control.Invoke.
		/// </summary>
		private delegate void TextSetter ();

		/// <summary>
		/// The label text; set from the thread that runs the operation, so the label is changed on
		/// the window's own thread.
		/// </summary>
		public string Message
		{
			get
			{
				return label.Text;
			}
			set
			{
				// Invoke blocks the caller until the window's thread has run the setter, and it
				// needs the window handle to exist already.
				this.Invoke(new TextSetter(delegate { label.Text = value; }));
			}
		}

		public WaitForm()
		{
			InitializeComponent();
		}
	}
}
