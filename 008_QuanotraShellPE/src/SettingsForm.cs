/*
 * Copies the settings object into the form's controls and writes edits back. BVRRead, BVRead and
 * TwixTelRead fill controls while isIgnore is raised, so change events fired by those assignments
 * are dropped by WriteData. Each saves and restores the previous flag, so a Read called from
 * inside WriteData returns the flag to its earlier state. WriteData picks a case by the changed
 * control's Name, converts its text through a Write helper and stores it, sometimes re-running a
 * Read method or a summary refresh so that dependent controls follow. The Read and Write helpers
 * are paired: stored text uses "|" where the form shows line breaks, and number fields drop
 * separators.
 */
using System.Linq;
using System.Windows.Forms;
using System.Globalization;

namespace Quanotra.ShellPE
{
	internal partial class SettingsForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Fills the BVR tab from the entry chosen by mBVRIndexSelect, so that index must be valid
		/// for GetBVR before the call; WriteData calls it again after each radio-button change to
		/// redraw the tab.
		/// </summary>
		protected void BVRRead()
		{
			// Keeps the caller's flag rather than forcing false at the end, so a call made from
			// WriteData (flag false) or from another Read (flag true) returns the flag to the same
			// state.
			bool ignore = this.isIgnore;
			this.isIgnore = true;

			//	Liste Bv/BVR.
			bool bv = this.settings.GetBVR(this.mBVRIndexSelect).IsBanque;
			// Both radio buttons are set explicitly, so the pair always matches IsBanque whatever
			// state they had before.
			this.radioButtonBVRPostFinance.Checked = !bv;
			this.radioButtonBVRBanque.Checked = bv;

			//	Liste des comptes.
			this.CompteSetText(this.comboBoxBVRCompte, this.CompteRead(this.settings.Compte.GetBVR(this.mBVRIndexSelect)));
			this.textBoxBVRNuméro.Text = this.TextRead(this.settings.GetBVR(this.mBVRIndexSelect).Numéro);

			//	Liste Codage.
			this.textBoxBVRFixe.Text = this.IntRead(this.settings.GetBVR(this.mBVRIndexSelect).Fixe, "textBoxBVRFixe");
			this.textBoxBVRLigne1.Text = this.TextRead(this.settings.GetBVR(this.mBVRIndexSelect).Ligne1);
			this.textBoxBVRLigne2.Text = this.TextRead(this.settings.GetBVR(this.mBVRIndexSelect).Ligne2);
			this.textBoxBVRLigneEnFaveurDe.Text = this.TextRead(this.settings.GetBVR(this.mBVRIndexSelect).LigneEnFaveurDe);
			this.textBoxBVRLigneCompteBanque.Text = this.TextRead(this.settings.GetBVR(this.mBVRIndexSelect).LigneCompteBanque);

			// The coding fields and their labels are shown only for a bank slip; for PostFinance
			// they are hidden, but their text is still loaded so that switching back shows the
			// stored values.
			this.textBoxBVRFixe.Visible = bv;
			this.textBoxBVRLigne1.Visible = bv;
			this.textBoxBVRLigne2.Visible = bv;
			this.textBoxBVRLigneEnFaveurDe.Visible = bv;
			this.textBoxBVRLigneCompteBanque.Visible = bv;
			this.labelBVRFixe.Visible = bv;
			this.labelBVRLigne1.Visible = bv;
			this.labelBVRLigne2.Visible = bv;
			this.labelBVRLigneEnFaveurDe.Visible = bv;
			this.labelBVRLigneCompteBanque.Visible = bv;

			//	Adresse
			bool otherAddress = this.settings.GetBVR(this.mBVRIndexSelect).IsAutreAdresse;
			// The default company address is built from the Entreprise fields each time, so edits
			// on the company tab show up here on the next read.
			System.String defLignesEntreprise = this.GetDefAdresse;
			System.String lignesEntreprise = TextRead(this.settings.GetBVR(this.mBVRIndexSelect).LignesEntreprise);
			// A custom address that was never filled falls back to the default, so choosing
			// "other" starts the text box from the company address instead of an empty box.
			if (System.String.IsNullOrEmpty(lignesEntreprise))
			{
				lignesEntreprise = defLignesEntreprise;
			}

			this.radioButtonBVREntrepriseDefaut.Checked = !otherAddress;
			this.radioButtonBVREntrepriseAutre.Checked = otherAddress;
			// With the default choice the box shows the computed address and is disabled, so the
			// stored LignesEntreprise text is kept but not shown.
			this.textBoxBVRLignesEntreprise.Text = otherAddress ? lignesEntreprise : defLignesEntreprise;
			this.textBoxBVRLignesEntreprise.Enabled = otherAddress;

			//	Divers
			this.textBoxBVRChemin.Text = this.PathRead(this.settings.GetBVR(this.mBVRIndexSelect).Chemin);
			this.checkBoxBVRAV.Checked = this.settings.GetBVR(this.mBVRIndexSelect).IsForAV;
			// Refreshes the account summary label, which depends on all three BVR entries and not
			// only on the selected one.
			this.BVRUpdateResume();

			this.isIgnore = ignore;
		}

		/// <summary>
		/// Same pattern as BVRRead for the single BV entry, so it takes no index and has no account
		/// combo box or summary.
		/// </summary>
		private void BVRead()
		{
			bool ignore = this.isIgnore;
			this.isIgnore = true;

			//	Liste Bv/BVR.
			bool bv = this.settings.BV.IsBanque;
			this.radioButtonBVPostFinance.Checked = !bv;
			this.radioButtonBVBanque.Checked = bv;

			// Only the four coding lines depend on IsBanque; the number field and the two Codage
			// boxes are shown in both modes.
			this.labelBVLigne1.Visible = bv;
			this.labelBVLigne2.Visible = bv;
			this.labelBVLigneEnFaveurDe.Visible = bv;
			this.labelBVLigneCompteBanque.Visible = bv;
			this.textBoxBVLigne1.Visible = bv;
			this.textBoxBVLigne2.Visible = bv;
			this.textBoxBVLigneEnFaveurDe.Visible = bv;
			this.textBoxBVLigneCompteBanque.Visible = bv;

			this.textBoxBVNuméro.Text = this.TextRead(this.settings.BV.Numéro);
			this.textBoxBVLigne1.Text = this.TextRead(this.settings.BV.Ligne1);
			this.textBoxBVLigne2.Text = this.TextRead(this.settings.BV.Ligne2);
			this.textBoxBVLigneEnFaveurDe.Text = this.TextRead(this.settings.BV.LigneEnFaveurDe);
			this.textBoxBVLigneCompteBanque.Text = this.TextRead(this.settings.BV.LigneCompteBanque);

			//	Adresse
			bool otherAddress = this.settings.BV.IsAutreAdresse;
			System.String defLignesEntreprise = this.GetDefAdresse;
			System.String lignesEntreprise = TextRead(this.settings.BV.LignesEntreprise);
			if (System.String.IsNullOrEmpty(lignesEntreprise))
			{
				lignesEntreprise = defLignesEntreprise;
			}

			this.radioButtonBVEntrepriseDefaut.Checked = !otherAddress;
			this.radioButtonBVEntrepriseAutre.Checked = otherAddress;
			// Shows the default address when "other" is off and keeps the box disabled; an empty
			// custom address falls back to the default as in BVRRead.
			this.textBoxBVLignesEntreprise.Text = otherAddress ? lignesEntreprise : defLignesEntreprise;
			this.textBoxBVLignesEntreprise.Enabled = otherAddress;

			//	Divers
			this.textBoxBVCodage1.Text = this.TextRead(this.settings.BV.Codage1);
			this.textBoxBVCodage2.Text = this.TextRead(this.settings.BV.Codage2);

			this.isIgnore = ignore;
		}

		/// <summary>
		/// Maps each TwixTel enum to its check box: only Oui or On checks the box, and any other
		/// enum value leaves it unchecked.
		/// </summary>
		protected void TwixTelRead()
		{
			bool ignore = this.isIgnore;
			this.isIgnore = true;

			this.checkBoxTwixTelAuto.Checked = (this.settings.TwixTel.Auto == AppSettings.TwixTelSettingsAuto.Oui);
			this.checkBoxTwixTelMessage.Checked = (this.settings.TwixTel.Message == AppSettings.TwixTelSettingsMessage.Oui);
			this.checkBoxTwixTelOnOff.Checked = (this.settings.TwixTel.OnOff == AppSettings.TwixTelSettingsOnOff.On);
			this.textBoxTwixTelChemin.Text = this.PathRead(this.settings.TwixTel.Chemin);

			// Runs after the check boxes are set, so it works on the newly loaded states.
			this.UpdateTwixTelEnable();

			this.isIgnore = ignore;
		}

		/// <summary>
		/// Stores the value of one changed control into the settings; control names with no case
		/// are ignored by the switch. isChecked is used only by the three "AV" and "Salaires"
		/// cases, which take it instead of reading the check box.
		/// </summary>
		private void WriteData(System.Windows.Forms.Control control, bool isChecked)
		{
			// Skips all writes while a Read method is filling the controls, so loading values
			// never writes them straight back.
			if (!this.isIgnore)
			{
				string name = control.Name;

				// Snapshots of the two bit-field settings, so each radio-button case below changes
				// only its own bits and keeps the others.
				int writeEscompteDateValeur  = (int) this.settings.Finance.EscompteDateValeur;
				int writeMode                = (int) this.settings.TVA.Mode;

				switch (name)
				{
					// The name, header and visibility cases call ExtraInvalidate after storing;
					// the other Entreprise fields do not.
					case "textBoxEntrepriseNom":
						this.settings.Entreprise.Nom = this.TextWrite(this.textBoxEntrepriseNom.Text);
						ExtraInvalidate();
						break;

					case "textBoxEntrepriseEntêteGauche":
						this.settings.Entreprise.EntêteGauche = this.TextWrite(this.textBoxEntrepriseEntêteGauche.Text);
						ExtraInvalidate();
						break;

					case "textBoxEntrepriseEntêteDroite":
						this.settings.Entreprise.EntêteDroite = this.TextWrite(this.textBoxEntrepriseEntêteDroite.Text);
						ExtraInvalidate();
						break;

					case "textBoxEntrepriseAdresse":
						this.settings.Entreprise.Adresse = this.TextWrite(this.textBoxEntrepriseAdresse.Text);
						break;

					case "comboBoxEntrepriseCanton":
						this.settings.Entreprise.Canton = this.CantonWrite(this.comboBoxEntrepriseCanton.Text);
						break;

					case "textBoxEntrepriseNPA":
						this.settings.Entreprise.NPA = this.TextWrite(this.textBoxEntrepriseNPA.Text);
						break;

					case "textBoxEntrepriseLocalité":
						this.settings.Entreprise.Localité = this.TextWrite(this.textBoxEntrepriseLocalité.Text);
						break;

					case "textBoxEntrepriseTél":
						this.settings.Entreprise.Tél = this.TextWrite(this.textBoxEntrepriseTél.Text);
						break;

					case "textBoxEntrepriseFax":
						this.settings.Entreprise.Fax = this.TextWrite(this.textBoxEntrepriseFax.Text);
						break;

					case "textBoxEntrepriseEmail":
						this.settings.Entreprise.Email = this.TextWrite(this.textBoxEntrepriseEmail.Text);
						break;

					case "textBoxEntrepriseWeb":
						this.settings.Entreprise.Web = this.TextWrite(this.textBoxEntrepriseWeb.Text);
						break;

					case "textBoxEntrepriseCompteJaune":
						this.settings.Entreprise.CompteJaune = this.TextWrite(this.textBoxEntrepriseCompteJaune.Text);
						break;

					case "textBoxEntrepriseTVANuméro":
						this.settings.TVA.Numéro = this.TextWrite(this.textBoxEntrepriseTVANuméro.Text);
						break;

					case "checkBoxEntrepriseEntête":
						this.settings.Entreprise.EntêteVisible = this.checkBoxEntrepriseEntête.Checked ? AppSettings.HeaderDisplayMode.ShowRemarks : AppSettings.HeaderDisplayMode.Hide;
						ExtraInvalidate();
						break;

					case "checkBoxEntrepriseEntreprise":
						this.settings.Entreprise.EntrepriseVisible = this.checkBoxEntrepriseEntreprise.Checked ? AppSettings.HeaderDisplayMode.ShowRemarks : AppSettings.HeaderDisplayMode.Hide;
						ExtraInvalidate();
						break;

					case "comboBoxFinanceMonnaieBase":
						this.settings.Finance.MonnaieBase = this.comboBoxFinanceMonnaieBase.SelectedItem as string;
						// Rebuilds Monnaies from every item in the combo box joined by "|", e.g.
						// items CHF and EUR give "CHF|EUR"; MonnaieBase becomes null if the
						// selected item is not a string.
						this.settings.Finance.Monnaies = string.Join("|", this.comboBoxFinanceMonnaieBase.Items.Cast<string>().Select(x => x).ToArray());
						break;

					case "radioButtonFinanceModeEscompteAchat0":
						this.settings.Finance.VentileEscompteAchat = AppSettings.FinanceSettingsVentileEscompte.Ventilé;
						break;

					case "radioButtonFinanceModeEscompteAchat1":
						this.settings.Finance.VentileEscompteAchat = AppSettings.FinanceSettingsVentileEscompte.Regroupé;
						break;

					case "radioButtonFinanceModeEscompteVente0":
						this.settings.Finance.VentileEscompteVente = AppSettings.FinanceSettingsVentileEscompte.Ventilé;
						break;

					case "radioButtonFinanceModeEscompteVente1":
						this.settings.Finance.VentileEscompteVente = AppSettings.FinanceSettingsVentileEscompte.Regroupé;
						break;

					case "radioButtonFinanceDateEscompteAchat0":
						// EscompteDateValeur holds two flags: bit 0x01 for purchases and bit 0x02
						// for sales. Example: value 3 with the first purchase button gives 3 & ~1
						// = 2, so the sales bit survives.
						this.settings.Finance.EscompteDateValeur = (AppSettings.FinanceSettingsEscompteDateValeur) (writeEscompteDateValeur & ~0x01);  // -XX1 -> -XX0
						break;

					case "radioButtonFinanceDateEscompteAchat1":
						this.settings.Finance.EscompteDateValeur = (AppSettings.FinanceSettingsEscompteDateValeur) (writeEscompteDateValeur |  0x01);  // -XX0 -> -XX1
						break;

					case "radioButtonFinanceDateEscompteVente0":
						this.settings.Finance.EscompteDateValeur = (AppSettings.FinanceSettingsEscompteDateValeur) (writeEscompteDateValeur & ~0x02);  // -X1X -> -X0X
						break;

					case "radioButtonFinanceDateEscompteVente1":
						this.settings.Finance.EscompteDateValeur = (AppSettings.FinanceSettingsEscompteDateValeur) (writeEscompteDateValeur |  0x02);  // -X0X -> -X1X
						break;

					case "radioButtonFinanceTVAAchatTTC":
						this.settings.TVA.PrixAchat = AppSettings.TvaPrix.Ttc;
						break;

					case "radioButtonFinanceTVAAchatHT":
						this.settings.TVA.PrixAchat = AppSettings.TvaPrix.Ht;
						break;

					case "radioButtonFinanceTVAVenteTTC":
						this.settings.TVA.PrixVente = AppSettings.TvaPrix.Ttc;
						break;

					case "radioButtonFinanceTVAVenteHT":
						this.settings.TVA.PrixVente = AppSettings.TvaPrix.Ht;
						break;

					case "checkBoxFinanceTVAAffiche":
						this.settings.TVA.AfficheTaux = this.checkBoxFinanceTVAAffiche.Checked ? AppSettings.TvaDisplayRate.Show : AppSettings.TvaDisplayRate.Hide;
						break;

					case "radioButtonFinanceTVANonSoumis":
						// Mode bits 0x06 hold the VAT status (00 not subject, 01 subject, 10 flat
						// rate) and bit 0x01 the convenu/reçu choice. Clearing only 0x06 keeps bit
						// 0; "not subject" also empties and disables the VAT number box.
						this.settings.TVA.Mode = (AppSettings.TvaMode) (writeMode & ~0x06);  // -XX- -> -00-
						this.textBoxEntrepriseTVANuméro.Text = "";
						this.textBoxEntrepriseTVANuméro.Enabled = false;
						break;

					case "radioButtonFinanceTVASoumis":
						// In C# & binds tighter than |, so this is (mode & ~6) | 2. Example: mode
						// 5 (binary 101) gives 5 & ~6 = 1, then 1 | 2 = 3 (binary 011), keeping
						// the reçu bit.
						this.settings.TVA.Mode = (AppSettings.TvaMode) (writeMode & ~0x06 |  0x02);  // -XX- -> -01-
						this.textBoxEntrepriseTVANuméro.Enabled = true;
						break;

					case "radioButtonFinanceTVAForfait":
						this.settings.TVA.Mode = (AppSettings.TvaMode) (writeMode & ~0x06 |  0x04);  // -XX- -> -10-
						this.textBoxEntrepriseTVANuméro.Enabled = true;
						break;

					case "radioButtonFinanceTVAConvenu":
						// Changes only bit 0x01, so the status bits set by the three buttons above
						// are kept.
						this.settings.TVA.Mode = (AppSettings.TvaMode) (writeMode & ~0x01);  // ---1 -> ---0
						break;

					case "radioButtonFinanceTVAReçu":
						this.settings.TVA.Mode = (AppSettings.TvaMode) (writeMode |  0x01);  // ---0 -> ---1
						break;

					case "checkBoxYbUse":
						// The check box both sets the mode and enables or disables the biller
						// group, label and account combo box.
						this.settings.Yb.Mode = this.checkBoxYbUse.Checked ? AppSettings.YbSettingsMode.Standard : AppSettings.YbSettingsMode.DoesNotExist;
						this.groupBoxYbBiller.Enabled = this.checkBoxYbUse.Checked;
						this.labelYbCompte.Enabled = this.checkBoxYbUse.Checked;
						this.comboBoxYbCompte.Enabled = this.checkBoxYbUse.Checked;
						break;

					case "comboBoxYbCompte":
						this.settings.Compte.Yellowbill = this.CompteWrite(this.comboBoxYbCompte.Text);
						break;

					case "textBoxYbBiller":
						this.settings.Yb.Biller = this.IntWrite(this.textBoxYbBiller.Text);
						break;

					case "textBoxYbBillerID":
						this.settings.Yb.BillerID = this.TextWrite(this.textBoxYbBillerID.Text);
						break;

					case "textBoxYbBillerPwd":
						this.settings.Yb.BillerPwd = this.TextWrite(this.textBoxYbBillerPwd.Text);
						break;

					case "radioButtonDTAPostFinance":
						// Switching to PostFinance clears the stored number, and switching to bank
						// clears IBAN; DTARead then redraws the tab from the changed entry.
						this.settings.GetDTA(this.mDTAIndexSelect).IsBanque = false;
						this.settings.GetDTA(this.mDTAIndexSelect).Numéro = "";
						this.DTARead();
						break;

					case "radioButtonDTABanque":
						this.settings.GetDTA(this.mDTAIndexSelect).IsBanque = true;
						this.settings.GetDTA(this.mDTAIndexSelect).IBAN = "";
						this.DTARead();
						break;

					case "comboBoxDTACompte":
						this.settings.Compte.SetDTA(this.mDTAIndexSelect, this.CompteWrite(this.comboBoxDTACompte.Text));
						this.DTAUpdateResume();
						break;

					case "textBoxDTANuméro":
						// The same text box holds either an IBAN or a plain number, depending on
						// IsBanque. In bank mode IBANSplit also derives Numéro and Clearing from
						// the IBAN just stored.
						if (this.settings.GetDTA(this.mDTAIndexSelect).IsBanque)
						{
							this.settings.GetDTA(this.mDTAIndexSelect).IBAN = this.TextWrite(this.textBoxDTANuméro.Text);
							this.IBANSplit();
						}
						else
						{
							this.settings.GetDTA(this.mDTAIndexSelect).Numéro = this.TextWrite(this.textBoxDTANuméro.Text);
						}
						break;

					case "radioButtonDTAAdresseDefaut":
						this.settings.GetDTA(this.mDTAIndexSelect).IsAutreAdresse = false;
						this.DTARead();
						break;

					case "radioButtonDTAAdresseAutre":
						this.settings.GetDTA(this.mDTAIndexSelect).IsAutreAdresse = true;
						this.DTARead();
						break;

					case "textBoxDTAAdresse":
						this.settings.GetDTA(this.mDTAIndexSelect).Adresse = this.TextWrite(this.textBoxDTAAdresse.Text);
						break;

					case "textBoxDTAChemin":
						this.settings.GetDTA(this.mDTAIndexSelect).Chemin = this.PathWrite(this.textBoxDTAChemin.Text);
						break;

					case "checkBoxDTAAV":
						// Clears the flag on DTA entries 0 to 4 before setting the selected one,
						// so at most one entry carries IsForAV, and unchecking leaves none.
						for (int i = 0; i < 5; i++)
						{
							this.settings.GetDTA(i).IsForAV = false;
						}
						this.settings.GetDTA(this.mDTAIndexSelect).IsForAV = isChecked;
						this.DTAUpdateResume();
						break;

					case "checkBoxDTASalaires":
						// Same one-of-five rule as above, for the salary flag.
						for (int i = 0; i < 5; i++)
						{
							this.settings.GetDTA(i).IsForSalaires = false;
						}
						this.settings.GetDTA(this.mDTAIndexSelect).IsForSalaires = isChecked;
						this.DTAUpdateResume();
						break;

					case "radioButtonBVRPostFinance":
						// After the flag changes, BVRRead redraws the tab so the coding fields
						// show or hide at once.
						this.settings.GetBVR(this.mBVRIndexSelect).IsBanque = false;
						this.BVRRead();
						break;

					case "radioButtonBVRBanque":
						this.settings.GetBVR(this.mBVRIndexSelect).IsBanque = true;
						this.BVRRead();
						break;

					case "comboBoxBVRCompte":
						this.settings.Compte.SetBVR(this.mBVRIndexSelect, this.CompteWrite(this.comboBoxBVRCompte.Text));
						this.BVRUpdateResume();
						break;

					case "textBoxBVRNuméro":
						this.settings.GetBVR(this.mBVRIndexSelect).Numéro = this.TextWrite(this.textBoxBVRNuméro.Text);
						break;

					case "textBoxBVRFixe":
						// IntWrite strips spaces, hyphens and apostrophes, so "12 345-6" is stored
						// as "123456".
						this.settings.GetBVR(this.mBVRIndexSelect).Fixe = this.IntWrite(this.textBoxBVRFixe.Text);
						break;

					case "textBoxBVRChemin":
						this.settings.GetBVR(this.mBVRIndexSelect).Chemin = this.PathWrite(this.textBoxBVRChemin.Text);
						break;

					case "textBoxBVRLigne1":
						this.settings.GetBVR(this.mBVRIndexSelect).Ligne1 = this.TextWrite(this.textBoxBVRLigne1.Text);
						break;

					case "textBoxBVRLigne2":
						this.settings.GetBVR(this.mBVRIndexSelect).Ligne2 = this.TextWrite(this.textBoxBVRLigne2.Text);
						break;

					case "textBoxBVRLigneEnFaveurDe":
						this.settings.GetBVR(this.mBVRIndexSelect).LigneEnFaveurDe = this.TextWrite(this.textBoxBVRLigneEnFaveurDe.Text);
						break;

					case "textBoxBVRLigneCompteBanque":
						this.settings.GetBVR(this.mBVRIndexSelect).LigneCompteBanque = this.TextWrite(this.textBoxBVRLigneCompteBanque.Text);
						break;

					case "radioButtonBVREntrepriseDefaut":
						this.settings.GetBVR(this.mBVRIndexSelect).IsAutreAdresse = false;
						this.BVRRead();
						break;

					case "radioButtonBVREntrepriseAutre":
						this.settings.GetBVR(this.mBVRIndexSelect).IsAutreAdresse = true;
						this.BVRRead();
						break;

					case "textBoxBVRLignesEntreprise":
						this.settings.GetBVR(this.mBVRIndexSelect).LignesEntreprise = this.TextWrite(this.textBoxBVRLignesEntreprise.Text);
						break;

					case "checkBoxBVRAV":
						// Only three BVR entries exist here, against five DTA entries; at most one
						// of the three keeps IsForAV afterward.
						for (int i = 0; i < 3; i++)
						{
							this.settings.GetBVR(i).IsForAV = false;
						}
						this.settings.GetBVR(this.mBVRIndexSelect).IsForAV = isChecked;
						this.BVRUpdateResume();
						break;

					case "radioButtonBVPostFinance":
						this.settings.BV.IsBanque = false;
						this.BVRead();
						break;

					case "radioButtonBVBanque":
						this.settings.BV.IsBanque = true;
						this.BVRead();
						break;

					case "textBoxBVNuméro":
						this.settings.BV.Numéro = this.TextWrite(this.textBoxBVNuméro.Text);
						break;

					case "textBoxBVLigne1":
						this.settings.BV.Ligne1 = this.TextWrite(this.textBoxBVLigne1.Text);
						break;

					case "textBoxBVLigne2":
						this.settings.BV.Ligne2 = this.TextWrite(this.textBoxBVLigne2.Text);
						break;

					case "textBoxBVLigneEnFaveurDe":
						this.settings.BV.LigneEnFaveurDe = this.TextWrite(this.textBoxBVLigneEnFaveurDe.Text);
						break;

					case "textBoxBVLigneCompteBanque":
						this.settings.BV.LigneCompteBanque = this.TextWrite(this.textBoxBVLigneCompteBanque.Text);
						break;

					case "radioButtonBVEntrepriseDefaut":
						this.settings.BV.IsAutreAdresse = false;
						this.BVRead();
						break;

					case "radioButtonBVEntrepriseAutre":
						this.settings.BV.IsAutreAdresse = true;
						this.BVRead();
						break;

					case "textBoxBVLignesEntreprise":
						this.settings.BV.LignesEntreprise = this.TextWrite(this.textBoxBVLignesEntreprise.Text);
						break;

					case "textBoxBVCodage1":
						this.settings.BV.Codage1 = this.TextWrite(this.textBoxBVCodage1.Text);
						break;

					case "textBoxBVCodage2":
						this.settings.BV.Codage2 = this.TextWrite(this.textBoxBVCodage2.Text);
						break;

					case "checkBoxTwixTelAuto":
						this.settings.TwixTel.Auto = this.checkBoxTwixTelAuto.Checked ? AppSettings.TwixTelSettingsAuto.Oui : AppSettings.TwixTelSettingsAuto.Non;
						break;

					case "checkBoxTwixTelMessage":
						this.settings.TwixTel.Message = this.checkBoxTwixTelMessage.Checked ? AppSettings.TwixTelSettingsMessage.Oui : AppSettings.TwixTelSettingsMessage.Non;
						break;

					case "checkBoxTwixTelOnOff":
						this.settings.TwixTel.OnOff = this.checkBoxTwixTelOnOff.Checked ? AppSettings.TwixTelSettingsOnOff.On : AppSettings.TwixTelSettingsOnOff.Off;
						break;

					case "textBoxTwixTelChemin":
						this.settings.TwixTel.Chemin = this.PathWrite(this.textBoxTwixTelChemin.Text);
						break;
				}

				// Every combo box is passed to ComptesWrite after its own case has run, including
				// the canton and currency combo boxes.
				if (control is System.Windows.Forms.ComboBox)
				{
					this.ComptesWrite(control as System.Windows.Forms.ComboBox);
				}
			}
		}

		/// <summary>
		/// Derives Numéro and Clearing from the selected DTA entry's IBAN. Spaces are removed
		/// first; only a 21-character result is split, and any other length leaves both fields
		/// unchanged.
		/// </summary>
		private void IBANSplit()
		{
			string s = this.settings.GetDTA(this.mDTAIndexSelect).IBAN;
			s = s.Replace(" ", "");
			// For 21 characters, Substring(4,5) takes characters 4 to 8 as Clearing and
			// Substring(9) takes the last 12 characters (9 to 20) as Numéro.
			if (s.Length == 21)  // en format IBAN ?
			{
				this.settings.GetDTA(this.mDTAIndexSelect).Numéro = s.Substring(9);
				this.settings.GetDTA(this.mDTAIndexSelect).Clearing = s.Substring(4,5);
			}
		}

		/// <summary>
		/// Builds the two summary labels for the DTA tab, starting from the "account missing" texts
		/// and replacing each with a formatted line when an entry carries the flag.
		/// </summary>
		private void DTAUpdateResume()
		{
			string r1 = Quanotra.ShellPE.Resources.SettingsFormResources.CompteManquePourAchatVentes;
			string r2 = Quanotra.ShellPE.Resources.SettingsFormResources.CompteManquePourSalaires;
			// Scans all five entries, so if several were flagged the last one would win; the
			// check-box cases keep this to one. An empty account shows as "?", and the entry
			// number is shown one-based, so index 2 appears as "3".
			for (int i = 0; i < 5; i++)
			{
				if (this.settings.GetDTA(i).IsForAV)
				{
					string num = this.settings.Compte.GetDTA(i);
					if (string.IsNullOrEmpty(num))
					{
						num = "?";
					}
					r1 = string.Format(Quanotra.ShellPE.Resources.SettingsFormResources.UtiliseCompteAchatVentes, num, (i+1).ToString());
				}

				if (this.settings.GetDTA(i).IsForSalaires)
				{
					string num = this.settings.Compte.GetDTA(i);
					if (string.IsNullOrEmpty(num))
					{
						num = "?";
					}
					r2 = string.Format(Quanotra.ShellPE.Resources.SettingsFormResources.UtiliseCompteSalaires, num, (i+1).ToString());
				}
			}
			this.labelDTAResumeAV.Text = r1;
			this.labelDTAResumeSalaires.Text = r2;
		}

		/// <summary>
		/// Same summary for the three BVR entries, with only the purchase and sales label.
		/// </summary>
		private void BVRUpdateResume()
		{
			string r = Quanotra.ShellPE.Resources.SettingsFormResources.CompteManquePourAchatVentes;
			for (int i = 0; i < 3; i++)
			{
				if (this.settings.GetBVR(i).IsForAV)
				{
					string num = this.settings.Compte.GetBVR(i);
					if (string.IsNullOrEmpty(num))
					{
						num = "?";
					}
					r = string.Format(Quanotra.ShellPE.Resources.SettingsFormResources.UtiliseCompteAchatVentes, num, (i+1).ToString());
				}
			}
			this.labelBVRResumeAV.Text = r;
		}

		private string TextRead(string text)
		{
			//	Lit une chaîne dans les settings.
			if (string.IsNullOrEmpty (text))
			{
				return "";
			}
			else
			{
				return text.Replace ("|", "\r\n");
			}
		}

		/// <summary>
		/// Reverses TextRead: after trimming, a line break becomes "|", e.g. "Line A\r\nLine B"
		/// becomes "Line A|Line B". The text is trimmed directly, so callers pass a control's Text.
		/// </summary>
		private string TextWrite(string text)
		{
			//	Ecrit une chaîne dans les settings.
			text = text.Trim();
			text = text.Replace("\r\n", "|");
			return text;
		}

		/// <summary>
		/// Reduces a stored path for display: the text is cut at the first "*." and one trailing
		/// backslash is removed. Example: "C:\Data\*.xml" becomes "C:\Data\", then "C:\Data"; a
		/// lone "\" is kept because its length is 1.
		/// </summary>
		private string PathRead(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return "";
			}
			else
			{
				int i = text.IndexOf("*.");
				if (i != -1)
				{
					text = text.Substring(0, i);
				}

				if (text.Length > 1 && text[text.Length-1] == '\\')
				{
					text = text.Substring(0, text.Length-1);
				}
				return text;
			}
		}

		/// <summary>
		/// Only trims the text, so neither the wildcard nor the backslash removed by PathRead is
		/// added back.
		/// </summary>
		private string PathWrite(string text)
		{
			text = text.Trim();
			return text;
		}

		private string DecimalRead(decimal value)
		{
			// Uses the invariant culture, so the decimal separator is always a point, whatever the
			// user's regional settings.
			return value.ToString(CultureInfo.InvariantCulture);
		}

		private decimal DecimalWrite(string text)
		{
			// Any parse failure returns 0, so a wrong entry is stored as zero and cannot be told
			// apart from a real zero.
			text = text.Trim();
			try
			{
				return decimal.Parse(text, CultureInfo.InvariantCulture);
			}
			catch
			{
				return 0;
			}
		}

		/// <summary>
		/// Only a 17-character value read for "textBoxYbBiller" is grouped as 5-5-5-2. Example:
		/// "12345678901234567" shows as "12345 67890 12345 67"; any other length or type, such as
		/// "textBoxBVRFixe", is returned unchanged.
		/// </summary>
		private string IntRead(string text, string type)
		{
			if (string.IsNullOrEmpty(text))
			{
				return "";
			}
			else
			{
				if (type == "textBoxYbBiller" && text.Length == 17)
				{
					return text.Substring(0, 5) + " " + text.Substring(5, 5) + " " + text.Substring(10, 5) + " " + text.Substring(15, 2);
				}
				else return text;
			}
		}

		/// <summary>
		/// Undoes the grouping of IntRead by removing spaces, hyphens and apostrophes. It does not
		/// check for digits, so other characters are stored as typed.
		/// </summary>
		private string IntWrite(string text)
		{
			text = text.Replace(" ", "");
			text = text.Replace("-", "");
			text = text.Replace("'", "");
			return text;
		}

		/// <summary>
		/// Builds the company address from the Entreprise settings in three parts: name, street
		/// address, then postcode and locality on one line.
		/// </summary>
		public string GetDefAdresse
		{
			get
			{
				//	Retourne l'adresse standard hors pays pour la facture.
				string nom = this.TextRead(this.settings.Entreprise.Nom);
				string adresse = this.TextRead(this.settings.Entreprise.Adresse);
				string npa = this.TextRead(this.settings.Entreprise.NPA);
				string loc = this.TextRead(this.settings.Entreprise.Localité);
				// TextRead has already turned "|" into line breaks, so a multi-line name or
				// address adds lines here; empty fields leave empty lines.
				return string.Format("{0}\r\n{1}\r\n{2} {3}", nom, adresse, npa, loc);
			}
		}
	}
}
