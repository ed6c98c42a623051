/*
 * Modal dialog that lets the user choose one slot from the crypto backup settings. Two
 * caller-supplied lines of text explain the choice. The list holds one entry per slot in settings
 * order, so the selected list index is also the slot index that callers read from SelectedSlot. OK
 * is enabled only while an entry is selected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quanotra.ShellPE
{
	public class CryptoBackupSelectionForm : System.Windows.Forms.Form
	{
		
		public CryptoBackupSelectionForm(Quanotra.CresusToolkit.CryptoBackupSettings cryptoBackupSettings, string line1, string line2)
		{
			this.cryptoBackupSettings = cryptoBackupSettings;
			this.InitializeComponent();
			MainForm.SetFontRecursively (this, System.Drawing.SystemFonts.MessageBoxFont);
			
			this.labelLine1.Text = line1;
			this.labelLine2.Text = line2;

			this.UpdateList ();
			
			this.UpdateButtons ();
		}
		
		
		/// <summary>
		/// Gives -1 when nothing is selected, but OK cannot be pressed in that state.
		/// </summary>
		public int SelectedSlot
		{
			get
			{
				return this.listBox.SelectedIndex;
			}
		}
		
		
		private void UpdateList()
		{
			this.listBox.BeginUpdate ();
			{
				this.listBox.Items.Clear ();

				// Only names that start with exactly this lowercase text are shortened, e.g.
				// "gestion pe - Shop" shows as "Shop"; other names are listed unchanged.
				string prefix = "gestion pe - ";
				
				foreach (string name in this.cryptoBackupSettings.Slots)
				{
					string text = name;
					
					if (name.StartsWith (prefix))
					{
						text = name.Substring (prefix.Length);
					}
					
					this.listBox.Items.Add (text);
				}
			}
			this.listBox.EndUpdate ();
		}
		
		private void UpdateButtons()
		{
			int index = this.listBox.SelectedIndex;
			
			this.buttonOK.Enabled = !(index == -1);
		}
		
		
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close ();
		}
		
		private void listBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.UpdateButtons ();
		}
		
		
		#region Component Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose ();
			}
			
			base.Dispose (disposing);
		}
		
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CryptoBackupSelectionForm));
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.listBox = new System.Windows.Forms.ListBox();
			this.labelLine1 = new System.Windows.Forms.Label();
			this.labelLine2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// listBox
			// 
			resources.ApplyResources(this.listBox, "listBox");
			this.listBox.FormattingEnabled = true;
			this.listBox.Name = "listBox";
			this.listBox.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);
			// 
			// labelLine1
			// 
			resources.ApplyResources(this.labelLine1, "labelLine1");
			this.labelLine1.Name = "labelLine1";
			// 
			// labelLine2
			// 
			resources.ApplyResources(this.labelLine2, "labelLine2");
			this.labelLine2.Name = "labelLine2";
			// 
			// CryptoBackupSelectionForm
			// 
			this.AcceptButton = this.buttonOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.labelLine2);
			this.Controls.Add(this.labelLine1);
			this.Controls.Add(this.listBox);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CryptoBackupSelectionForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		#endregion

		private Quanotra.CresusToolkit.CryptoBackupSettings cryptoBackupSettings;
		
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.ListBox listBox;
		private System.Windows.Forms.Label labelLine1;
		private System.Windows.Forms.Label labelLine2;
		private System.ComponentModel.IContainer components = null;
	}
}
