/*
 * Helpers for the settings form. They wire event handlers over the whole control tree, and convert
 * account and canton values between their stored code and a "code + separator + caption" display
 * text. They also highlight the selected DTA or BVR slot, validate text boxes by control name,
 * supply help text for each control, and manage the company logo bitmap kept beside the document.
 * Focus and hover events show descriptions in richTextDescription, while text edits write to
 * settings and refresh the previews. The shared field validationError links these paths: while it
 * holds a message, the help pane keeps showing that error instead of descriptions.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Quanotra.CresusToolkit;
using Quanotra.ShellPE.Resources;


namespace Quanotra.ShellPE
{
	partial class SettingsForm : System.Windows.Forms.Form
	{
		#region Connexions
		/// <summary>
		/// Walks the collection depth-first and subscribes each control to the form's handlers.
		/// Running it twice over the same tree subscribes every control twice, so each handler
		/// would then run twice per event.
		/// </summary>
		void ConnectHandles(System.Windows.Forms.Control.ControlCollection collection)
		{
			// Puisque la hiérarchie des contrôles doit correspondre à la hiérarchie logique,
			// il est facile de connecter récursivement tous les évènements depuis le plus
			// haut niveau. Il suffit d'appeler panel.Controls.
			foreach ( Control control in collection )
			{
				// Every control, tab pages and containers included, gets focus and hover handlers,
				// so the help pane can follow the user anywhere in the form.
				control.Enter += new EventHandler(this.HandleFocusEnter);
				control.Leave += new EventHandler(this.HandleFocusLeave);
				control.MouseHover += new EventHandler(this.HandleMouseHover);

				// Both kinds report edits through TextChanged, so their value is written back on
				// every keystroke or spin, not only when focus leaves.
				if ( control is TextBox ||
					 control is NumericUpDown )
				{
					control.TextChanged += new EventHandler(this.HandleTextChanged);
				}

				// Only text boxes take part in validation; NumericUpDown values are written
				// without any check here.
				if ( control is TextBox )
				{
					control.Validating += new CancelEventHandler(this.HandleValidating);
				}

				if ( control is ComboBox )
				{
					ComboBox combo = (ComboBox) control;
					combo.SelectedIndexChanged += new System.EventHandler(this.HandleComboSelectedIndexChanged);
					combo.DropDown += new EventHandler(this.HandleComboDropDown);
				}

				if ( control is CheckBox )
				{
					CheckBox check = (CheckBox) control;
					check.CheckedChanged += new System.EventHandler(this.HandleCheckedChanged);
				}

				if ( control is RadioButton )
				{
					RadioButton radio = (RadioButton) control;
					radio.CheckedChanged += new System.EventHandler(this.HandleRadioChanged);
				}

				// Recurses into containers such as tab pages and panels. A TabPage is itself an
				// item in its parent's collection, so it receives the Enter handler that
				// HandleFocusEnter relies on.
				if ( control.Controls.Count > 0 )  // récursif ?
				{
					ConnectHandles(control.Controls);
				}
			}
		}

		void HandleFocusEnter(object sender, System.EventArgs e)
		{
			// Entering a tab page reloads all widgets from the settings at once, so each page
			// shows current values when it is opened.
			if ( sender is TabPage )  // entre sur un TabPage ?
			{
				ReadData();  // (re)lit les données d'un coup
			}

			// While a validation error is pending, the help pane keeps the error text rather than
			// the focused control's description.
			if ( this.validationError == null )
			{
				Control control = (Control) sender;
				string description = this.GetDescription(control);
				this.richTextDescription.Text = description;
			}
		}

		void HandleFocusLeave(object sender, System.EventArgs e)
		{
			if ( this.validationError == null )
			{
				// Clearing on leave is also blocked during an error, so the message survives focus
				// moving around.
				this.richTextDescription.Text = "";
			}
		}

		void HandleMouseHover(object sender, System.EventArgs e)
		{
			// Hovering shows the same description as focusing, under the same error rule.
			if ( this.validationError == null )
			{
				Control control = (Control) sender;
				string description = this.GetDescription(control);
				this.richTextDescription.Text = description;
			}
		}

		void HandleTextChanged(object sender, System.EventArgs e)
		{
			Control control = (Control) sender;
			// The edited value is stored at once, before any validation, so settings and previews
			// follow the text as it is typed.
			this.WriteData(control, false);

			// Once an error is showing, each edit re-runs validation with null event args. The
			// error then clears as soon as the text becomes valid, and nothing is cancelled
			// because there is no CancelEventArgs.
			if ( this.validationError != null &&
				 control is TextBox )
			{
				TextBox textBox = control as TextBox;
				this.ValidatingWidget(textBox, null);
			}

			// Redraws the previews and the default accounts so they reflect the new value.
			this.ExtraInvalidate();
		}
		#endregion


		#region Compte
		// Retourne true si le combo permet d'être indéfini.
		bool CompteIsUndefineAccepted(ComboBox combo)
		{
			// Decided by name prefix alone: any combo whose name starts with comboBoxCompteDTA or
			// comboBoxCompteBVR may stay undefined, whatever digit follows.
			string name = combo.Name;

			return name.StartsWith("comboBoxCompteDTA")   ||
				   name.StartsWith("comboBoxCompteBVR");
		}

		// Retourne une chaîne compte valide pour l'affichage.
		// (Voir FillListCompteSorted pour les détails de la chaîne)
		string CompteRead(string text)
		{
			// A null or empty stored value gives an empty display text, which stands for an
			// undefined account.
			if ( string.IsNullOrEmpty(text) )
			{
				return "";
			}

			// Linear search for an exact number match. A match returns number, listSeparator and
			// caption joined, for example "1000" becomes "1000" + separator + its caption.
			foreach ( CresusComptaCompte compte in this.comptes )
			{
				if ( compte.Number == text )
				{
					return compte.Number + listSeparator + compte.Caption;
				}
			}

			// A number missing from this.comptes is returned unchanged, so a stored value that no
			// longer matches still shows in the combo.
			return text;
		}

		// Retourne une chaîne compte pour l'écriture dans settings.
		string CompteWrite(string text)
		{
			// Keeps only the text before the first separator, undoing CompteRead. Text with no
			// separator, including an unknown number, is stored as typed.
			int i = text.IndexOf(listSeparator);
			if ( i == -1 )
			{
				return text;
			}

			return text.Substring(0, i);
		}
		#endregion


		#region Canton
		// Initialise le dictionnaire des cantons.
		void CantonsInitialize()
		{
			// Each entry is a two-letter code, a slash, then the localized name from the
			// resources.
			string[] cantons =
			{
				"AG/" + SettingsFormResources.CantonAG,
				"AI/" + SettingsFormResources.CantonAI,
				"AR/" + SettingsFormResources.CantonAR,
				"BE/" + SettingsFormResources.CantonBE,
				"BL/" + SettingsFormResources.CantonBL,
				"BS/" + SettingsFormResources.CantonBS,
				"FR/" + SettingsFormResources.CantonFR,
				"GE/" + SettingsFormResources.CantonGE,
				"GL/" + SettingsFormResources.CantonGL,
				"GR/" + SettingsFormResources.CantonGR,
				"JU/" + SettingsFormResources.CantonJU,
				"LU/" + SettingsFormResources.CantonLU,
				"NE/" + SettingsFormResources.CantonNE,
				"NW/" + SettingsFormResources.CantonNW,
				"OW/" + SettingsFormResources.CantonOW,
				"SG/" + SettingsFormResources.CantonSG,
				"SH/" + SettingsFormResources.CantonSH,
				"SO/" + SettingsFormResources.CantonSO,
				"SZ/" + SettingsFormResources.CantonSZ,
				"TG/" + SettingsFormResources.CantonTG,
				"TI/" + SettingsFormResources.CantonTI,
				"UR/" + SettingsFormResources.CantonUR,
				"VD/" + SettingsFormResources.CantonVD,
				"VS/" + SettingsFormResources.CantonVS,
				"ZG/" + SettingsFormResources.CantonZG,
				"ZH/" + SettingsFormResources.CantonZH,
			};

			foreach ( string canton in cantons )
			{
				// Splits on '/', so a localized name must contain no slash; the assertion checks
				// that in debug builds.
				string[] parts = canton.Split('/');
				System.Diagnostics.Debug.Assert(parts.Length == 2);
				// Add rejects a duplicate key with an exception, so this overload must run only
				// once on a given dictionary.
				this.dicoCanton.Add(parts[0], parts[1]);
			}
		}

		// Initialise le combo des cantons.
		void CantonsInitialize(ComboBox combo)
		{
			// Clearing first lets the same combo be filled again without duplicate items.
			combo.Items.Clear();
			// The empty first item lets the user leave the canton undefined; it matches the empty
			// string from CantonRead.
			combo.Items.Add("");
			foreach ( KeyValuePair<string, string> pair in this.dicoCanton )
			{
				// Items use the same code + separator + name form that CantonRead produces, so a
				// stored code maps back onto one of these items.
				combo.Items.Add(pair.Key + listSeparator + pair.Value);
			}
		}

		// Retourne une chaîne canton valide pour l'affichage.
		// (Voir CantonsInitialize pour les détails de la chaîne)
		string CantonRead(string text)
		{
			if ( string.IsNullOrEmpty(text) )
			{
				return "";
			}

			string name;
			// A known code gets its name appended, for example "VD" becomes "VD" + separator + the
			// VD name. An unknown code is returned as stored.
			if ( this.dicoCanton.TryGetValue(text, out name) )
			{
				return text + listSeparator + name;
			}

			return text;
		}

		// Retourne une chaîne canton pour l'écriture dans settings.
		string CantonWrite(string text)
		{
			// Strips the name back off at the first separator so only the code reaches the
			// settings; text without a separator passes through as is.
			int i = text.IndexOf(listSeparator);
			if ( i == -1 )
			{
				return text;
			}

			return text.Substring(0, i);
		}
		#endregion


		#region LES CARRÉS
		// Sélectionne le carré du formulaire DTA.
		void DTAIndexSelect(int index)
		{
			// The label shows a one-based number: index 2 displays "● 3".
			this.labelDTAIndex.Text = string.Format("● {0}", (index+1).ToString());

			// Only the button matching index turns gold and the rest become transparent. An index
			// outside 0 to 4 leaves all five transparent.
			this.buttonDTA0.BackColor = (index==0) ? Color.Gold : Color.Transparent;
			this.buttonDTA1.BackColor = (index==1) ? Color.Gold : Color.Transparent;
			this.buttonDTA2.BackColor = (index==2) ? Color.Gold : Color.Transparent;
			this.buttonDTA3.BackColor = (index==3) ? Color.Gold : Color.Transparent;
			this.buttonDTA4.BackColor = (index==4) ? Color.Gold : Color.Transparent;
		}

		// Sélectionne le carré du formulaire BVR.
		void BVRIndexSelect(int index)
		{
			// Same scheme as the DTA slots, but with three buttons for indices 0 to 2.
			this.labelBVRIndex.Text = string.Format("● {0}", (index+1).ToString());

			this.buttonBVR0.BackColor = (index==0) ? Color.Gold : Color.Transparent;
			this.buttonBVR1.BackColor = (index==1) ? Color.Gold : Color.Transparent;
			this.buttonBVR2.BackColor = (index==2) ? Color.Gold : Color.Transparent;

			// The BVR preview follows the selected slot and is redrawn at once through
			// ExtraInvalidate.
			this.bvrPreview.Index = index;
			this.ExtraInvalidate();
		}
		#endregion


		#region Validation
		/// <summary>
		/// Runs from the Validating event and from HandleTextChanged with e null. It checks the
		/// text against rules picked by control name, then updates the error icon, the help pane,
		/// the colours and validationError together.
		/// </summary>
		private void ValidatingWidget(TextBox control, CancelEventArgs e)
		{
			// Vérifie la validité d'un contrôle et réagit selon le résultat.
			string errorMessage = null;
			string text = control.Text;
			string name = control.Name;

			// Empty text is always valid: no rule runs, errorMessage stays null, and any earlier
			// error on the control is cleared below.
			if ( text.Length > 0 )  // le texte existe ?
			{
				// The name tests are independent ifs, not an else chain, and at most one matches a
				// given name. A null result from ValidatingProcedure counts as valid.
				if ( name == "textBoxEntrepriseAdresse" )
				{
					errorMessage = ValidatingProcedure.IsMultiLine(text, 3);
				}

				if ( name == "textBoxEntrepriseNPA" )
				{
					errorMessage = ValidatingProcedure.IsNPA(text);
				}

				if ( name == "textBoxEntrepriseEmail" )
				{
					errorMessage = ValidatingProcedure.IsMail(text);
				}

				// The yellow account field matches here but is never checked, so any text is
				// accepted.
				if ( name == "textBoxEntrepriseCompteJaune" )
				{
					// Pas de validation.
				}

				if ( name == "textBoxEntrepriseTVANuméro" )
				{
					errorMessage = ValidatingProcedure.IsTVA(text, true);
				}

				if ( name == "textBoxYbBiller" )
				{
					// The text goes through IntWrite before IsInt, with 17 as both bounds.
					errorMessage = ValidatingProcedure.IsInt(IntWrite(text), 17, 17);
				}

				if ( name == "textBoxYbBillerID" )
				{
					errorMessage = ValidatingProcedure.IsBillerID(text);
				}

				if ( name == "textBoxDTANuméro" )
				{
					// Whether the number is checked as IBAN or as postal account depends on the
					// IsBanque flag of the DTA slot selected in mDTAIndexSelect.
					if ( this.settings.GetDTA(this.mDTAIndexSelect).IsBanque )
					{
						errorMessage = ValidatingProcedure.IsIBAN(text);
					}
					else
					{
						errorMessage = ValidatingProcedure.IsCCP(text);
					}
				}

				if ( name == "textBoxDTAAdresse" )
				{
					// The address is checked, with up to 5 lines passed to IsMultiLine, only when
					// this slot uses another address. Otherwise any text passes.
					if ( this.settings.GetDTA(this.mDTAIndexSelect).IsAutreAdresse )
					{
						errorMessage = ValidatingProcedure.IsMultiLine(text, 5);
					}
				}

				if ( name == "textBoxBVRNuméro" )
				{
					errorMessage = ValidatingProcedure.IsCCP(text);
				}

				if ( name == "textBoxBVRFixe" )
				{
					// The text goes through IntWrite before IsInt, with 6 and 14 as the bounds.
					errorMessage = ValidatingProcedure.IsInt(IntWrite(text), 6, 14);
				}

				if ( name == "textBoxBVRLignesEntreprise" )
				{
					// As for DTA, the company lines are checked only when the selected BVR slot
					// has IsAutreAdresse set.
					if ( this.settings.GetBVR(this.mBVRIndexSelect).IsAutreAdresse )
					{
						errorMessage = ValidatingProcedure.IsMultiLine(text, 5);
					}
				}

				if ( name == "textBoxBVNuméro" )
				{
					errorMessage = ValidatingProcedure.IsCCP(text);
				}

				if ( name == "textBoxBVLignesEntreprise" )
				{
					// Unlike the BVR lines, the BV company lines are always checked, with 5 passed
					// as the line limit.
					errorMessage = ValidatingProcedure.IsMultiLine(text, 5);
				}

				if ( name == "textBoxBVCodage1" ||
					 name == "textBoxBVCodage2" )
				{
					errorMessage = ValidatingProcedure.IsBVRCodage(text);
				}
			}

			if ( errorMessage != null )
			{
				// Focus is held on the control only when real event args were given; the call from
				// HandleTextChanged passes null and never cancels.
				if ( e != null )
				{
					e.Cancel = true;  // annule le changement de focus
				}
			}

			// The error icon, the shared validationError and the help text all take the latest
			// result, so a valid check also releases the help pane for descriptions again.
			errorProvider.SetError(control, errorMessage);
			this.validationError = errorMessage;
			this.richTextDescription.Text = errorMessage;
			if ( errorMessage == null )
			{
				// Restores the standard colours once the text is valid.
				control.BackColor = SystemColors.Window;
				this.richTextDescription.BackColor = SystemColors.Info;
			}
			else
			{
				// Gold marks both the faulty control and the help pane while an error remains.
				control.BackColor = Color.Gold;
				this.richTextDescription.BackColor = Color.Gold;
			}
		}
		#endregion


		#region Widgets
		// Retourne la description associée au control.
		string GetDescription(Control control)
		{
			// Read up front because the DTA number description depends on the selected slot's bank
			// or post choice.
			bool isDTABanque = this.settings.GetDTA(this.mDTAIndexSelect).IsBanque;

			string name = control.Name;
			// Replace removes these words anywhere in the name. "textBoxDTANuméro" and
			// "labelDTANuméro" both become "DTANuméro", so a text box or combo and its label share
			// one description.
			name = name.Replace("textBox", "");
			name = name.Replace("comboBox", "");
			name = name.Replace("label", "");
			switch ( name )
			{
				// Tab pages, check boxes, radio buttons and buttons keep their full names, so
				// their cases carry the whole control name.
				case "tabPageEntreprise":
					return SettingsFormResources.DescriptionTabPageEntreprise;
				case "tabPageFinances":
					return SettingsFormResources.DescriptionTabPageFinances;
				case "tabPageYb":
					return SettingsFormResources.DescriptionTabPageYb;
				case "tabPageDTA":
					return SettingsFormResources.DescriptionTabPageDTA;
				case "tabPageBVR":
					return SettingsFormResources.DescriptionTabPageBVR;
				case "tabPageBV":
					return SettingsFormResources.DescriptionTabPageBV;
				case "tabPageComptes":
					return SettingsFormResources.DescriptionTabPageComptes;
				case "tabPageTwixTel":
					return SettingsFormResources.DescriptionTabPageTwixTel;

				case "EntrepriseNom":
					return SettingsFormResources.DescriptionEntrepriseNom;
				case "EntrepriseEntêteGauche":
					return SettingsFormResources.DescriptionEntrepriseEnTeteGauche;
				case "EntrepriseEntêteDroite":
					return SettingsFormResources.DescriptionEntrepriseEnTeteDroite;

				case "EntrepriseAdresse":
					return SettingsFormResources.DescriptionEntrepriseAdresse;
				case "EntrepriseCanton":
					return SettingsFormResources.DescriptionEntrepriseCanton;
				case "EntrepriseNPA":
					return SettingsFormResources.DescriptionEntrepriseNPA;
				case "EntrepriseLocalité":
					return SettingsFormResources.DescriptionEntrepriseLocalite;
				case "EntrepriseTél":
					return SettingsFormResources.DescriptionEntrepriseTel;
				case "EntrepriseFax":
					return SettingsFormResources.DescriptionEntrepriseFax;
				case "EntrepriseEmail":
					return SettingsFormResources.DescriptionEntrepriseEmail;
				case "EntrepriseWeb":
					return SettingsFormResources.DescriptionEntrpriseWeb;
				case "EntrepriseCompteJaune":
					return SettingsFormResources.DescriptionEntrepriseCompteJaune;
				case "EntrepriseTVANuméro":
					return SettingsFormResources.DescriptionEntrepriseTVANumero;

				case "checkBoxEntrepriseEntête":
					return SettingsFormResources.DescriptionEntrepriseEnTete;
				case "checkBoxEntrepriseEntreprise":
					return SettingsFormResources.DescriptionEntrepriseEntreprise;

				case "FinanceMonnaieBase":
					return SettingsFormResources.DescriptionFinanceMonnaieBase;

				case "radioButtonFinanceModeEscompteAchat0":
					return SettingsFormResources.DescriptionFinanceModeEscompteAchat0;
				case "radioButtonFinanceModeEscompteAchat1":
					return SettingsFormResources.DescriptionFinanceModeEscompteAchat1;
				case "radioButtonFinanceModeEscompteVente0":
					return SettingsFormResources.DescriptionFinanceModeEscompteVente0;
				case "radioButtonFinanceModeEscompteVente1":
					return SettingsFormResources.DescriptionFinanceModeEscompteVente1;
				case "radioButtonFinanceDateEscompteAchat0":
					return SettingsFormResources.DescriptionFinanceDateEscompteAchat0;
				case "radioButtonFinanceDateEscompteAchat1":
					return SettingsFormResources.DescriptionFinanceDateEscompteAchat1;
				case "radioButtonFinanceDateEscompteVente0":
					return SettingsFormResources.DescriptionFinanceDateEscompteVente0;
				case "radioButtonFinanceDateEscompteVente1":
					return SettingsFormResources.DescriptionFinanceDataEscompteVente1;

				case "radioButtonFinanceTVAAchatTTC":
					return SettingsFormResources.DescriptionFinanceTVAAchatTTC;
				case "radioButtonFinanceTVAAchatHT":
					return SettingsFormResources.DescriptionFinanceTVAAchatHT;
				case "radioButtonFinanceTVAVenteTTC":
					return SettingsFormResources.DescriptionFinanceTVAVenteTTC;
				case "radioButtonFinanceTVAVenteHT":
					return SettingsFormResources.DescriptionFinanceTVAVenteHT;
				case "checkBoxFinanceTVAAffiche":
					return SettingsFormResources.DescriptionFinanceTVAAffiche;

				case "radioButtonFinanceTVANonSoumis":
					return SettingsFormResources.DescriptionFinanceTVANonSoumis;
				case "radioButtonFinanceTVASoumis":
					return SettingsFormResources.DescriptionFinanceTVASoumis;
				case "radioButtonFinanceTVAForfait":
					return SettingsFormResources.DescriptionFinanceTVAForfait;
				case "radioButtonFinanceTVAConvenu":
					return SettingsFormResources.DescriptionFinanceTVAConvenu;
				case "radioButtonFinanceTVAReçu":
					return SettingsFormResources.DescriptionFinanceTVARecu;
				
				case "checkBoxYbUse":
					return SettingsFormResources.DescriptionYbUse;
				case "YbCompte":
					return SettingsFormResources.DescriptionYbCompte;
				case "YbBiller":
					return SettingsFormResources.DescriptionYbBiller;
				case "YbBillerID":
					return SettingsFormResources.DescriptionYbBillerId;
				case "YbBillerPwd":
					return SettingsFormResources.DescriptionYbBillerPwd;

				case "buttonDTA0":
					return SettingsFormResources.DescriptionDTA0;
				case "buttonDTA1":
					return SettingsFormResources.DescriptionDTA1;
				case "buttonDTA2":
					return SettingsFormResources.DescriptionDTA2;
				case "buttonDTA3":
					return SettingsFormResources.DescriptionDTA3;
				case "buttonDTA4":
					return SettingsFormResources.DescriptionDTA4;
				case "DTACompte":
					return SettingsFormResources.DescriptionDTACompte;
				case "DTANuméro":
					// The same field describes an IBAN or a postal account depending on
					// isDTABanque, which matches the rule ValidatingWidget applies to it.
					if ( isDTABanque )
					{
						return SettingsFormResources.DescriptionDTAIBAN;
					}
					else
					{
						return SettingsFormResources.DescriptionDTACCP;
					}
				case "DTAIdentité":
					return SettingsFormResources.DescriptionDTAIdentite;
				case "DTAAdresse":
					return SettingsFormResources.DescriptionDTAAdresse;
				case "DTAChemin":
					return SettingsFormResources.DescriptionDTAChemin;
				case "buttonDTAParcourir":
					return SettingsFormResources.DescriptionDTAParcourir;
				case "radioButtonDTAPostFinance":
					return SettingsFormResources.DescriptionDTAPostFinance;
				case "radioButtonDTABanque":
					return SettingsFormResources.DescriptionDTABanque;
				case "radioButtonDTAAdresseDefaut":
					return SettingsFormResources.DescriptionDTAAdresseDefaut;
				case "radioButtonDTAAdresseAutre":
					return SettingsFormResources.DescriptionDTAAdresseAutre;
				case "checkBoxDTAAV":
					return SettingsFormResources.DescriptionDTAAV;
				case "checkBoxDTASalaires":
					return SettingsFormResources.DescriptionDTASalaires;

				case "buttonBVR0":
					return SettingsFormResources.DescriptionBVR0;
				case "buttonBVR1":
					return SettingsFormResources.DescriptionBVR1;
				case "buttonBVR2":
					return SettingsFormResources.DescriptionBVR2;
				case "BVRCompte":
					return SettingsFormResources.DescriptionBVRCompte;
				case "BVRNuméro":
					return SettingsFormResources.DescriptionBVRNumero;
				case "BVRFixe":
					return SettingsFormResources.DescriptionBVRFixe;
				case "BVRLigne1":
					return SettingsFormResources.DescriptionBVRLigne1;
				case "BVRLigne2":
					return SettingsFormResources.DescriptionBVRLigne2;
				case "BVRLigneEnFaveurDe":
					return SettingsFormResources.DescriptionBVREnFaveurDe;
				case "BVRLigneCompteBanque":
					return SettingsFormResources.DescriptionBVRCompteBanque;
				case "BVRLignesEntreprise":
					return SettingsFormResources.DescriptionBVREntreprise;
				case "BVRChemin":
					return SettingsFormResources.DescriptionBVRChemin;
				case "buttonBVRParcourir":
					return SettingsFormResources.DescriptionBVRParcourir;
				case "radioButtonBVRPostFinance":
					return SettingsFormResources.DescriptionBVRPostFinance;
				case "radioButtonBVRBanque":
					return SettingsFormResources.DescriptionBVRBanque;
				case "radioButtonBVREntrepriseDefaut":
					return SettingsFormResources.DescriptionBVREntrepriseDefaut;
				case "radioButtonBVREntrepriseAutre":
					return SettingsFormResources.DescriptionBVREntrepriseAutre;
				case "checkBoxBVRAV":
					return SettingsFormResources.DescriptionBVRAV;

				case "BVNuméro":
					return SettingsFormResources.DescriptionBVNumero;
				case "BVLigne1":
					return SettingsFormResources.DescriptionBVLigne1;
				case "BVLigne2":
					return SettingsFormResources.DescriptionBVLigne2;
				case "BVLigneEnFaveurDe":
					return SettingsFormResources.DescriptionBVEnFaveurDe;
				case "BVLigneCompteBanque":
					return SettingsFormResources.DescriptionBVCompteBanque;
				case "BVLignesEntreprise":
					return SettingsFormResources.DescriptionDBLignesEntreprise;
				case "BVCodage1":
					return SettingsFormResources.DescriptionBVCodage1;
				case "BVCodage2":
					return SettingsFormResources.DescriptionBVCodage2;
				case "radioButtonBVPostFinance":
					return SettingsFormResources.DescriptionBVPostFinance;
				case "radioButtonBVBanque":
					return SettingsFormResources.DescriptionBVBanque;
				case "radioButtonBVEntrepriseDefaut":
					return SettingsFormResources.DescriptionBVEntrepriseDefaut;
				case "radioButtonBVEntrepriseAutre":
					return SettingsFormResources.DescriptionBVEntrepriseAutre;

				// All eight reset buttons share one description.
				case "buttonComptesAV1Reset":
				case "buttonComptesAV2Reset":
				case "buttonComptesSal1Reset":
				case "buttonComptesSal2Reset":
				case "buttonComptesSal3Reset":
				case "buttonComptesSal4Reset":
				case "buttonComptesSal5Reset":
				case "buttonComptesMiscReset":
					return SettingsFormResources.DescriptionComptesReset;

				case "checkBoxTwixTelAuto":
					return SettingsFormResources.DescriptionTwixTelAuto;
				case "checkBoxTwixTelMessage":
					return SettingsFormResources.DescriptionTwixTelMessage;
				case "checkBoxTwixTelOnOff":
					return SettingsFormResources.DescriptionTwixTelOnOff;
				case "TwixTelChemin":
					return SettingsFormResources.DescriptionTwixTelChemin1;
				case "buttonTwixTelChemin":
					return SettingsFormResources.DescriptionTwixTelChemin2;
			}

			// Names not listed above fall back to ComptesGetDescription, but only for labels and
			// combos; any other control gets an empty description.
			if ( control is System.Windows.Forms.Label     ||
				 control is System.Windows.Forms.ComboBox  )
			{
				return this.ComptesGetDescription(control);
			}

			return "";
		}
		#endregion


		#region LA PIERRE QUI ROULE
		/// <summary>
		/// Called after each text change and each BVR slot change. It refreshes all the live
		/// previews at once instead of tracking which one depends on the edited field.
		/// </summary>
		void ExtraInvalidate()
		{
			// Invalide l'affichage des pierres qui roulent.

			// - Carré A4
			this.entreprisePageA4.Invalidate();

			// - Feuille BVR
			this.bvrPreview.Invalidate();

			// - Feuille BV
			this.bvPreview.Invalidate();

			// - Comptes "Défaut"
			this.ComptesResetUpdate();
		}
		#endregion


		#region Gestion du logo
		// Importe un fichier image.
		void LogoImport(int resolution, int width, int height, int posx, int posy, string filename, bool isUnscaled)
		{
			Image srcImage = null;
			try
			{
				// Load failures of any kind are caught here and end the import with a message
				// before anything is deleted.
				srcImage = Image.FromFile(filename);
			}
			catch
			{
				string text = string.Format(SettingsFormResources.ErreurLectureImage, filename);
				string title = SettingsFormResources.ImporterTitre;
				System.Windows.Forms.MessageBox.Show(this, text, title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				return;
			}

			// The current logo is deleted only once the new file has been read, so a failed import
			// keeps it.
			this.LogoDelete();

			// The canvas is height + posy pixels tall, so the vertical offset does not push the
			// image off the bottom. Its width is not extended by posx.
			Bitmap dstImage = new Bitmap(width, height+posy, PixelFormat.Format24bppRgb);
			dstImage.SetResolution(resolution, resolution);
			Graphics gr = Graphics.FromImage(dstImage);
			// A white fill first, so any area the logo does not cover stays white.
			gr.FillRectangle(new SolidBrush(Color.White), 0, 0, dstImage.Width, dstImage.Height);

			if ( isUnscaled )
			{
				gr.DrawImageUnscaled(srcImage, posx, posy);
			}
			else
			{
				// Scales to the target height and keeps the aspect ratio. A 400×200 source with
				// height 100 gives dstWidth = 100*400/200 = 200. Multiplying before dividing keeps
				// integer precision, and a result wider than the canvas is clipped at its right
				// edge.
				int dstWidth = height*srcImage.Width/srcImage.Height;
				int dstHeight= height;
				gr.DrawImage(srcImage, posx, posy, dstWidth, dstHeight);
			}
			// Disposing the source releases the file that Image.FromFile holds open.
			srcImage.Dispose();

			try
			{
				// Always written as BMP to the document's logo.bmp. A save failure is reported,
				// but the preview is still told to reload.
				dstImage.Save(this.LogoInternalFilename, System.Drawing.Imaging.ImageFormat.Bmp);
			}
			catch ( System.Exception e )
			{
				string text = string.Format(SettingsFormResources.ErreurCreationImage, this.LogoInternalFilename, e.ToString());
				string title = SettingsFormResources.ImporterTitre;
				System.Windows.Forms.MessageBox.Show(this, text, title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}

			this.entreprisePageA4.InvalidateLogo();
		}

		// Crée une image blanche.
		void LogoCreateEmpty(int resolution, int width, int height)
		{
			// The current logo is removed before the blank one is written.
			this.LogoDelete();

			// Unlike LogoImport, the canvas is exactly width × height with no offset.
			Bitmap dstImage = new Bitmap(width, height, PixelFormat.Format24bppRgb);
			dstImage.SetResolution(resolution, resolution);
			Graphics gr = Graphics.FromImage(dstImage);
			gr.FillRectangle(new SolidBrush(Color.White), 0, 0, dstImage.Width, dstImage.Height);

			try
			{
				dstImage.Save(this.LogoInternalFilename, System.Drawing.Imaging.ImageFormat.Bmp);
			}
			catch ( System.Exception e )
			{
				string text = string.Format(SettingsFormResources.ErreurCreationImage, this.LogoInternalFilename, e.ToString());
				string title = SettingsFormResources.ImporterTitre;
				System.Windows.Forms.MessageBox.Show(this, text, title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}

			this.entreprisePageA4.InvalidateLogo();
		}

		// Copie l'image intégrée vers le bureau.
		void LogoToDesk()
		{
			try
			{
				// Overwrite is true, so an existing logo file on the desktop is replaced.
				System.IO.File.Copy(this.LogoInternalFilename, this.LogoDesktopFilename, true);
			}
			catch ( System.Exception e )
			{
				string text = string.Format(SettingsFormResources.ErreurLogoVersBureau, this.LogoDesktopFilename, e.ToString());
				string title = SettingsFormResources.LogoTitre;
				System.Windows.Forms.MessageBox.Show(this, text, title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		// Charge le logo depuis le bureau.
		void LogoFromDesk()
		{
			// The internal logo is deleted first, so the copy without overwrite can succeed. If
			// the copy fails, the document is left with no logo file.
			this.LogoDelete();
			try
			{
				System.IO.File.Copy(this.LogoDesktopFilename, this.LogoInternalFilename);
			}
			catch ( System.Exception e )
			{
				string text = string.Format(SettingsFormResources.ErreurLogoDepuisBureau, this.LogoInternalFilename, e.ToString());
				string title = SettingsFormResources.LogoTitre;
				System.Windows.Forms.MessageBox.Show(this, text, title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}

			this.entreprisePageA4.InvalidateLogo();
		}

		// Supprime l'image du logo de l'entreprise (si elle existe).
		void LogoDelete()
		{
			// Deletion errors are swallowed, so callers go on even if the old file could not be
			// removed.
			if ( File.Exists(this.LogoInternalFilename) )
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

		// Nom du fichier du logo sur le bureau.
		public string LogoDesktopFilename
		{
			get
			{
				// Recomputed on every read from the current user's desktop folder and the
				// localized file name in the resources.
				string desk = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
				return Path.Combine(desk, SettingsFormResources.LogoBureauNom);
			}
		}

		// Nom du fichier du logo intégré dans le document.
		public string LogoInternalFilename
		{
			get
			{
				// Every logo operation in this file reads or writes this one path: logo.bmp in the
				// document's directory.
				return Path.Combine(this.document.GetDocumentDirectoryPath(), "logo.bmp");
			}
		}
		#endregion
	}
}
