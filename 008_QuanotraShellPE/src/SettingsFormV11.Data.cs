/*
 * Moves settings between the form's controls and the `settings` object in both directions.
 * `BVRRead`, `BVRead` and `TwixTelRead` fill controls from the settings; they raise `isIgnore`
 * while doing so, so the change events their assignments fire are dropped by `WriteData`.
 * `WriteData` goes the other way: it picks the settings field to update by the control's `Name`,
 * and some cases re-run a reader or a summary refresh so that dependent controls follow the new
 * value. Text helpers convert between stored text and displayed text: '|' becomes a line break,
 * paths lose their file mask, and digit strings lose or gain separators.
 */
using System.Linq;

using System;
using Quanotra.ShellPE.Resources;

namespace Quanotra.ShellPE
{
	/// <summary>
	/// Description résumée de SettingsForm.
	/// </summary>
	internal partial class SettingsFormV11 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Fills the controls for the entry at `mBVRIndexSelect`. The previous `isIgnore` value is
		/// restored at the end instead of forcing false, because `WriteData` calls this method from
		/// inside its own handling and the caller's state must survive.
		/// </summary>
		protected void BVRRead()
		{
			bool isOldIgnore = this.isIgnore;
			this.isIgnore = true;

			// Both radio buttons are assigned explicitly so the pair stays consistent even if the
			// controls are not grouped.
			bool isBanque = this.settings.GetBVR (this.mBVRIndexSelect).IsBanque;

			this.radioButtonBVRPostFinance.Checked = !isBanque;
			this.radioButtonBVRBanque.Checked      =  isBanque;

			// `CompteRead` converts the stored account for this index, and `CompteSetText` puts
			// the result into the combo box.
			this.CompteSetText (this.comboBoxBVRCompte, this.CompteRead (this.settings.Compte.GetBVR(this.mBVRIndexSelect)));
			this.textBoxBVRNuméro.Text = this.TextRead (this.settings.GetBVR (this.mBVRIndexSelect).Numéro);
			
			// The type tag is not "textBoxYbBiller", so `IntRead` returns the digits without
			// regrouping them.
			this.textBoxBVRFixe.Text = this.IntRead (this.settings.GetBVR (this.mBVRIndexSelect).Fixe, "textBoxBVRFixe");

			this.textBoxBVRLigne1.Text                = this.TextRead (this.settings.GetBVR (this.mBVRIndexSelect).Ligne1);
			this.textBoxBVRLigne2.Text                = this.TextRead (this.settings.GetBVR (this.mBVRIndexSelect).Ligne2);
			this.textBoxBVRLigneEnFaveurDe.Text       = this.TextRead (this.settings.GetBVR (this.mBVRIndexSelect).LigneEnFaveurDe);
			this.textBoxBVRLigneCompteBanque.Text     = this.TextRead (this.settings.GetBVR (this.mBVRIndexSelect).LigneCompteBanque);
			// One chained assignment makes the fixed field, the four line fields and their labels
			// visible only for the bank variant.
			this.textBoxBVRFixe.Visible               =
			this.textBoxBVRLigne1.Visible             =
			this.textBoxBVRLigne2.Visible             =
			this.textBoxBVRLigneEnFaveurDe.Visible    =
			this.textBoxBVRLigneCompteBanque.Visible  =
			this.labelBVRFixe.Visible                 =
			this.labelBVRLigne1.Visible               =
			this.labelBVRLigne2.Visible               =
			this.labelBVRLigneEnFaveurDe.Visible      =
			this.labelBVRLigneCompteBanque.Visible    =  isBanque;

			// A custom address that is still empty falls back to the default. Switching to the
			// custom option then starts from the default text instead of a blank box.
			bool isAutreAdresse = this.settings.GetBVR (this.mBVRIndexSelect).IsAutreAdresse;
			string defAdresse = this.GetDefAdresse;
			string adresse = this.TextRead (this.settings.GetBVR (this.mBVRIndexSelect).LignesEntreprise);
			if ( string.IsNullOrEmpty (adresse) )
			{
				adresse = defAdresse;
			}

			this.radioButtonBVREntrepriseDefaut.Checked     = !isAutreAdresse;
			this.radioButtonBVREntrepriseAutre.Checked      =  isAutreAdresse;
			// In default mode the box shows the computed default read-only. The stored
			// `LignesEntreprise` is left untouched, so switching back to custom restores it.
			this.textBoxBVRLignesEntreprise.Text            =  isAutreAdresse ? adresse : defAdresse;
			this.textBoxBVRLignesEntreprise.Enabled         =  isAutreAdresse;

			this.textBoxBVRChemin.Text = this.PathRead (this.settings.GetBVR (this.mBVRIndexSelect).Chemin);

			this.checkBoxBVRAV.Checked = this.settings.GetBVR (this.mBVRIndexSelect).IsForAV;
			
			// Refreshed here so the summary label matches the entry just loaded.
			this.BVRUpdateResume ();

			this.isIgnore = isOldIgnore;
		}



		/// <summary>
		/// Same pattern as `BVRRead`, but for the single `settings.BV` object, with no index. Its
		/// bank-only fields are the four line fields and their labels.
		/// </summary>
		private void BVRead()
		{
			bool isOldIgnore = this.isIgnore;
			this.isIgnore = true;

			bool isBanque = this.settings.BV.IsBanque;
			this.radioButtonBVPostFinance.Checked = !isBanque;
			this.radioButtonBVBanque.Checked      =  isBanque;

			this.labelBVLigne1.Visible              =
			this.labelBVLigne2.Visible              =
			this.labelBVLigneEnFaveurDe.Visible     =
			this.labelBVLigneCompteBanque.Visible   =
			this.textBoxBVLigne1.Visible            =
			this.textBoxBVLigne2.Visible            =
			this.textBoxBVLigneEnFaveurDe.Visible   =
			this.textBoxBVLigneCompteBanque.Visible = isBanque;

			this.textBoxBVNuméro.Text                 = this.TextRead (this.settings.BV.Numéro);
			this.textBoxBVLigne1.Text                 = this.TextRead (this.settings.BV.Ligne1);
			this.textBoxBVLigne2.Text                 = this.TextRead (this.settings.BV.Ligne2);
			this.textBoxBVLigneEnFaveurDe.Text        = this.TextRead (this.settings.BV.LigneEnFaveurDe);
			this.textBoxBVLigneCompteBanque.Text      = this.TextRead (this.settings.BV.LigneCompteBanque);

			bool isAutreAdresse = this.settings.BV.IsAutreAdresse;
			string defAdresse = this.GetDefAdresse;
			string adresse = this.TextRead (this.settings.BV.LignesEntreprise);
			if ( string.IsNullOrEmpty (adresse) )
			{
				adresse = defAdresse;
			}

			this.radioButtonBVEntrepriseDefaut.Checked     = !isAutreAdresse;
			this.radioButtonBVEntrepriseAutre.Checked      =  isAutreAdresse;
			this.textBoxBVLignesEntreprise.Text            =  isAutreAdresse ? adresse : defAdresse;
			this.textBoxBVLignesEntreprise.Enabled         =  isAutreAdresse;

			this.textBoxBVCodage1.Text                = this.TextRead (this.settings.BV.Codage1);
			this.textBoxBVCodage2.Text                = this.TextRead (this.settings.BV.Codage2);

			this.isIgnore = isOldIgnore;
		}

		/// <summary>
		/// Each enum is compared with its single "on" value: any other value leaves the checkbox
		/// unchecked.
		/// </summary>
		protected void TwixTelRead()
		{
			//	Lit les paramètres de l'interface.
			bool isOldIgnore = this.isIgnore;
			this.isIgnore = true;

			this.checkBoxTwixTelAuto.Checked    = (this.settings.TwixTel.Auto    == AppSettings.TwixTelSettingsAuto.Oui);
			this.checkBoxTwixTelMessage.Checked = (this.settings.TwixTel.Message == AppSettings.TwixTelSettingsMessage.Oui);
			this.checkBoxTwixTelOnOff.Checked   = (this.settings.TwixTel.OnOff   == AppSettings.TwixTelSettingsOnOff.On);
			this.textBoxTwixTelChemin.Text      = this.PathRead (this.settings.TwixTel.Chemin);

			// Called while `isIgnore` is still raised, so any control change it causes is not
			// written back.
			this.UpdateTwixTelEnable ();

			this.isIgnore = isOldIgnore;
		}


		#region Utilities
		/// <summary>
		/// Copies one control's value into `settings`. The control is found only by its `Name`
		/// string, so renaming a control in the designer without updating the matching case label
		/// silently stops that field from being saved. `isChecked` is read only by the "AV" and
		/// "Salaires" checkbox cases. Nothing is written while a reader has `isIgnore` raised.
		/// </summary>
		private void WriteData(System.Windows.Forms.Control control, bool isChecked)
		{
			//	Met à jour les données en fonction d'un champ.
			if ( this.isIgnore )  return;

			string name = control.Name;
			// Both flag values are captured before the switch; the cases below rebuild them bit by
			// bit from these copies.
			int dateValeur = (int) this.settings.Finance.EscompteDateValeur;
			int mode = (int) this.settings.TVA.Mode;
			switch ( name )
			{
				case "textBoxEntrepriseNom":
					this.settings.Entreprise.Nom = this.TextWrite (this.textBoxEntrepriseNom.Text);
					// Only the name, the two header fields and the two visibility checkboxes call
					// `ExtraInvalidate`.
					this.ExtraInvalidate ();
					break;

				case "textBoxEntrepriseEntêteGauche":
					this.settings.Entreprise.EntêteGauche = this.TextWrite (this.textBoxEntrepriseEntêteGauche.Text);
					this.ExtraInvalidate ();
					break;

				case "textBoxEntrepriseEntêteDroite":
					this.settings.Entreprise.EntêteDroite = this.TextWrite (this.textBoxEntrepriseEntêteDroite.Text);
					this.ExtraInvalidate ();
					break;

				case "textBoxEntrepriseAdresse":
					this.settings.Entreprise.Adresse = this.TextWrite (this.textBoxEntrepriseAdresse.Text);
					break;

				case "comboBoxEntrepriseCanton":
					this.settings.Entreprise.Canton = this.CantonWrite (this.comboBoxEntrepriseCanton.Text);
					break;

				case "textBoxEntrepriseNPA":
					this.settings.Entreprise.NPA = this.TextWrite (this.textBoxEntrepriseNPA.Text);
					break;

				case "textBoxEntrepriseLocalité":
					this.settings.Entreprise.Localité = this.TextWrite (this.textBoxEntrepriseLocalité.Text);
					break;

				case "textBoxEntrepriseTél":
					this.settings.Entreprise.Tél = this.TextWrite (this.textBoxEntrepriseTél.Text);
					break;

				case "textBoxEntrepriseFax":
					this.settings.Entreprise.Fax = this.TextWrite (this.textBoxEntrepriseFax.Text);
					break;

				case "textBoxEntrepriseEmail":
					this.settings.Entreprise.Email = this.TextWrite (this.textBoxEntrepriseEmail.Text);
					break;

				case "textBoxEntrepriseWeb":
					this.settings.Entreprise.Web = this.TextWrite (this.textBoxEntrepriseWeb.Text);
					break;

				case "textBoxEntrepriseCompteJaune":
					this.settings.Entreprise.CompteJaune = this.TextWrite (this.textBoxEntrepriseCompteJaune.Text);
					break;

				case "textBoxEntrepriseTVANuméro":
					this.settings.TVA.Numéro = this.TextWrite (this.textBoxEntrepriseTVANuméro.Text);
					break;

				case "checkBoxEntrepriseEntête":
					this.settings.Entreprise.EntêteVisible = this.checkBoxEntrepriseEntête.Checked ? AppSettings.HeaderDisplayMode.Visible : AppSettings.HeaderDisplayMode.Hidden;
					this.ExtraInvalidate ();
					break;

				case "checkBoxEntrepriseEntreprise":
					this.settings.Entreprise.EntrepriseVisible = this.checkBoxEntrepriseEntreprise.Checked ? AppSettings.HeaderDisplayMode.Visible : AppSettings.HeaderDisplayMode.Hidden;
					this.ExtraInvalidate ();
					break;

				case "comboBoxFinanceMonnaieBase":
					this.settings.Finance.MonnaieBase = this.comboBoxFinanceMonnaieBase.SelectedItem as System.String;
					// Stores every item in the combo box, not just the selection, joined with '|'.
					// For example, items "CHF" and "EUR" give "CHF|EUR".
					this.settings.Finance.Monnaies = string.Join ("|", this.comboBoxFinanceMonnaieBase.Items.Cast<string> ().Select (x => x).ToArray ());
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
					// The two date cases change a single bit each. For example, if both the
					// `Achat` and `Vente` bits are set, this case clears `Achat` and keeps
					// `Vente`.
					this.settings.Finance.EscompteDateValeur = (AppSettings.FinanceSettingsEscompteDateValeur) (dateValeur & ~(int) AppSettings.FinanceSettingsEscompteDateValeur.Achat);
					break;

				case "radioButtonFinanceDateEscompteAchat1":
					this.settings.Finance.EscompteDateValeur = (AppSettings.FinanceSettingsEscompteDateValeur) (dateValeur | (int) AppSettings.FinanceSettingsEscompteDateValeur.Achat);
					break;

				case "radioButtonFinanceDateEscompteVente0":
					this.settings.Finance.EscompteDateValeur = (AppSettings.FinanceSettingsEscompteDateValeur) (dateValeur & ~(int) AppSettings.FinanceSettingsEscompteDateValeur.Vente);
					break;

				case "radioButtonFinanceDateEscompteVente1":
					this.settings.Finance.EscompteDateValeur = (AppSettings.FinanceSettingsEscompteDateValeur) (dateValeur | (int) AppSettings.FinanceSettingsEscompteDateValeur.Vente);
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
					this.settings.TVA.AfficheTaux = this.checkBoxFinanceTVAAffiche.Checked ? AppSettings.TvaDisplayRate.Yes : AppSettings.TvaDisplayRate.No;
					break;

				case "radioButtonFinanceTVANonSoumis":
					// Clears the bits covered by `Mask` and then ORs in the chosen mode, so bits
					// outside the mask, such as `Encashment`, survive. This choice also empties
					// and disables the number field.
					this.settings.TVA.Mode = (AppSettings.TvaMode) (mode & ~(int) AppSettings.TvaMode.Mask) | AppSettings.TvaMode.Aucun;
					this.textBoxEntrepriseTVANuméro.Text = "";
					this.textBoxEntrepriseTVANuméro.Enabled = false;
					break;

				case "radioButtonFinanceTVASoumis":
					this.settings.TVA.Mode = (AppSettings.TvaMode) (mode & ~(int) AppSettings.TvaMode.Mask) | AppSettings.TvaMode.Reel;
					this.textBoxEntrepriseTVANuméro.Enabled = true;
					break;

				case "radioButtonFinanceTVAForfait":
					this.settings.TVA.Mode = (AppSettings.TvaMode) (mode & ~(int) AppSettings.TvaMode.Mask) | AppSettings.TvaMode.Forfait;
					this.textBoxEntrepriseTVANuméro.Enabled = true;
					break;

				case "radioButtonFinanceTVAConvenu":
					// These two cases only toggle the `Encashment` bit and keep whatever mode sits
					// under `Mask`.
					this.settings.TVA.Mode = (AppSettings.TvaMode) (mode & ~(int) AppSettings.TvaMode.Encashment);
					break;

				case "radioButtonFinanceTVAReçu":
					this.settings.TVA.Mode = (AppSettings.TvaMode) (mode | (int) AppSettings.TvaMode.Encashment);
					break;

				case "checkBoxYbUse":
					this.settings.Yb.Mode = checkBoxYbUse.Checked ? AppSettings.YbSettingsMode.Yes : AppSettings.YbSettingsMode.No;
					// The biller group, the account label and the account combo are enabled
					// together with the checkbox.
					this.groupBoxYbBiller.Enabled    = checkBoxYbUse.Checked;
					this.labelYbCompte.Enabled       = checkBoxYbUse.Checked;
					this.comboBoxYbCompte.Enabled    = checkBoxYbUse.Checked;
					break;

				case "comboBoxYbCompte":
					this.settings.Compte.Yellowbill = this.CompteWrite (this.comboBoxYbCompte.Text);
					break;

				case "textBoxYbBiller":
					this.settings.Yb.Biller = this.IntWrite (this.textBoxYbBiller.Text);
					break;

				case "textBoxYbBillerID":
					this.settings.Yb.BillerID = this.TextWrite (this.textBoxYbBillerID.Text);
					break;

				case "textBoxYbBillerPwd":
					this.settings.Yb.BillerPwd = this.TextWrite (this.textBoxYbBillerPwd.Text);
					break;

				case "radioButtonDTAPostFinance":
					// Switching kind blanks the identifier of the other kind, then `DTARead`
					// reloads the panel for the new kind.
					this.settings.GetDTA (this.mDTAIndexSelect).IsBanque = false;
					this.settings.GetDTA (this.mDTAIndexSelect).Numéro = "";
					this.DTARead ();
					break;

				case "radioButtonDTABanque":
					this.settings.GetDTA (this.mDTAIndexSelect).IsBanque = true;
					this.settings.GetDTA (this.mDTAIndexSelect).IBAN = "";
					this.DTARead ();
					break;

				case "comboBoxDTACompte":
					this.settings.Compte.SetDTA (this.mDTAIndexSelect, this.CompteWrite (this.comboBoxDTACompte.Text));
					this.DTAUpdateResume ();
					break;

				case "textBoxDTANuméro":
					if ( this.settings.GetDTA (this.mDTAIndexSelect).IsBanque )
					{
						// The IBAN is stored without spaces. `ForceIBAN` is taken from its
						// checkbox first, because `IBANSplit` reads it to decide how `Numéro` is
						// derived.
						this.settings.GetDTA (this.mDTAIndexSelect).IBAN = this.TextWrite (this.textBoxDTANuméro.Text).Replace (" ", "");
						this.settings.GetDTA (this.mDTAIndexSelect).ForceIBAN = this.checkBoxForceIBAN.Checked;
						this.IBANSplit ();
					}
					else
					{
						this.settings.GetDTA (this.mDTAIndexSelect).Numéro = this.TextWrite (this.textBoxDTANuméro.Text);
					}
					break;

				case "radioButtonDTAAdresseDefaut":
					this.settings.GetDTA (this.mDTAIndexSelect).IsAutreAdresse = false;
					this.DTARead ();
					break;

				case "radioButtonDTAAdresseAutre":
					this.settings.GetDTA (this.mDTAIndexSelect).IsAutreAdresse = true;
					this.DTARead ();
					break;

				case "textBoxDTAAdresse":
					this.settings.GetDTA (this.mDTAIndexSelect).Adresse = this.TextWrite (this.textBoxDTAAdresse.Text);
					break;

				case "textBoxDTAChemin":
					this.settings.GetDTA (this.mDTAIndexSelect).Chemin = this.PathWrite (this.textBoxDTAChemin.Text);
					break;

				// The split is recomputed because `ForceIBAN` changes which part of the IBAN
				// becomes `Numéro`, and the panel is then reread.
				case "checkBoxForceIBAN":
					this.settings.GetDTA (this.mDTAIndexSelect).ForceIBAN = this.checkBoxForceIBAN.Checked;
					this.IBANSplit ();
					this.DTARead ();
					break;

				case "checkBoxDTAAV":
					// Clears the flag on all five DTA slots before setting the selected one. At
					// most one slot is marked afterwards, which `DTAUpdateResume` relies on. The
					// bound 5 must match the number of slots `GetDTA` accepts.
					for ( int i=0 ; i<5 ; i++ )
					{
						this.settings.GetDTA (i).IsForAV = false;  // il ne peut y avoir qu'un seul CCP/banque pour les AV
					}
					this.settings.GetDTA (this.mDTAIndexSelect).IsForAV = isChecked;
					this.DTAUpdateResume ();
					break;

				case "checkBoxDTASalaires":
					// Same one-holder rule as the "AV" case, applied to the "Salaires" flag.
					for ( int i=0 ; i<5 ; i++ )
					{
						this.settings.GetDTA (i).IsForSalaires = false;  // il ne peut y avoir qu'un seul CCP/banque pour les salaires
					}
					this.settings.GetDTA (this.mDTAIndexSelect).IsForSalaires = isChecked;
					this.DTAUpdateResume ();
					break;

				case "radioButtonBVRPostFinance":
					this.settings.GetBVR (this.mBVRIndexSelect).IsBanque = false;
					this.BVRRead ();
					break;

				case "radioButtonBVRBanque":
					this.settings.GetBVR (this.mBVRIndexSelect).IsBanque = true;
					this.BVRRead ();
					break;

				case "comboBoxBVRCompte":
					this.settings.Compte.SetBVR (this.mBVRIndexSelect, this.CompteWrite (this.comboBoxBVRCompte.Text));
					this.BVRUpdateResume ();
					break;

				case "textBoxBVRNuméro":
					this.settings.GetBVR (this.mBVRIndexSelect).Numéro = this.TextWrite (this.textBoxBVRNuméro.Text);
					break;

				case "textBoxBVRFixe":
					this.settings.GetBVR (this.mBVRIndexSelect).Fixe = this.IntWrite (this.textBoxBVRFixe.Text);
					break;

				case "textBoxBVRChemin":
					this.settings.GetBVR (this.mBVRIndexSelect).Chemin = this.PathWrite (this.textBoxBVRChemin.Text);
					break;

				case "textBoxBVRLigne1":
					this.settings.GetBVR (this.mBVRIndexSelect).Ligne1 = this.TextWrite (this.textBoxBVRLigne1.Text);
					break;

				case "textBoxBVRLigne2":
					this.settings.GetBVR (this.mBVRIndexSelect).Ligne2 = this.TextWrite (this.textBoxBVRLigne2.Text);
					break;

				case "textBoxBVRLigneEnFaveurDe":
					this.settings.GetBVR (this.mBVRIndexSelect).LigneEnFaveurDe = this.TextWrite (this.textBoxBVRLigneEnFaveurDe.Text);
					break;

				case "textBoxBVRLigneCompteBanque":
					this.settings.GetBVR (this.mBVRIndexSelect).LigneCompteBanque = this.TextWrite (this.textBoxBVRLigneCompteBanque.Text);
					break;

				case "radioButtonBVREntrepriseDefaut":
					this.settings.GetBVR (this.mBVRIndexSelect).IsAutreAdresse = false;
					this.BVRRead ();
					break;

				case "radioButtonBVREntrepriseAutre":
					this.settings.GetBVR (this.mBVRIndexSelect).IsAutreAdresse = true;
					this.BVRRead ();
					break;

				case "textBoxBVRLignesEntreprise":
					this.settings.GetBVR (this.mBVRIndexSelect).LignesEntreprise = this.TextWrite (this.textBoxBVRLignesEntreprise.Text);
					break;

				case "checkBoxBVRAV":
					// The BVR set has three slots, hence the bound 3 here and in
					// `BVRUpdateResume`.
					for ( int i=0 ; i<3 ; i++ )
					{
						this.settings.GetBVR (i).IsForAV = false;  // il ne peut y avoir qu'un seul CCP/banque pour les AV
					}
					this.settings.GetBVR (this.mBVRIndexSelect).IsForAV = isChecked;
					this.BVRUpdateResume ();
					break;

				case "radioButtonBVPostFinance":
					this.settings.BV.IsBanque = false;
					this.BVRead ();
					break;

				case "radioButtonBVBanque":
					this.settings.BV.IsBanque = true;
					this.BVRead ();
					break;

				case "textBoxBVNuméro":
					this.settings.BV.Numéro = this.TextWrite (this.textBoxBVNuméro.Text);
					break;

				case "textBoxBVLigne1":
					this.settings.BV.Ligne1 = this.TextWrite (this.textBoxBVLigne1.Text);
					break;

				case "textBoxBVLigne2":
					this.settings.BV.Ligne2 = this.TextWrite (this.textBoxBVLigne2.Text);
					break;

				case "textBoxBVLigneEnFaveurDe":
					this.settings.BV.LigneEnFaveurDe = this.TextWrite (this.textBoxBVLigneEnFaveurDe.Text);
					break;

				case "textBoxBVLigneCompteBanque":
					this.settings.BV.LigneCompteBanque = this.TextWrite (this.textBoxBVLigneCompteBanque.Text);
					break;

				case "radioButtonBVEntrepriseDefaut":
					this.settings.BV.IsAutreAdresse = false;
					this.BVRead ();
					break;

				case "radioButtonBVEntrepriseAutre":
					this.settings.BV.IsAutreAdresse = true;
					this.BVRead ();
					break;

				case "textBoxBVLignesEntreprise":
					this.settings.BV.LignesEntreprise = this.TextWrite (this.textBoxBVLignesEntreprise.Text);
					break;

				case "textBoxBVCodage1":
					this.settings.BV.Codage1 = this.TextWrite (this.textBoxBVCodage1.Text);
					break;

				case "textBoxBVCodage2":
					this.settings.BV.Codage2 = this.TextWrite (this.textBoxBVCodage2.Text);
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
					this.settings.TwixTel.Chemin = this.PathWrite (this.textBoxTwixTelChemin.Text);
					break;
			}

			// Runs after the switch for every combo box, including ones that have no case above.
			if ( control is System.Windows.Forms.ComboBox )  // est-ce une liste déroulante ?
			{
				this.ComptesWrite (control as System.Windows.Forms.ComboBox);
			}
		}
		#endregion


		#region Conversions
		/// <summary>
		/// Regroups a space-free 21-character value into five groups of 4 characters followed by
		/// one of 1. Any other length returns the argument unchanged, spaces included.
		/// </summary>
		private static string IBANFormat(string iban)
		{
			//	Formate un IBAN de 21 caractères imprimables.
			string f = iban.Replace (" ", "");  // enlève tous les espaces
			if ( f.Length == 21 )
			{
				return f.Substring (0, 4) + " " + f.Substring (4, 4) + " " + f.Substring (8, 4) + " " + f.Substring (12, 4) + " " + f.Substring (16, 4) + " " + f.Substring (20);
			}
			return iban;
		}
		#endregion


		#region Actions
		/// <summary>
		/// Works only on a 21-character value once spaces are removed. `Clearing` becomes
		/// characters 4 to 8. `Numéro` becomes either all 21 characters (when `ForceIBAN` is set)
		/// or the last 12 (from index 9). Any other length leaves both fields as they were.
		/// </summary>
		private void IBANSplit()
		{
			//	Sépare les parties Clearing et Numéro du champ IBAN.
			string i = this.settings.GetDTA (this.mDTAIndexSelect).IBAN;  // 21 caractères sans les espaces
			i = i.Replace (" ", "");
			if ( i.Length == 21 )
			{
				if ( this.settings.GetDTA (this.mDTAIndexSelect).ForceIBAN )  // numéro sur 21 positions ?
				{
					this.settings.GetDTA (this.mDTAIndexSelect).Numéro = i;
				}
				else
				{
					this.settings.GetDTA (this.mDTAIndexSelect).Numéro = i.Substring (9);
				}

				this.settings.GetDTA (this.mDTAIndexSelect).Clearing = i.Substring (4, 5);
			}
		}

		/// <summary>
		/// Starts from the "missing account" messages and replaces each with the slot that holds
		/// the flag. If several slots were flagged, the highest index would win. An empty account
		/// is shown as "?", and the slot number is shown 1-based, so index 0 appears as "1".
		/// </summary>
		private void DTAUpdateResume()
		{
			//	Met à jour le résumé des comptes qui utilisent le DTA pour AV et Salaires.
			string AV = SettingsFormResources.CompteManquePourAchatVentes;
			string salaires = SettingsFormResources.CompteManquePourSalaires;

			for ( int i=0 ; i<5 ; i++ )
			{
				if ( this.settings.GetDTA (i).IsForAV )
				{
					string compte = this.settings.Compte.GetDTA (i);
					if ( string.IsNullOrEmpty (compte) )
					{
						compte = "?";
					}
					AV = string.Format (SettingsFormResources.UtiliseCompteAchatVentes, compte, (i+1).ToString ());
				}

				if ( this.settings.GetDTA (i).IsForSalaires )
				{
					string compte = this.settings.Compte.GetDTA (i);
					if ( string.IsNullOrEmpty (compte) )
					{
						compte = "?";
					}
					salaires = string.Format (SettingsFormResources.UtiliseCompteSalaires, compte, (i+1).ToString ());
				}
			}

			this.labelDTAResumeAV.Text = AV;
			this.labelDTAResumeSalaires.Text = salaires;
		}

		/// <summary>
		/// Same as `DTAUpdateResume`, but over the three BVR slots and with the AV summary only.
		/// </summary>
		private void BVRUpdateResume()
		{
			//	Met à jour le résumé des comptes qui utilisent les BVR pour AV.
			string AV = SettingsFormResources.CompteManquePourAchatVentes;

			for ( int i=0 ; i<3 ; i++ )
			{
				if ( this.settings.GetBVR (i).IsForAV )
				{
					string compte = this.settings.Compte.GetBVR (i);
					if ( string.IsNullOrEmpty (compte) )
					{
						compte = "?";
					}
					AV = string.Format (SettingsFormResources.UtiliseCompteAchatVentes, compte, (i+1).ToString ());
				}
			}

			this.labelBVRResumeAV.Text = AV;
		}
		#endregion


		#region Texte
		/// <summary>
		/// Converts stored text into display text. Null or empty gives "". Every '|' becomes CRLF,
		/// so "a|b" is shown as two lines.
		/// </summary>
		private string TextRead(string text)
		{
			if ( string.IsNullOrEmpty (text) )
			{
				return "";
			}
			else
			{
				return text.Replace ("|", "\r\n");  // pour une bonne visualisation multi-lignes
			}
		}

		/// <summary>
		/// Inverse of `TextRead`: trims the text, then turns CRLF into '|'. Two lines "a" and "b"
		/// are stored as "a|b". A '|' typed by the user is indistinguishable and is shown as a line
		/// break on the next read.
		/// </summary>
		private string TextWrite(string text)
		{
			text = text.Trim ();
			text = text.Replace ("\r\n", "|");
			return text;
		}

		/// <summary>
		/// Drops everything from the first "*." onward, then one trailing backslash. For example,
		/// "C:\Data\" becomes "C:\Data". A lone "\" is kept because its length is 1.
		/// </summary>
		private string PathRead(string text)
		{
			//	"\Documents and Settings\user\Mes documents\Mes fichiers reçus\*.txt" -> "\Documents and Settings\user\Mes documents\Mes fichiers reçus"
			if ( string.IsNullOrEmpty (text) )
			{
				return "";
			}
			else
			{
				int i = text.IndexOf ("*.");
				if ( i != -1 )
				{
					text = text.Substring (0, i);
				}

				if ( text.Length > 1 && text[text.Length-1] == '\\' )
				{
					text = text.Substring (0, text.Length-1);
				}

				return text;
			}
		}

		/// <summary>
		/// Only trims. Any mask removed by `PathRead` is not added back here.
		/// </summary>
		private string PathWrite(string text)
		{
			text = text.Trim ();
			return text;
		}

		/// <summary>
		/// The invariant culture always uses '.' as the decimal separator, whatever the user's
		/// locale.
		/// </summary>
		private string DecimalRead(decimal value)
		{
			return value.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Any parse failure, such as "abc" or an empty string, yields 0 instead of an error.
		/// </summary>
		private decimal DecimalWrite(string text)
		{
			text = text.Trim ();
			try
			{
				return decimal.Parse (text, System.Globalization.CultureInfo.InvariantCulture);
			}
			catch
			{
				return 0;
			}
		}

		private string IntRead(string text, string type)
		{
			if ( string.IsNullOrEmpty (text) )
			{
				return "";
			}
			else
			{
				// Only the "textBoxYbBiller" tag with exactly 17 characters is regrouped, as
				// 5+5+5+2. Every other case returns the text as stored.
				if ( type == "textBoxYbBiller" && text.Length == 17 )
				{
					return text.Substring (0, 5) + " " + text.Substring (5, 5) + " " + text.Substring (10, 5) + " " + text.Substring (15, 2);
				}
				return text;
			}
		}

		/// <summary>
		/// Removes spaces, dashes and apostrophes, so "12'345-6" becomes "123456". This also undoes
		/// the grouping added by `IntRead`.
		/// </summary>
		private string IntWrite(string text)
		{
			text = text.Replace (" ", "");
			text = text.Replace ("-", "");
			text = text.Replace ("'", "");
			return text;
		}
		#endregion


		#region Propriétés

		/// <summary>
		/// Built from the company name, address, NPA and locality as three CRLF-separated lines,
		/// with NPA and locality sharing the last line. When all four are empty, the result is two
		/// line breaks followed by a space, not an empty string, so the empty-address fallback in
		/// the readers always yields this text.
		/// </summary>
		public string GetDefAdresse
		{
			get
			{
				string nom = this.TextRead (this.settings.Entreprise.Nom);
				string adresse = this.TextRead (this.settings.Entreprise.Adresse);
				string npa = this.TextRead (this.settings.Entreprise.NPA);
				string localité = this.TextRead (this.settings.Entreprise.Localité);
				return string.Format ("{0}\r\n{1}\r\n{2} {3}", nom, adresse, npa, localité);
			}
		}
		#endregion
	}
}
