/*
 * A small maintenance window holding a single masked text box. On every text change it colours
 * itself by whether the entry passes the id check and pushes the result into
 * CresusInstance.GodModeId. The static GodModeId property reads the most recently constructed
 * form, so a form must exist before it is read. Closing the window hides it, so it keeps its text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quanotra.ShellPE
{
	public class GodModeForm : Form
	{
		private static GodModeForm instance;

		public GodModeForm()
		{
			this.InitializeComponent();
			// Static GodModeId reads through this, so it throws NullReferenceException until some
			// form has been constructed.
			instance = this;
		}

		/// <summary>Remplace le bouton "Close" par un bouton "Hide"
		/// (=on empêche le formulaire d'être détruit quand l'utilisateur
		/// clique sur le bouton avec la croix dans le coin supérieur droit).
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			e.Cancel = true;
			this.Hide();
		}


		public static string GodModeId
		{
			get
			{
				var godid = instance.godModeIdTextBox.Text.Trim();

				if (string.IsNullOrEmpty(godid)) return null;

				// Accepts only a trimmed text of exactly 24 characters whose characters at index 3
				// to 7 are "00-99"; any other length returns null.
				if (godid.Length == 24 && godid.Substring(3, 5) == "00-99") return godid;

				return null;
			}
		}

		private void HandleGodModeIdTextBoxChanged(object sender, EventArgs e)
		{
			if (this.godModeIdTextBox.Text.Length == 0)
			{
				this.BackColor = SystemColors.Control;
			}
			else if (GodModeId == null)
			{
				this.BackColor = Color.Salmon;
			}
			else
			{
				BackColor = Color.LightGreen;
			}
			// Runs on each change, so the toolkit holds the accepted id or null, never a
			// half-typed entry.
			Quanotra.CresusToolkit.CresusInstance.GodModeId = GodModeId;
		}


		#region Windows Form Designer generated code

		private System.Windows.Forms.TextBox godModeIdTextBox;
		private System.ComponentModel.IContainer components = null;
		
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		private void InitializeComponent()
		{
			this.godModeIdTextBox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// godModeIdTextBox
			// 
			this.godModeIdTextBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.godModeIdTextBox.Location = new System.Drawing.Point(13, 13);
			this.godModeIdTextBox.Name = "godModeIdTextBox";
			this.godModeIdTextBox.PasswordChar = '*';
			this.godModeIdTextBox.Size = new System.Drawing.Size(259, 20);
			this.godModeIdTextBox.TabIndex = 0;
			this.godModeIdTextBox.TextChanged += new System.EventHandler(this.HandleGodModeIdTextBoxChanged);
			// 
			// GodModeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 48);
			this.Controls.Add(this.godModeIdTextBox);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GodModeForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Maintenance";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
