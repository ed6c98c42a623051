/*
 * Wires a settings form's controls to handlers that move user edits into the settings model and
 * keep the description panel current. ConnectHandles walks the control tree and attaches focus,
 * hover, text, validation, combo, check and radio handlers by control type. The change handlers
 * call WriteData and then ExtraInvalidate. The focus and hover handlers fill richTextDescription
 * unless a validation error is showing. Button handlers pick DTA or BVR slots, choose folders and
 * apply the logo operation chosen in a LogoForm, and small helpers scale positions and sizes by
 * the screen factor.
 */
using Quanotra.ShellPE.Widgets;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quanotra.ShellPE
{
	internal partial class SettingsFormV11 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Recurses into any control that has children, so one call on the form's Controls reaches
		/// nested panels and tab pages. Each call adds handlers with +=, so calling it twice on the
		/// same collection makes every handler run twice.
		/// </summary>
		void ConnectHandles(Control.ControlCollection collection)
		{
			foreach (Control c in collection)
			{
				c.Enter += HandleFocusEnter;
				c.Leave += HandleFocusLeave;
				c.MouseHover += HandleMouseHover;

				// NumericUpDown gets TextChanged but not Validating; only TextBox is checked when
				// focus leaves.
				if (c is TextBox || c is NumericUpDown)
				{
					c.TextChanged += HandleTextChanged;
				}

				if (c is TextBox)
				{
					c.Validating += HandleValidating;
				}

				if (c is ComboBox)
				{
					ComboBox combo = (ComboBox)c;
					combo.SelectedIndexChanged += HandleComboSelectedIndexChanged;
					combo.DropDown += HandleComboDropDown;
				}

				if (c is CheckBox)
				{
					CheckBox cb = (CheckBox)c;
					cb.CheckedChanged += HandleCheckedChanged;
				}

				if (c is RadioButton)
				{
					RadioButton rb = (RadioButton)c;
					rb.CheckedChanged += HandleRadioChanged;
				}

				// Containers such as TabPage are wired with Enter, Leave and MouseHover before
				// their children are visited.
				if (c.Controls.Count > 0)
				{
					ConnectHandles(c.Controls);
				}
			}
		}

		void HandleFocusEnter(object sender, EventArgs e)
		{
			// Entering a tab page reloads its controls through ReadData before the description is
			// shown.
			if (sender is TabPage)
			{
				this.ReadData();
			}

			// While validationError is set the panel keeps showing the error; the leave and hover
			// handlers use the same guard.
			if (this.validationError == null)
			{
				Control widget = (Control)sender;
				string description = this.GetDescription(widget);
				this.richTextDescription.Text = description;
			}
		}

		void HandleFocusLeave(object sender, EventArgs e)
		{
			if (this.validationError == null)
			{
				this.richTextDescription.Text = "";
			}
		}

		void HandleMouseHover(object sender, EventArgs e)
		{
			//	Affiche une information sommaire quand on s'attarde sur un contrôle avec la souris.
			if (this.validationError == null)
			{
				Control widget = (Control)sender;
				string description = this.GetDescription(widget);
				this.richTextDescription.Text = description;
			}
		}

		void HandleTextChanged(object sender, EventArgs e)
		{
			//	Modification faite dans une TextBox ou NumericUpDown.
			Control widget = (Control)sender;
			// The second argument is false here; the check and radio handlers pass their Checked
			// state instead.
			this.WriteData(widget, false);

			// Once an error is showing, every edit revalidates the TextBox with null event args,
			// so the error can clear as soon as the text is valid, without waiting for focus to
			// leave.
			if (this.validationError != null && widget is TextBox)
			{
				TextBox tb = widget as TextBox;
				this.ValidatingWidget(tb, null);
			}

			this.ExtraInvalidate();
		}

		void HandleComboSelectedIndexChanged(object sender, EventArgs e)
		{
			//	Modification faite dans une ComboBox.
			Control widget = (Control)sender;
			this.WriteData(widget, false);

			this.ExtraInvalidate();
		}

		void HandleComboDropDown(object sender, EventArgs e)
		{
			//	Met à jour les comptes comptables dans les ComboBox.
			ComboBox widget = (ComboBox)sender;
			// Only combos whose Name contains "Compte" (case-sensitive match) have their list
			// rebuilt by CompteInitialize, just before it opens.
			if (widget.Name.IndexOf("Compte") != -1)
			{
				this.CompteInitialize(widget);
			}
		}

		void HandleCheckedChanged(object sender, EventArgs e)
		{
			//	Modification faite dans une CheckBox.
			CheckBox widget = (CheckBox)sender;
			this.WriteData(widget, widget.Checked);

			this.ExtraInvalidate();
		}

		void HandleRadioChanged(object sender, EventArgs e)
		{
			//	Modification faite dans un RadioButton.
			RadioButton widget = (RadioButton)sender;
			// CheckedChanged fires both for the radio being cleared and for the one being checked,
			// so moving a selection within a group calls WriteData with false and then with true.
			this.WriteData(widget, widget.Checked);
			this.ExtraInvalidate();
		}

		void HandleValidating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//	Vérifie un widget avant de quitter.
			TextBox widget = sender as TextBox;
			// Passing e lets ValidatingWidget cancel the focus change; the text-change path passes
			// null, so no cancel is possible there.
			this.ValidatingWidget(widget, e);
		}

		void HandleButtonComptesReset_MouseClick(object sender, MouseEventArgs e)
		{
			//	Met en blanc le compte comptable lorsqu'on clique sur
			//	le bouton "reset" associé.
			Button widget = sender as Button;
			this.ComptesResetMouseClick(widget);
		}

		void HandleButtonComptesReset_MouseEnter(object sender, EventArgs e)
		{
			Button widget = sender as Button;
			this.ComptesResetMouseEnter(widget);
		}

		void HandleButtonComptesReset_MouseLeave(object sender, EventArgs e)
		{
			Button widget = sender as Button;
			this.ComptesResetMouseLeave(widget);
		}

		private void buttonEntrepriseLogo_Click(object sender, EventArgs e)
		{
			//	Manipule le logo de l'entreprise.
			LogoForm form = new LogoForm(this.LogoInternalFilename, this.LogoDesktopFilename, this.settings.Entreprise.LogoResolution);
			DialogResult result = form.ShowDialog(this);

			// Operation is read whatever the dialog result was, and each branch tests a different
			// value, so at most one runs. Only Import saves the chosen resolution in settings
			// before LogoImport.
			if (form.Operation == LogoForm.Operations.Import)
			{
				this.settings.Entreprise.LogoResolution = form.Resolution;
				this.LogoImport(form.Resolution, form.ImagePixelWidth, form.ImagePixelHeight,
								form.ImagePixelPosX, form.ImagePixelPosY, form.ImageFilename,
								form.IsUnscaled);
			}

			if (form.Operation == LogoForm.Operations.CreateEmpty)
			{
				this.LogoCreateEmpty(form.Resolution, form.ImagePixelWidth, form.ImagePixelHeight);
			}

			if (form.Operation == LogoForm.Operations.Delete)
			{
				this.LogoDelete();
				// The A4 preview must be told to drop its logo after the deletion.
				this.entreprisePageA4.InvalidateLogo();
			}

			if (form.Operation == LogoForm.Operations.ToDesktop)
			{
				this.LogoToDesk();
			}

			if (form.Operation == LogoForm.Operations.FromDesktop)
			{
				this.LogoFromDesk();
			}
		}

		private void buttonDTA0_Click(object sender, EventArgs e)
		{
			// The slot is stored first because the folder browser reads and writes the path of
			// GetDTA(mDTAIndexSelect). DTARead then refreshes the controls for that slot, and the
			// buttons cover slots 0 to 4.
			this.mDTAIndexSelect = 0;
			this.DTAIndexSelect(this.mDTAIndexSelect);
			this.DTARead();
		}

		private void buttonDTA1_Click(object sender, EventArgs e)
		{
			this.mDTAIndexSelect = 1;
			this.DTAIndexSelect(this.mDTAIndexSelect);
			this.DTARead();
		}

		private void buttonDTA2_Click(object sender, EventArgs e)
		{
			this.mDTAIndexSelect = 2;
			this.DTAIndexSelect(this.mDTAIndexSelect);
			this.DTARead();
		}

		private void buttonDTA3_Click(object sender, EventArgs e)
		{
			this.mDTAIndexSelect = 3;
			this.DTAIndexSelect(this.mDTAIndexSelect);
			this.DTARead();
		}

		private void buttonDTA4_Click(object sender, EventArgs e)
		{
			this.mDTAIndexSelect = 4;
			this.DTAIndexSelect(this.mDTAIndexSelect);
			this.DTARead();
		}

		private void buttonBVR0_Click(object sender, EventArgs e)
		{
			// Same pattern as the DTA buttons, with BVR slots 0 to 2.
			this.mBVRIndexSelect = 0;
			this.BVRIndexSelect(this.mBVRIndexSelect);
			this.BVRRead();
		}

		private void buttonBVR1_Click(object sender, EventArgs e)
		{
			this.mBVRIndexSelect = 1;
			this.BVRIndexSelect(this.mBVRIndexSelect);
			this.BVRRead();
		}

		private void buttonBVR2_Click(object sender, EventArgs e)
		{
			this.mBVRIndexSelect = 2;
			this.BVRIndexSelect(this.mBVRIndexSelect);
			this.BVRRead();
		}

		private void buttonDTAParcourir_Click(object sender, EventArgs e)
		{
			//	Bouton pour choisir le dossier des fichiers DTA.
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			// The stored path goes through PathRead before it becomes the dialog's start folder;
			// on Cancel nothing is written.
			dialog.SelectedPath = this.PathRead(settings.GetDTA(this.mDTAIndexSelect).Chemin);

			if (dialog.ShowDialog() == DialogResult.OK)
			{
				// The new path goes to the slot selected now, and DTARead shows it.
				this.settings.GetDTA(this.mDTAIndexSelect).Chemin = dialog.SelectedPath;
				this.DTARead();
			}
		}

		private void buttonBVRParcourir_Click(object sender, EventArgs e)
		{
			//	Bouton pour choisir le dossier des fichiers BVR.
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			dialog.SelectedPath = this.PathRead(this.settings.GetBVR(this.mBVRIndexSelect).Chemin);

			if (dialog.ShowDialog() == DialogResult.OK)
			{
				this.settings.GetBVR(this.mBVRIndexSelect).Chemin = dialog.SelectedPath;
				this.BVRRead();
			}
		}

		private void buttonTwixTelChemin_Click(object sender, EventArgs e)
		{
			//	Bouton pour choisir le dossier de TwixTel.
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			dialog.SelectedPath = this.PathRead(this.settings.TwixTel.Chemin);

			if (dialog.ShowDialog() == DialogResult.OK)
			{
				// On OK the folder is stored and TwixTelRead refreshes the TwixTel controls.
				this.Settings.TwixTel.Chemin = dialog.SelectedPath;
				this.TwixTelRead();
			}
		}

		private void checkBoxTwixTelOnOff_CheckedChanged(object sender, EventArgs e)
		{
			this.UpdateTwixTelEnable();
		}

		/// <summary>
		/// The two sub-options and the folder button follow the main box, so unchecking it disables
		/// all three without changing their own values.
		/// </summary>
		private void UpdateTwixTelEnable()
		{
			//	Active ou désactive les contrôles de TwixTel selon la case principale.
			this.checkBoxTwixTelAuto.Enabled = this.checkBoxTwixTelOnOff.Checked;
			this.checkBoxTwixTelMessage.Enabled = this.checkBoxTwixTelOnOff.Checked;
			this.buttonTwixTelChemin.Enabled = this.checkBoxTwixTelOnOff.Checked;
		}

		/// <summary>
		/// Each axis is multiplied by scaleFactor and rounded. For example, x = 100 with factor
		/// 1.25 gives 125, while 10 with 1.25 gives 12.5, which Math.Round turns into 12 because it
		/// rounds halves to even.
		/// </summary>
		private Point GetPoint(int x, int y)
		{
			//	Retourne une position adaptée à l'écran actuel.
			return new Point((int)Math.Round((double)(x * this.scaleFactor.Width)), (int)Math.Round((double)(y * this.scaleFactor.Height)));
		}

		private Size GetSize(int dx, int dy)
		{
			//	Retourne une dimension adaptée à l'écran actuel.
			return new Size((int)Math.Round((double)(dx * this.scaleFactor.Width)), (int)Math.Round((double)(dy * this.scaleFactor.Height)));
		}

		/// <summary>
		/// Same scaling as the dx, dy overload, applied to an existing Size.
		/// </summary>
		private Size GetSize(Size size)
		{
			//	Retourne une dimension adaptée à l'écran actuel.
			return new Size((int)Math.Round((double)(size.Width * this.scaleFactor.Width)), (int)Math.Round((double)(size.Height * this.scaleFactor.Height)));
		}

		private void checkBoxFinanceTVAAffiche_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void radioButtonFinanceTVAReçu_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void labelDTANuméro_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The designer components are released only on an explicit Dispose, not on the finalizer
		/// path; the base Form then disposes itself and its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}
	}
}
