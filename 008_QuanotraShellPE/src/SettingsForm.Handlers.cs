/*
 * Event handlers for the settings form. Combo, check box and radio changes go through WriteData
 * and then ExtraInvalidate. Button clicks choose which DTA or BVR slot is active, pick folders for
 * those slots and for TwixTel, and drive the logo dialog. The fields mDTAIndexSelect and
 * mBVRIndexSelect are shared between the slot buttons and the Parcourir buttons, so a folder
 * choice always applies to the slot picked last. Small helpers scale coordinates by scaleFactor
 * and release designer components.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Quanotra.ShellPE.AppSettings;
using Quanotra.ShellPE.Widgets;

namespace Quanotra.ShellPE
{
    internal partial class SettingsForm : System.Windows.Forms.Form
    {
        //	Appelé lors d'un changement de sélection dans une combo.
        private void HandleComboSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The combo passes false as the value, while the check box and radio handlers pass
            // their Checked state; ExtraInvalidate always runs after WriteData.
            System.Windows.Forms.Control control = (System.Windows.Forms.Control) sender;
            this.WriteData(control, false);

            this.ExtraInvalidate();
        }

        //	Appelé lorsqu'une combo est déroulée.
        private void HandleComboDropDown(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ComboBox combo = (System.Windows.Forms.ComboBox) sender;

            // The name test is case-sensitive and matches "Compte" anywhere in the control name.
            // Matching combos are refilled by CompteInitialize each time their list is dropped
            // down, not once at load.
            if (combo.Name.IndexOf("Compte") != -1)  // combo de comptes ?
            {
                this.CompteInitialize(combo);
            }
        }

        //	Appelé quand l'état d'une case à cocher change.
        private void HandleCheckedChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.CheckBox checkBox = (System.Windows.Forms.CheckBox) sender;
            this.WriteData(checkBox, checkBox.Checked);

            this.ExtraInvalidate();
        }

        //	Appelé quand un bouton radio change.
        private void HandleRadioChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.RadioButton radio = (System.Windows.Forms.RadioButton) sender;
            // WinForms raises CheckedChanged on the radio that loses the check as well as on the
            // one that gains it, so one click in a group normally calls WriteData twice: once with
            // false and once with true.
            this.WriteData(radio, radio.Checked);

            this.ExtraInvalidate();
        }

        //	Appelé pour une validation quelconque.
        private void HandleValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            System.Windows.Forms.TextBox textBox = sender as System.Windows.Forms.TextBox;
            // The sender is cast with as, so a sender that is not a TextBox reaches
            // ValidatingWidget as null; e is passed through so the callee can set Cancel.
            this.ValidatingWidget(textBox, e);
        }


        //	Appelé lorsqu'on clique avec la souris.
        private void HandleButtonComptesReset_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // All three ComptesReset handlers only cast the sender and forward the same button to
            // their matching ComptesReset method.
            System.Windows.Forms.Button button = sender as System.Windows.Forms.Button;
            this.ComptesResetMouseClick(button);
        }

        //	Appelé lorsque la souris entre dans le widget.
        private void HandleButtonComptesReset_MouseEnter(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Button button = sender as System.Windows.Forms.Button;
            this.ComptesResetMouseEnter(button);
        }

        //	Appelé lorsque la souris quitte le widget.
        private void HandleButtonComptesReset_MouseLeave(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Button button = sender as System.Windows.Forms.Button;
            this.ComptesResetMouseLeave(button);
        }


        //	Bouton pour choisir le logo de l'entreprise.
        private void buttonEntrepriseLogo_Click(object sender, System.EventArgs e)
        {
            // The dialog is given the current internal and desktop logo file names and the stored
            // resolution, so it opens on the present logo state.
            LogoForm dialog = new LogoForm(this.LogoInternalFilename, this.LogoDesktopFilename, this.settings.Entreprise.LogoResolution);

            System.Windows.Forms.DialogResult result = dialog.ShowDialog(this);

            // The action depends on dialog.Operation, not on the DialogResult. Each Operations
            // value is tested in turn, and at most one branch matches a given value.
            if (dialog.Operation == LogoForm.Operations.Import)
            {
                // The chosen resolution is written into the settings before LogoImport runs. It is
                // stored only for an import, not for an empty logo.
                this.settings.Entreprise.LogoResolution = dialog.Resolution;
                this.LogoImport(dialog.Resolution, dialog.ImagePixelWidth, dialog.ImagePixelHeight, dialog.ImagePixelPosX, dialog.ImagePixelPosY, dialog.ImageFilename, dialog.IsUnscaled);
            }

            if (dialog.Operation == LogoForm.Operations.CreateEmpty)
            {
                this.LogoCreateEmpty(dialog.Resolution, dialog.ImagePixelWidth, dialog.ImagePixelHeight);
            }

            if (dialog.Operation == LogoForm.Operations.Delete)
            {
                this.LogoDelete();
                // After a delete, the A4 page preview is told to drop its logo; the other
                // operations do not invalidate it here.
                this.entreprisePageA4.InvalidateLogo();
            }

            if (dialog.Operation == LogoForm.Operations.ToDesktop)
            {
                this.LogoToDesk();
            }

            if (dialog.Operation == LogoForm.Operations.FromDesktop)
            {
                this.LogoFromDesk();
            }
        }


        //	Bouton pour sélectionner le fichier DTA n° 1.
        private void buttonDTA0_Click(object sender, System.EventArgs e)
        {
            // The index is stored in the field before it is used, because buttonDTAParcourir_Click
            // later reads mDTAIndexSelect to know which slot to edit. The five DTA buttons use
            // indices 0 to 4.
            this.mDTAIndexSelect = 0;
            this.DTAIndexSelect(this.mDTAIndexSelect);
            this.DTARead();
        }

        //	Bouton pour sélectionner le fichier DTA n° 2.
        private void buttonDTA1_Click(object sender, System.EventArgs e)
        {
            this.mDTAIndexSelect = 1;
            this.DTAIndexSelect(this.mDTAIndexSelect);
            this.DTARead();
        }

        //	Bouton pour sélectionner le fichier DTA n° 3.
        private void buttonDTA2_Click(object sender, System.EventArgs e)
        {
            this.mDTAIndexSelect = 2;
            this.DTAIndexSelect(this.mDTAIndexSelect);
            this.DTARead();
        }

        //	Bouton pour sélectionner le fichier DTA n° 4.
        private void buttonDTA3_Click(object sender, System.EventArgs e)
        {
            this.mDTAIndexSelect = 3;
            this.DTAIndexSelect(this.mDTAIndexSelect);
            this.DTARead();
        }

        //	Bouton pour sélectionner le fichier DTA n° 5.
        private void buttonDTA4_Click(object sender, System.EventArgs e)
        {
            this.mDTAIndexSelect = 4;
            this.DTAIndexSelect(this.mDTAIndexSelect);
            this.DTARead();
        }


        //	Bouton pour sélectionner le fichier BVR n° 1.
        private void buttonBVR0_Click(object sender, System.EventArgs e)
        {
            // Same pattern as the DTA buttons, with three BVR slots indexed 0 to 2;
            // buttonBVRParcourir_Click reads mBVRIndexSelect.
            this.mBVRIndexSelect = 0;
            this.BVRIndexSelect(this.mBVRIndexSelect);
            this.BVRRead();
        }

        //	Bouton pour sélectionner le fichier BVR n° 2.
        private void buttonBVR1_Click(object sender, System.EventArgs e)
        {
            this.mBVRIndexSelect = 1;
            this.BVRIndexSelect(this.mBVRIndexSelect);
            this.BVRRead();
        }

        //	Bouton pour sélectionner le fichier BVR n° 3.
        private void buttonBVR2_Click(object sender, System.EventArgs e)
        {
            this.mBVRIndexSelect = 2;
            this.BVRIndexSelect(this.mBVRIndexSelect);
            this.BVRRead();
        }


        //	Bouton pour changer le chemin complet du fichier DTA actif.
        private void buttonDTAParcourir_Click(object sender, System.EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // The stored Chemin of the active slot goes through PathRead to give the dialog its
            // starting folder.
            dialog.SelectedPath = this.PathRead(this.settings.GetDTA(this.mDTAIndexSelect).Chemin);

            // Only OK replaces Chemin and re-reads the slot. On cancel the settings are left
            // unchanged.
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The chosen folder replaces the whole Chemin of the slot that is active at the
                // time of the click.
                this.settings.GetDTA(this.mDTAIndexSelect).Chemin = dialog.SelectedPath;
                this.DTARead();
            }
        }

        //	Bouton pour changer le chemin complet du fichier BVR actif.
        private void buttonBVRParcourir_Click(object sender, System.EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.SelectedPath = this.PathRead(this.settings.GetBVR(this.mBVRIndexSelect).Chemin);

            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.settings.GetBVR(this.mBVRIndexSelect).Chemin = dialog.SelectedPath;
                this.BVRRead();
            }
        }


        //	Bouton pour changer le chemin complet de communication Twixtel.
        private void buttonTwixTelChemin_Click(object sender, System.EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // The same folder-picking flow as for DTA and BVR, applied to the single TwixTel path,
            // followed by TwixTelRead.
            dialog.SelectedPath = this.PathRead(this.settings.TwixTel.Chemin);

            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.Settings.TwixTel.Chemin = dialog.SelectedPath;
                this.TwixTelRead();
            }
        }


        //	Appelé quand on clique Twixtel Actif.
        private void checkBoxTwixTelOnOff_CheckedChanged(object sender, System.EventArgs e)
        {
            this.UpdateTwixTelEnable();
        }

        /// <summary>
        /// The Auto and Message check boxes and the path button follow the On/Off box. Their own
        /// Checked values are kept while they are disabled.
        /// </summary>
        private void UpdateTwixTelEnable()
        {
            this.checkBoxTwixTelAuto.Enabled = this.checkBoxTwixTelOnOff.Checked;
            this.checkBoxTwixTelMessage.Enabled = this.checkBoxTwixTelOnOff.Checked;
            this.buttonTwixTelChemin.Enabled = this.checkBoxTwixTelOnOff.Checked;
        }


        //	Retourne un point, ajusté par la dimension courante.
        private System.Drawing.Point GetPoint(int x, int y)
        {
            // Each axis is multiplied by its own factor and then rounded with Math.Round, which
            // rounds halves to even. For example, x=10 with a width factor of 1.25 gives 12.5,
            // which rounds to 12, and y=7 with a height factor of 1.5 gives 10.5, which rounds to
            // 10.
            return new System.Drawing.Point((int)System.Math.Round(x*this.scaleFactor.Width),
				(int)System.Math.Round(y*this.scaleFactor.Height));
        }

        //	Retourne des dimensions, ajustées par la dimension courante.
        private System.Drawing.Size GetSize(int dx, int dy)
        {
            // Same per-axis scaling and rounding as GetPoint, but the result is a Size.
            return new System.Drawing.Size((int)System.Math.Round(dx*this.scaleFactor.Width),
				(int)System.Math.Round(dy*this.scaleFactor.Height));
        }

        //	Retourne des dimensions, ajustées par la dimension courante.
        private System.Drawing.Size GetSize(System.Drawing.Size size)
        {
            // Overload that scales an existing Size, with the same rounding as the other helpers.
            return new System.Drawing.Size((int)System.Math.Round(size.Width*this.scaleFactor.Width),
				(int)System.Math.Round(size.Height*this.scaleFactor.Height));
        }

        private void checkBoxFinanceTVAAffiche_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        private void radioButtonFinanceTVAReçu_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        private void labelDTANuméro_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components and may be null. It is disposed
            // only on an explicit Dispose, not from a finalizer.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            // The base Form dispose runs in every case, whether or not components existed.
            base.Dispose(disposing);
        }
    }
}
