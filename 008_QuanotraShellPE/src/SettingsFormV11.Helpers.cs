/*
 * Helpers for a settings form. They convert account numbers and canton codes between their stored
 * form ("1234", "ZH") and their display form (code, then listSeparator, then caption), and fill
 * combo boxes with that display form. They also highlight the selected DTA or BVR slot, validate
 * text boxes by control name, pick help text for a control, and manage a logo bitmap kept in the
 * document directory. Each Read/Write pair works as a round trip: Read looks the code up in
 * comptes or dicoCanton, and Write cuts the display text at the first separator. Validation and
 * the DTA help text depend on shared state (settings, mDTAIndexSelect, mBVRIndexSelect), and the
 * results go to errorProvider, validationError and richTextDescription. LogoImport,
 * LogoCreateEmpty and LogoFromDesk each replace LogoInternalFilename and then call
 * entreprisePageA4.InvalidateLogo.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Imaging;

using ResSetForm = Quanotra.ShellPE.Resources.SettingsFormResources;
using Quanotra.CresusToolkit;

namespace Quanotra.ShellPE
{
	internal partial class SettingsFormV11 : System.Windows.Forms.Form
	{
		// Effectue la mise en évidence d'un combo Comptes.
		private void ComptesComboBoxHilite(Compte compte, ComboHilite hilite)
		{
			// Normal shows the combo with no mark. Default hides the combo and the mark. Other
			// shows the combo plus a mark "< " followed by DefaultCompte, so a default of "1020"
			// displays "< 1020". Any other value leaves the controls as they are.
			switch ( hilite )
			{
				case ComboHilite.Normal:
					compte.ComboBox.Visible = true;
					compte.Mark.Text = "";
					compte.Mark.Visible = false;
					break;

				case ComboHilite.Default:
					compte.ComboBox.Visible = false;
					compte.Mark.Text = "";
					compte.Mark.Visible = false;
					break;

				case ComboHilite.Other:
					compte.ComboBox.Visible = true;
					compte.Mark.Text = "< "+compte.DefaultCompte;
					compte.Mark.Visible = true;
					break;
			}
		}

		/// <summary>
		/// Each Replace removes every occurrence, not just a prefix or suffix. A name lacking
		/// either part comes back with only the part that is present removed.
		/// </summary>
		private string ComptesButtonNameToCat(string name)
		{
			//	Retourne le nom de la catégorie correspondant au bouton "Reset".
			//	"buttonComptesMrtraS1Reset" -> "MrtraS1"
			name = name.Replace("buttonComptes", "");
			name = name.Replace("Reset", "");
			return name;
		}


		private void CompteSetText(System.Windows.Forms.ComboBox combo, string text)
		{
			// The text is added to the items first so the combo's list holds the value it is about
			// to display, even when it is not one of the plan's accounts.
			if ( !combo.Items.Contains(text) )
			{
				combo.Items.Add(text);
			}

			combo.Text = text;

			// The error is flagged for non-empty text without listSeparator, which is the shape
			// CompteRead returns for a number not found in comptes. So "9999" with no match is
			// marked ErrorPlanVigueur, while "" or a number-separator-caption text clears the
			// error.
			if ( !string.IsNullOrEmpty(text) && !text.Contains(listSeparator) )  // "123456 CAPTION" ?
			{
				errorProvider.SetError(combo, ResSetForm.ErrorPlanVigueur);
			}
			else
			{
				errorProvider.SetError(combo, null);
			}
		}

		private void CompteInitialize(System.Windows.Forms.ComboBox combo)
		{
			// A combo counts as filled once it holds at least comptes.Count items. With the
			// undefined entry allowed, a filled DTA or BVR combo holds comptes.Count+1 items. The
			// text is saved and restored so the displayed value survives the refill.
			if ( combo.Items.Count < comptes.Count )  // pas encore initialisé ?
			{
				string saveText = combo.Text;

				if ( combo.Items.Count != 0 )
				{
					combo.Items.Clear();
				}

				// DTA and BVR account combos get a leading empty entry so their account can be
				// left undefined.
				if ( CompteIsUndefineAccepted(combo) )
				{
					combo.Items.Add("");  // compte indéfini
				}

				foreach ( CresusComptaCompte cg in comptes )
				{
					// This is the same number-separator-caption format CompteRead builds, so
					// CompteWrite can recover the number from any entry.
					string text = cg.Number+listSeparator+cg.Caption;
					combo.Items.Add(text);
				}

				combo.Text = saveText;
			}
		}

		private bool CompteIsUndefineAccepted(System.Windows.Forms.ComboBox combo)
		{
			string name = combo.Name;
			// This is a prefix match on the control name, so every combo whose name starts with
			// either string qualifies.
			return name.StartsWith("comboBoxCompteDTA") || name.StartsWith("comboBoxCompteBVR");
		}

		private string CompteRead(string text)
		{
			//	text	"1234" ou ""
			//	retourne	"1234 Texte" ou ""
			if ( string.IsNullOrEmpty(text) )
			{
				return "";
			}
			else
			{
				// The search is linear over comptes with exact string equality on Number, so
				// "01020" does not match "1020". An unknown number falls through unchanged.
				foreach ( CresusComptaCompte cg in comptes )
				{
					if ( cg.Number == text )
					{
						return cg.Number+listSeparator+cg.Caption;
					}
				}
				return text;
			}
		}

		private string CompteWrite(string text)
		{
			//	text	"1234 Texte" ou "Texte"
			//	retourne	"1234" ou "Texte"
			int pos = text.IndexOf(listSeparator);
			if ( pos == -1 )
			{
				return text;
			}
			else
			{
				return text.Substring(0, pos);
			}
		}


		private void CantonsInitialize()
		{
			// Each entry is "code/name" and is split on '/' into the dicoCanton key and value. The
			// assert expects exactly one slash, so a localized name containing '/' would not fit.
			// CantonRead and the combo overload both read the dictionary this fills.
			string[] list =
			{
				"AG/"+ResSetForm.CantonAG, "AI/"+ResSetForm.CantonAI, "AR/"+ResSetForm.CantonAR, "BE/"+ResSetForm.CantonBE,
				"BL/"+ResSetForm.CantonBL, "BS/"+ResSetForm.CantonBS, "FR/"+ResSetForm.CantonFR, "GE/"+ResSetForm.CantonGE,
				"GL/"+ResSetForm.CantonGL, "GR/"+ResSetForm.CantonGR, "JU/"+ResSetForm.CantonJU, "LU/"+ResSetForm.CantonLU,
				"NE/"+ResSetForm.CantonNE, "NW/"+ResSetForm.CantonNW, "OW/"+ResSetForm.CantonOW, "SG/"+ResSetForm.CantonSG,
				"SH/"+ResSetForm.CantonSH, "SO/"+ResSetForm.CantonSO, "SZ/"+ResSetForm.CantonSZ, "TG/"+ResSetForm.CantonTG,
				"TI/"+ResSetForm.CantonTI, "UR/"+ResSetForm.CantonUR, "VD/"+ResSetForm.CantonVD, "VS/"+ResSetForm.CantonVS,
				"ZG/"+ResSetForm.CantonZG, "ZH/"+ResSetForm.CantonZH,
			};

			foreach ( string canton in list )
			{
				string[] parts = canton.Split('/');
				Debug.Assert(parts.Length == 2);
				this.dicoCanton.Add(parts[0], parts[1]);
			}
		}

		private void CantonsInitialize(System.Windows.Forms.ComboBox combo)
		{
			// The combo is cleared and refilled on every call: an empty first entry, then one
			// code-separator-name entry per pair, in the dictionary's enumeration order.
			combo.Items.Clear();
			combo.Items.Add("");
			foreach ( KeyValuePair<string,string> pair in dicoCanton )
			{
				combo.Items.Add(pair.Key+listSeparator+pair.Value);
			}
		}

		private string CantonRead(string text)
		{
			//	text	"ZH" ou ""
			//	retourne	"ZH Zürich" ou ""
			if ( string.IsNullOrEmpty(text) )
			{
				return "";
			}
			else
			{
				string value;
				// The lookup is by code. An unknown code is returned as is, and an empty or null
				// input gives "", which matches the combo's blank entry.
				if ( dicoCanton.TryGetValue(text, out value) )
				{
					return text+listSeparator+value;
				}
				return text;
			}
		}

		private string CantonWrite(string text)
		{
			//	text	"ZH Zürich" ou "Zürich"
			//	retourne	"ZH" ou "Zürich"
			int pos = text.IndexOf(listSeparator);
			if ( pos == -1 )
			{
				return text;
			}
			else
			{
				return text.Substring(0, pos);
			}
		}


		private void DTAIndexSelect(int index)
		{
			// The index is 0-based and the label shows it 1-based, so index 2 displays "● 3" and
			// turns only buttonDTA2 gold. An index outside 0..4 leaves every button transparent
			// while the label still shows the number.
			this.labelDTAIndex.Text = string.Format("● {0}", (index+1).ToString());
			this.buttonDTA0.BackColor = index == 0 ? Color.Gold : Color.Transparent;
			this.buttonDTA1.BackColor = index == 1 ? Color.Gold : Color.Transparent;
			this.buttonDTA2.BackColor = index == 2 ? Color.Gold : Color.Transparent;
			this.buttonDTA3.BackColor = index == 3 ? Color.Gold : Color.Transparent;
			this.buttonDTA4.BackColor = index == 4 ? Color.Gold : Color.Transparent;
		}

		private void BVRIndexSelect(int index)
		{
			// The three BVR buttons work the same way. The preview is also told which slot to
			// draw, and ExtraInvalidate repaints the previews and refreshes the Comptes reset
			// buttons.
			this.labelBVRIndex.Text = string.Format("● {0}", (index+1).ToString());
			this.buttonBVR0.BackColor = index == 0 ? Color.Gold : Color.Transparent;
			this.buttonBVR1.BackColor = index == 1 ? Color.Gold : Color.Transparent;
			this.buttonBVR2.BackColor = index == 2 ? Color.Gold : Color.Transparent;
			this.bvrPreview.Index = index;
			ExtraInvalidate();
		}


		private void ValidatingWidget(System.Windows.Forms.TextBox control, CancelEventArgs e)
		{
			//	Veille à la validité d'un widget.
			string error = null;
			string text = control.Text;
			string name = control.Name;

			// Empty text is never checked, so error stays null and clears any earlier error on the
			// control. Each name matches at most one branch below.
			if ( text.Length > 0 )
			{
				if ( name == "textBoxEntrepriseAdresse" )
				{
					error = ValidatingProcedure.IsMultiLine(text, 3);
				}

				if ( name == "textBoxEntrepriseNPA" )
				{
					error = ValidatingProcedure.IsNPA(text);
				}

				if ( name == "textBoxEntrepriseEmail" )
				{
					error = ValidatingProcedure.IsMail(text);
				}

				if ( name == "textBoxEntrepriseTVANuméro" )
				{
					error = ValidatingProcedure.IsTVA(text, true);  // accepte les vides
				}

				if ( name == "textBoxYbBiller" )
				{
					// The text first goes through IntWrite, then IsInt receives 17 as both bounds,
					// whereas BVRFixe further down passes 6 and 14.
					error = ValidatingProcedure.IsInt(IntWrite(text), 17, 17);
				}

				if ( name == "textBoxYbBillerID" )
				{
					error = ValidatingProcedure.IsBillerID(text);
				}

				if ( name == "textBoxDTANuméro" )
				{
					// The rule follows the currently selected DTA slot: bank slots are checked as
					// IBAN, the others as CCP. Changing the slot type can therefore change the
					// verdict on the same text.
					if ( settings.GetDTA(mDTAIndexSelect).IsBanque )
					{
						error = ValidatingProcedure.IsIBAN(text);
					}
					else
					{
						error = ValidatingProcedure.IsCCP(text);
					}
				}

				if ( name == "textBoxDTAAdresse" )
				{
					// Address lines are limited only when the slot uses another address. Otherwise
					// any non-empty text passes.
					if ( settings.GetDTA(mDTAIndexSelect).IsAutreAdresse )
					{
						error = ValidatingProcedure.IsMultiLine(text, 5);
					}
				}

				if ( name == "textBoxBVRNuméro" )
				{
					error = ValidatingProcedure.IsCCP(text);
				}

				if ( name == "textBoxBVRFixe" )
				{
					error = ValidatingProcedure.IsInt(IntWrite(text), 6, 14);
				}

				if ( name == "textBoxBVRLignesEntreprise" )
				{
					if ( settings.GetBVR(mBVRIndexSelect).IsAutreAdresse )
					{
						error = ValidatingProcedure.IsMultiLine(text, 5);
					}
				}

				if ( name == "textBoxBVNuméro" )
				{
					error = ValidatingProcedure.IsCCP(text);
				}

				if ( name == "textBoxBVLignesEntreprise" )
				{
					error = ValidatingProcedure.IsMultiLine(text, 5);
				}

				if ( name == "textBoxBVCodage1" ||
					 name == "textBoxBVCodage2" )
				{
					error = ValidatingProcedure.IsBVRCodage(text);
				}
			}

			// When e is null the call only refreshes the display and does not cancel. When e comes
			// from a Validating event, setting Cancel keeps focus in the control.
			if ( error != null && e != null )
			{
				e.Cancel = true;  // resaisir s'il y a une erreur
			}

			// The result goes to three places: the error provider icon, the validationError field
			// (overwritten by each call, so it holds the last control checked), and the
			// description panel. On error both the control and the panel turn gold.
			this.errorProvider.SetError(control, error);
			this.validationError = error;
			this.richTextDescription.Text = error;

			if ( error == null )
			{
				control.BackColor = SystemColors.Window;
				this.richTextDescription.BackColor = SystemColors.Info;
			}
			else
			{
				control.BackColor = Color.Gold;
				this.richTextDescription.BackColor = Color.Gold;
			}
		}


		private string GetDescription(System.Windows.Forms.Control control)
		{
			//	Retourne la description concernant un widget.
			bool isBanque = settings.GetDTA(mDTAIndexSelect).IsBanque;
			string name = control.Name;
			// Prefixes are removed anywhere in the name, so "textBoxDTANuméro" becomes
			// "DTANuméro". Names beginning with checkBox, radioButton, button or tabPage contain
			// none of these strings and are matched whole below.
			name = name.Replace("textBox", "");
			name = name.Replace("comboBox", "");
			name = name.Replace("label", "");

			//	Retourne la description concernant un widget.
			switch ( name )
			{
				// Entreprise
				case "tabPageEntreprise":
					return ResSetForm.DescriptionTabPageEntreprise;

				case "EntrepriseNom":
					return ResSetForm.DescriptionEntrepriseNom;
				case "EntrepriseEntêteGauche":
					return ResSetForm.DescriptionEntrepriseEnTeteGauche;
				case "EntrepriseEntêteDroite":
					return ResSetForm.DescriptionEntrepriseEnTeteDroite;
				case "EntrepriseAdresse":
					return ResSetForm.DescriptionEntrepriseAdresse;
				case "EntrepriseCanton":
					return ResSetForm.DescriptionEntrepriseCanton;
				case "EntrepriseNPA":
					return ResSetForm.DescriptionEntrepriseNPA;
				case "EntrepriseLocalité":
					return ResSetForm.DescriptionEntrepriseLocalite;
				case "EntrepriseTél":
					return ResSetForm.DescriptionEntrepriseTel;
				case "EntrepriseFax":
					return ResSetForm.DescriptionEntrepriseFax;
				case "EntrepriseEmail":
					return ResSetForm.DescriptionEntrepriseEmail;
				case "EntrepriseWeb":
					return ResSetForm.DescriptionEntrpriseWeb;
				case "EntrepriseCompteJaune":
					return ResSetForm.DescriptionEntrepriseCompteJaune;
				case "EntrepriseTVANuméro":
					return ResSetForm.DescriptionEntrepriseTVANumero;
				case "checkBoxEntrepriseEntête":
					return ResSetForm.DescriptionEntrepriseEnTete;
				case "checkBoxEntrepriseEntreprise":
					return ResSetForm.DescriptionEntrepriseEntreprise;

				// Finances
				case "tabPageFinances":
					return ResSetForm.DescriptionTabPageFinances;

				case "FinanceMonnaieBase":
					return ResSetForm.DescriptionFinanceMonnaieBase;

				case "radioButtonFinanceModeEscompteAchat0":
					return ResSetForm.DescriptionFinanceModeEscompteAchat0;
				case "radioButtonFinanceModeEscompteAchat1":
					return ResSetForm.DescriptionFinanceModeEscompteAchat1;
				case "radioButtonFinanceModeEscompteVente0":
					return ResSetForm.DescriptionFinanceModeEscompteVente0;
				case "radioButtonFinanceModeEscompteVente1":
					return ResSetForm.DescriptionFinanceModeEscompteVente1;

				case "radioButtonFinanceDateEscompteAchat0":
					return ResSetForm.DescriptionFinanceDateEscompteAchat0;
				case "radioButtonFinanceDateEscompteAchat1":
					return ResSetForm.DescriptionFinanceDateEscompteAchat1;
				case "radioButtonFinanceDateEscompteVente0":
					return ResSetForm.DescriptionFinanceDateEscompteVente0;
				case "radioButtonFinanceDateEscompteVente1":
					return ResSetForm.DescriptionFinanceDataEscompteVente1;

				case "radioButtonFinanceTVAAchatTTC":
					return ResSetForm.DescriptionFinanceTVAAchatTTC;
				case "radioButtonFinanceTVAAchatHT":
					return ResSetForm.DescriptionFinanceTVAAchatHT;
				case "radioButtonFinanceTVAVenteTTC":
					return ResSetForm.DescriptionFinanceTVAVenteTTC;
				case "radioButtonFinanceTVAVenteHT":
					return ResSetForm.DescriptionFinanceTVAVenteHT;
				case "checkBoxFinanceTVAAffiche":
					return ResSetForm.DescriptionFinanceTVAAffiche;

				case "radioButtonFinanceTVANonSoumis":
					return ResSetForm.DescriptionFinanceTVANonSoumis;
				case "radioButtonFinanceTVASoumis":
					return ResSetForm.DescriptionFinanceTVASoumis;
				case "radioButtonFinanceTVAForfait":
					return ResSetForm.DescriptionFinanceTVAForfait;
				case "radioButtonFinanceTVAConvenu":
					return ResSetForm.DescriptionFinanceTVAConvenu;
				case "radioButtonFinanceTVAReçu":
					return ResSetForm.DescriptionFinanceTVARecu;

				// Y/B
				case "tabPageYb":
					return ResSetForm.DescriptionTabPageYb;

				case "checkBoxYbUse":
					return ResSetForm.DescriptionYbUse;
				case "YbCompte":
					return ResSetForm.DescriptionYbCompte;
				case "YbBiller":
					return ResSetForm.DescriptionYbBiller;
				case "YbBillerID":
					return ResSetForm.DescriptionYbBillerId;
				case "YbBillerPwd":
					return ResSetForm.DescriptionYbBillerPwd;

				// DTA
				case "tabPageDTA":
					return ResSetForm.DescriptionTabPageDTA;

				case "buttonDTA0":
					return ResSetForm.DescriptionDTA0;
				case "buttonDTA1":
					return ResSetForm.DescriptionDTA1;
				case "buttonDTA2":
					return ResSetForm.DescriptionDTA2;
				case "buttonDTA3":
					return ResSetForm.DescriptionDTA3;
				case "buttonDTA4":
					return ResSetForm.DescriptionDTA4;
				case "DTACompte":
					return ResSetForm.DescriptionDTACompte;
				case "DTANuméro":
					return isBanque ? ResSetForm.DescriptionDTAIBAN : ResSetForm.DescriptionDTACCP;
				case "DTAIdentité":
					return ResSetForm.DescriptionDTAIdentite;
				case "DTAAdresse":
					return ResSetForm.DescriptionDTAAdresse;
				case "DTAChemin":
					return ResSetForm.DescriptionDTAChemin;
				case "buttonDTAParcourir":
					return ResSetForm.DescriptionDTAParcourir;
				case "radioButtonDTAPostFinance":
					return ResSetForm.DescriptionDTAPostFinance;
				case "radioButtonDTABanque":
					return ResSetForm.DescriptionDTABanque;
				case "radioButtonDTAAdresseDefaut":
					return ResSetForm.DescriptionDTAAdresseDefaut;
				case "radioButtonDTAAdresseAutre":
					return ResSetForm.DescriptionDTAAdresseAutre;
				case "checkBoxDTAAV":
					return ResSetForm.DescriptionDTAAV;
				case "checkBoxDTASalaires":
					return ResSetForm.DescriptionDTASalaires;

				// BVR
				case "tabPageBVR":
					return ResSetForm.DescriptionTabPageBVR;

				case "buttonBVR0":
					return ResSetForm.DescriptionBVR0;
				case "buttonBVR1":
					return ResSetForm.DescriptionBVR1;
				case "buttonBVR2":
					return ResSetForm.DescriptionBVR2;
				case "BVRCompte":
					return ResSetForm.DescriptionBVRCompte;
				case "BVRNuméro":
					return ResSetForm.DescriptionBVRNumero;
				case "BVRFixe":
					return ResSetForm.DescriptionBVRFixe;
				case "BVRLigne1":
					return ResSetForm.DescriptionBVRLigne1;
				case "BVRLigne2":
					return ResSetForm.DescriptionBVRLigne2;
				case "BVRLigneEnFaveurDe":
					return ResSetForm.DescriptionBVREnFaveurDe;
				case "BVRLigneCompteBanque":
					return ResSetForm.DescriptionBVRCompteBanque;
				case "BVRLignesEntreprise":
					return ResSetForm.DescriptionBVREntreprise;
				case "BVRChemin":
					return ResSetForm.DescriptionBVRChemin;
				case "buttonBVRParcourir":
					return ResSetForm.DescriptionBVRParcourir;
				case "radioButtonBVRPostFinance":
					return ResSetForm.DescriptionBVRPostFinance;
				case "radioButtonBVRBanque":
					return ResSetForm.DescriptionBVRBanque;
				case "radioButtonBVREntrepriseDefaut":
					return ResSetForm.DescriptionBVREntrepriseDefaut;
				case "radioButtonBVREntrepriseAutre":
					return ResSetForm.DescriptionBVREntrepriseAutre;
				case "checkBoxBVRAV":
					return ResSetForm.DescriptionBVRAV;

				// BV
				case "tabPageBV":
					return ResSetForm.DescriptionTabPageBV;

				case "BVNuméro":
					return ResSetForm.DescriptionBVNumero;
				case "BVLigne1":
					return ResSetForm.DescriptionBVLigne1;
				case "BVLigne2":
					return ResSetForm.DescriptionBVLigne2;
				case "BVLigneEnFaveurDe":
					return ResSetForm.DescriptionBVEnFaveurDe;
				case "BVLigneCompteBanque":
					return ResSetForm.DescriptionBVCompteBanque;
				case "BVLignesEntreprise":
					return ResSetForm.DescriptionDBLignesEntreprise;
				case "BVCodage1":
					return ResSetForm.DescriptionBVCodage1;
				case "BVCodage2":
					return ResSetForm.DescriptionBVCodage2;
				case "radioButtonBVPostFinance":
					return ResSetForm.DescriptionBVPostFinance;
				case "radioButtonBVBanque":
					return ResSetForm.DescriptionBVBanque;
				case "radioButtonBVEntrepriseDefaut":
					return ResSetForm.DescriptionBVEntrepriseDefaut;
				case "radioButtonBVEntrepriseAutre":
					return ResSetForm.DescriptionBVEntrepriseAutre;

				// Comptes
				case "tabPageComptes":
					return ResSetForm.DescriptionTabPageComptes;

				case "buttonComptesAV1Reset":
				case "buttonComptesAV2Reset":
				case "buttonComptesSal1Reset":
				case "buttonComptesSal2Reset":
				case "buttonComptesSal3Reset":
				case "buttonComptesSal4Reset":
				case "buttonComptesSal5Reset":
				case "buttonComptesMiscReset":
					return ResSetForm.DescriptionComptesReset;

				// TwixTel
				case "tabPageTwixTel":
					return ResSetForm.DescriptionTabPageTwixTel;

				case "checkBoxTwixTelAuto":
					return ResSetForm.DescriptionTwixTelAuto;
				case "checkBoxTwixTelMessage":
					return ResSetForm.DescriptionTwixTelMessage;
				case "checkBoxTwixTelOnOff":
					return ResSetForm.DescriptionTwixTelOnOff;
				case "TwixTelChemin":
					return ResSetForm.DescriptionTwixTelChemin1;
				case "buttonTwixTelChemin":
					return ResSetForm.DescriptionTwixTelChemin2;
			}

			// A control not matched by name goes to ComptesGetDescription if it is a label or a
			// combo box; anything else gets "".
			if ( control is Label )
			{
				return ComptesGetDescription(control);
			}

			if ( control is ComboBox )
			{
				return ComptesGetDescription(control);
			}

			return "";
		}

		/// <summary>
		/// Invalide certains widgets spéciaux pour les forcer à se redessiner.
		/// </summary>
		private void ExtraInvalidate()
		{
			// This repaints the A4 page, the BVR and BV previews, and then refreshes the Comptes
			// reset buttons.
			this.entreprisePageA4.Invalidate();
			this.bvrPreview.Invalidate();
			this.bvPreview.Invalidate();
			this.ComptesResetUpdate();
		}


		/// <summary>
		/// Importe une image et crée le logo.bmp correspondant.
		/// NOTE: Ceci ne donne pas une excellente qualité d'impression, mais je n'ai pas trouvé mieux.
		/// https://docs.microsoft.com/en-us/dotnet/api/system.drawing.image.fromfile?view=netframework-4.8
		/// </summary>
		private void LogoImport(int resolution, int width, int height, int posx, int posy, string filename, bool isUnscaled)
		{
			System.Drawing.Image externalImage = null;

			try
			{
				// Any exception while reading shows an error naming the file and returns before
				// the current logo or page is touched.
				externalImage = Image.FromFile(filename);
			}
			catch
			{
				string message = string.Format(ResSetForm.ErreurLectureImage, filename);
				MessageBox.Show(this, message, ResSetForm.ImporterTitre,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// The old internal logo is removed only once the new file has been read, so a failed
			// read keeps it.
			this.LogoDelete();

			// The canvas is height+posy rows tall, so an image drawn posy rows down still gets
			// height rows. The width is not widened by posx. It is filled white before drawing.
			Bitmap internalImage = new Bitmap(width, height+posy, PixelFormat.Format24bppRgb);
			internalImage.SetResolution(resolution, resolution);

			Graphics graphics = Graphics.FromImage(internalImage);
			graphics.FillRectangle(new SolidBrush(Color.White), 0, 0, internalImage.Width, internalImage.Height);

			if ( isUnscaled )
			{
				graphics.DrawImageUnscaled(externalImage, posx, posy);
			}
			else
			{
				// The scaled path fits the image to height and keeps its aspect ratio with integer
				// arithmetic. A 400×200 source with height 100 gives cx 200 and cy 100, drawn at
				// (posx, posy).
				int cx = height*externalImage.Width/externalImage.Height;
				int cy = height;
				graphics.DrawImage(externalImage, posx, posy, cx, cy);
			}
			externalImage.Dispose();

			try
			{
				// If the save fails, an error is shown, but InvalidateLogo still runs, and at this
				// point the old logo has already been deleted.
				internalImage.Save(this.LogoInternalFilename, ImageFormat.Bmp);
			}
			catch ( System.Exception e )
			{
				string message = string.Format(ResSetForm.ErreurCreationImage, this.LogoInternalFilename, e.ToString());
				MessageBox.Show(this, message, ResSetForm.ImporterTitre,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			this.entreprisePageA4.InvalidateLogo();
		}

		/// <summary>
		/// Crée un logo vierge.
		/// </summary>
		private void LogoCreateEmpty(int resolution, int width, int height)
		{
			// Unlike LogoImport, the old logo is deleted before anything else, and the canvas is
			// exactly width×height with no offset.
			this.LogoDelete();

			System.Drawing.Bitmap internalImage = new Bitmap(width, height, PixelFormat.Format24bppRgb);
			internalImage.SetResolution(resolution, resolution);

			Graphics graphics = Graphics.FromImage(internalImage);
			graphics.FillRectangle(new SolidBrush(Color.White), 0, 0, internalImage.Width, internalImage.Height);

			try
			{
				internalImage.Save(this.LogoInternalFilename, ImageFormat.Bmp);
			}
			catch ( System.Exception e )
			{
				string message = string.Format(ResSetForm.ErreurCreationImage, this.LogoInternalFilename, e.ToString());
				MessageBox.Show(this, message, ResSetForm.ImporterTitre,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			this.entreprisePageA4.InvalidateLogo();
		}

		/// <summary>
		/// Copie le fichier sur le bureau :
		/// C:\Users\UserName\Desktop\Logo.bmp
		/// </summary>
		private void LogoToDesk()
		{
			try
			{
				// The overwrite flag is true, so an existing desktop copy is replaced. The
				// internal file is left in place.
				System.IO.File.Copy(this.LogoInternalFilename, this.LogoDesktopFilename, true);
			}
			catch ( System.Exception e )
			{
				string message = string.Format(ResSetForm.ErreurLogoVersBureau, this.LogoDesktopFilename, e.ToString());
				MessageBox.Show(this, message, ResSetForm.LogoTitre,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Copie le fichier depuis le bureau :
		/// C:\Users\UserName\Desktop\Logo.bmp
		/// </summary>
		private void LogoFromDesk()
		{
			// The internal logo is deleted first, so a failed copy, for example with no file on
			// the desktop, leaves no internal logo. The copy passes no overwrite flag because the
			// deletion is expected to have cleared the target.
			this.LogoDelete();

			try
			{
				System.IO.File.Copy(this.LogoDesktopFilename, this.LogoInternalFilename);
			}
			catch ( System.Exception e )
			{
				string message = string.Format(ResSetForm.ErreurLogoDepuisBureau, this.LogoInternalFilename, e.ToString());
				MessageBox.Show(this, message, ResSetForm.LogoTitre,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			this.entreprisePageA4.InvalidateLogo();
		}

		/// <summary>
		/// Efface le fichier interne du logo.
		/// </summary>
		private void LogoDelete()
		{
			// Errors on delete are ignored, so callers continue even if the file remains.
			if ( System.IO.File.Exists(this.LogoInternalFilename) )
			{
				try
				{
					System.IO.File.Delete(this.LogoInternalFilename);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Retourne le chemin du logo sur le bureau.
		/// C:\Users\UserName\Desktop\Logo.bmp
		/// </summary>
		public string LogoDesktopFilename
		{
			get
			{
				// The path is recomputed on each access from the user's desktop folder and a file
				// name taken from the form's resources.
				string desktopFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
				return System.IO.Path.Combine(desktopFolder, ResSetForm.LogoBureauNom);
			}
		}

		/// <summary>
		/// Retourne le chemin du logo interne.
		/// .../logo.bmp
		/// </summary>
		public string LogoInternalFilename
		{
			get
			{
				// The path is recomputed on each access from the document's directory, so it
				// follows whichever document the form is bound to.
				return System.IO.Path.Combine(this.document.GetDocumentDirectoryPath(), "logo.bmp");
			}
		}
	}
}
