/*
 * Offers three backup actions for the document open in the main form. It can send a zipped copy to
 * a slot of the crypto backup tool, save a zipped copy to a .pe-backup file the user picks, or
 * restore a backup into a document folder. Each button hides this dialog, runs one action, then
 * closes it. Sending and saving both build a temporary archive through ZipDocument under the main
 * form's wait dialog, and the caller deletes that archive afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Quanotra.ShellPE
{
	public class BackupRestoreForm : System.Windows.Forms.Form
	{
		
		public BackupRestoreForm(MainForm mainForm)
		{
			this.InitializeComponent();
			MainForm.SetFontRecursively (this, System.Drawing.SystemFonts.MessageBoxFont);
			
			this.mainForm = mainForm;
			this.cryptoBackupSettings = new Quanotra.CresusToolkit.CryptoBackupSettings();
			
			// With no open document only restore stays enabled; otherwise sending also needs
			// configured settings with at least one slot, and backup keeps its designer state.
			if (this.mainForm.Document == null)
			{
				this.sendToSafeButton.Enabled = false;
				this.backupButton.Enabled = false;
			}
			else
			{
				sendToSafeButton.Enabled = this.cryptoBackupSettings.IsConfigured && this.cryptoBackupSettings.SlotCount > 0;
			}
		}
		
		/// <summary>
		/// Last segment of the document directory path, e.g. a directory ending in "Shop" gives
		/// "Shop"; null when no document is open.
		/// </summary>
		public string DocumentName
		{
			get
			{
				if (this.mainForm.Document == null)
				{
					return null;
				}
				
				return System.IO.Path.GetFileName(this.mainForm.Document.GetDocumentDirectoryPath ());
			}
		}
		
		public Quanotra.CresusToolkit.CresusGestionPEDocument Document
		{
			get
			{
				return this.mainForm.Document;
			}
		}


		public void SendToSafe()
		{
			string documentName = this.DocumentName;
			string slotName     = "Gestion PE - " + documentName;
			
			int index = this.cryptoBackupSettings.FindSlotIndex (slotName);
			if (index < 0)
			{
				string line1  = Quanotra.ShellPE.Resources.BackupRestoreFormResources.SendToSafeLine1;
				string line2  = Quanotra.ShellPE.Resources.BackupRestoreFormResources.SendToSafeLine2;
				CryptoBackupSelectionForm form = new CryptoBackupSelectionForm(this.cryptoBackupSettings, line1, line2);
				
				System.Windows.Forms.DialogResult result = form.ShowDialog (this);
				
				if (result == DialogResult.OK)
				{
					index = form.SelectedSlot;
				}
				else
				{
					return;
				}
			}
			
			string pathToRealArchive = this.ZipDocument ();
			
			this.SendToSafe (index, slotName, pathToRealArchive);
			
			System.IO.File.Delete (pathToRealArchive);
		}

		

		/// <summary>
		/// The path is set inside the delegate and read after ExecuteWithWaitDialog returns, so it
		/// relies on the action having run by then.
		/// </summary>
		private string ZipDocument()
		{
			string backupZipPath = null;
			System.Action action = delegate ()
			{
				var backup = new Quanotra.CresusToolkit.AutoBackup ();
				backupZipPath = backup.BackupFiles (this.Document);
			};
			
			this.mainForm.ExecuteWithWaitDialog (action);
			
			return backupZipPath;
		}
		
		private void UnzipDocument(string zipFilePath, string newFolderName)
		{
			this.mainForm.UnzipDocument (zipFilePath, newFolderName);
		}
		
		
		/// <summary>
		/// Selects the slot in the settings and then starts the tool with the automail option. It
		/// blocks until the tool exits or shows an error if no process was started.
		/// </summary>
		private void SendToSafe(int index, string path, string pathToRealArchive)
		{
			this.cryptoBackupSettings.SelectSlot (index, path);
			string exe = this.cryptoBackupSettings.ExecutablePath;
			
			System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo (exe);
			
			// The tool gets a 1-based slot number (index 0 is sent as "1"), the archive path in
			// quotes so spaces survive, and the main window handle as a decimal number.
			string[] args =
			{
				"-automail", 
				((index + 1).ToString(System.Globalization.CultureInfo.InvariantCulture)),
				"\"" + pathToRealArchive + "\"",
				(this.mainForm.Handle.ToInt64().ToString(System.Globalization.CultureInfo.InvariantCulture))
			};
			
			startInfo.Arguments = string.Join (" ", args);
			
			System.Diagnostics.Process process = System.Diagnostics.Process.Start (startInfo);
			
			if (process == null)
			{
				MessageBox.Show (this, Quanotra.ShellPE.Resources.BackupRestoreFormResources.SendToSafeError, Quanotra.ShellPE.Resources.BackupRestoreFormResources.GenericTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
			{
				process.WaitForExit ();
			}
		}

		
		/// <summary>
		/// The archive is built only after the user has chosen a target path. The copy overwrites
		/// an existing file. The temporary archive is deleted only when the copy worked, so after a
		/// failed copy it stays on disk. Only the first error is reported.
		/// </summary>
		private void BackupAndSaveToDisk()
		{
			SaveFileDialog dialog = new SaveFileDialog ();
			dialog.DefaultExt = ".pe-backup";
			dialog.FileName = this.DocumentName;
			dialog.Filter = string.Concat (Quanotra.ShellPE.Resources.BackupRestoreFormResources.BackupFileType,  " (*.pe-backup)|*.pe-backup");
			
			if (dialog.ShowDialog () == DialogResult.OK)
			{
				string securePeBackupPath = this.ZipDocument ();
				string path = dialog.FileName;
				string error = null;
				try
				{
					File.Copy (securePeBackupPath, path, true);
				}
				catch
				{
					error = string.Format(Quanotra.ShellPE.Resources.BackupRestoreFormResources.BackupError1, path);
				}

				if (error == null)
				{
					try
					{
						File.Delete (securePeBackupPath);
					}
					catch
					{
						error = string.Format(Quanotra.ShellPE.Resources.BackupRestoreFormResources.BackupError2, securePeBackupPath);
					}
				}
				
				if (error == null)
				{
					System.Windows.Forms.MessageBox.Show (Quanotra.ShellPE.Resources.BackupRestoreFormResources.BackupSuccess, Quanotra.ShellPE.Resources.BackupRestoreFormResources.GenericTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show (error, Quanotra.ShellPE.Resources.BackupRestoreFormResources.GenericTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}
		
		
		private void RestoreFromDisk()
		{
			// When the user chose the current document, the backup is unzipped into the current
			// document's folder name; otherwise into the name the dialog reports.
			BackupRestoreMandatForm form = new BackupRestoreMandatForm (this.mainForm, null, null);

			System.Windows.Forms.DialogResult result = form.ShowDialog (this);

			if (result == DialogResult.OK)
			{
				if (form.IsCurrent)
				{
					this.UnzipDocument (form.SourcePath, this.DocumentName);
				}
				else
				{
					this.UnzipDocument (form.SourcePath, form.RealDocumentName);
				}
			}
		}

		
		/// <summary>
		/// Hiding first keeps this dialog off screen while the child dialogs and the wait dialog
		/// run; it is closed whatever the outcome.
		/// </summary>
		private void sendToSafeButton_Click (object sender, System.EventArgs e)
		{
			this.Hide ();
			
			this.SendToSafe ();
			this.Close ();
		}

		private void backupButton_Click (object sender, System.EventArgs e)
		{
			this.Hide ();
			
			this.BackupAndSaveToDisk ();
			this.Close ();
		}

		private void restoreButton_Click (object sender, System.EventArgs e)
		{
			this.Hide ();
			
			this.RestoreFromDisk ();
			this.Close ();
		}

		private void linkLabelCresusSafe_LinkClicked (object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Misc.OpenUrl ("http://www.safe-service.example/support/service/safe.htm");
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupRestoreForm));
			this.sendToSafeButton = new System.Windows.Forms.Button();
			this.backupButton = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.linkLabelCresusSafe = new System.Windows.Forms.LinkLabel();
			this.restoreButton = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// sendToSafeButton
			// 
			resources.ApplyResources(this.sendToSafeButton, "sendToSafeButton");
			this.sendToSafeButton.Name = "sendToSafeButton";
			this.sendToSafeButton.UseVisualStyleBackColor = true;
			this.sendToSafeButton.Click += new System.EventHandler(this.sendToSafeButton_Click);
			// 
			// backupButton
			// 
			resources.ApplyResources(this.backupButton, "backupButton");
			this.backupButton.Name = "backupButton";
			this.backupButton.UseVisualStyleBackColor = true;
			this.backupButton.Click += new System.EventHandler(this.backupButton_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// linkLabelCresusSafe
			// 
			resources.ApplyResources(this.linkLabelCresusSafe, "linkLabelCresusSafe");
			this.linkLabelCresusSafe.Name = "linkLabelCresusSafe";
			this.linkLabelCresusSafe.TabStop = true;
			this.linkLabelCresusSafe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelCresusSafe_LinkClicked);
			// 
			// restoreButton
			// 
			resources.ApplyResources(this.restoreButton, "restoreButton");
			this.restoreButton.Name = "restoreButton";
			this.restoreButton.UseVisualStyleBackColor = true;
			this.restoreButton.Click += new System.EventHandler(this.restoreButton_Click);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// BackupRestoreForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.restoreButton);
			this.Controls.Add(this.linkLabelCresusSafe);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.backupButton);
			this.Controls.Add(this.sendToSafeButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BackupRestoreForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		#endregion

		/// <summary>
		/// Provides the open document, the wait dialog, unzipping and the window handle passed to
		/// the tool.
		/// </summary>
		private readonly MainForm mainForm;
		/// <summary>
		/// Created once per form; SelectSlot changes it, and the selection dialog reads its slot
		/// list.
		/// </summary>
		private readonly Quanotra.CresusToolkit.CryptoBackupSettings cryptoBackupSettings;
		
		private System.Windows.Forms.Button sendToSafeButton;
		private System.Windows.Forms.Button backupButton;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.LinkLabel linkLabelCresusSafe;
		private System.Windows.Forms.Button restoreButton;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.IContainer components = null;
	}
}
