/*
 * Modal dialog that asks the user to pick one of two date ranges and reports the pick as a year.
 * The constructor fills the resource-loaded texts with the year and the range dates. It preselects
 * a range by comparing the current time with the second range's start, and the Load handler then
 * focuses the checked button. Callers read SelectedYear after the dialog closes with OK.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Quanotra.ShellPE
{
	public class ComptaPeriodForm : Form
	{
		System.Windows.Forms.TextBox textBox1;
		System.Windows.Forms.RadioButton radioButtonPeriod1;
		System.Windows.Forms.RadioButton radioButtonPeriod2;
		System.Windows.Forms.Button okButton;
		System.Windows.Forms.Button cancelButton;


		/// <summary>
		/// Returns the year in which the first range starts, or that year plus one whenever the
		/// first button is unchecked; the second range's own dates are never consulted.
		/// </summary>
		public int SelectedYear {
			get {
				if (radioButtonPeriod1.Checked) {
					return yearOne;
				} else {
					return yearOne + 1;
				}
			}
		}

		readonly int yearOne;

		public ComptaPeriodForm(int year, DateTime beginPeriod1, DateTime endPeriod1, DateTime beginPeriod2, DateTime endPeriod2)
		{
			InitializeComponent();

			this.yearOne = beginPeriod1.Year;
			// The texts set by InitializeComponent serve as format patterns: the year fills the
			// text box, and each range's short start and end dates fill its button label.
			textBox1.Text = string.Format(textBox1.Text, year);
			radioButtonPeriod1.Text = string.Format(radioButtonPeriod1.Text, beginPeriod1.ToShortDateString(), endPeriod1.ToShortDateString());
			radioButtonPeriod2.Text = string.Format(radioButtonPeriod2.Text, beginPeriod2.ToShortDateString(), endPeriod2.ToShortDateString());

			DateTime reference = DateTime.Now;
			// The first range stays preselected only while the current time is before the second
			// range's start; from that moment on, even after the second range ends, the second is
			// preselected.
			if (reference < beginPeriod2)
			{
				radioButtonPeriod1.Checked = true;
			}
			else
			{
				radioButtonPeriod2.Checked = true;
			}

			MainForm.SetFontRecursively(this, SystemFonts.MessageBoxFont);
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void ComptaPeriodForm_Load(object sender, System.EventArgs e)
		{
			if (radioButtonPeriod1.Checked)
			{
				radioButtonPeriod1.Focus();
			}
			else
			{
				radioButtonPeriod2.Focus();
			}
		}

		private IContainer components = null;
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComptaPeriodForm));
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.radioButtonPeriod1 = new System.Windows.Forms.RadioButton();
			this.radioButtonPeriod2 = new System.Windows.Forms.RadioButton();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			resources.ApplyResources(this.textBox1, "textBox1");
			this.textBox1.BackColor = SystemColors.Control;
			this.textBox1.BorderStyle = BorderStyle.None;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.TabStop = false;
			// 
			// radioButtonPeriod1
			// 
			resources.ApplyResources(this.radioButtonPeriod1, "radioButtonPeriod1");
			this.radioButtonPeriod1.Name = "radioButtonPeriod1";
			this.radioButtonPeriod1.TabStop = true;
			this.radioButtonPeriod1.UseVisualStyleBackColor = true;
			// 
			// radioButtonPeriod2
			// 
			resources.ApplyResources(this.radioButtonPeriod2, "radioButtonPeriod2");
			this.radioButtonPeriod2.Name = "radioButtonPeriod2";
			this.radioButtonPeriod2.TabStop = true;
			this.radioButtonPeriod2.UseVisualStyleBackColor = true;
			// 
			// okButton
			// 
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.Name = "okButton";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// ComptaPeriodForm
			// 
			this.AcceptButton = this.okButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = cancelButton;
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.radioButtonPeriod2);
			this.Controls.Add(this.radioButtonPeriod1);
			this.Controls.Add(this.textBox1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ComptaPeriodForm";
			this.Load += new System.EventHandler(this.ComptaPeriodForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
