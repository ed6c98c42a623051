/*
 * Builds and drives the "Comptes" tab of the settings form, where each accounting account is shown
 * as a label, a drop-down list and a hidden marker inside a panel for its category. ComptesList
 * defines the accounts and their categories. ComptesCreate builds the controls and stores them on
 * each Compte. ComptesRead fills the combos from settings, and ComptesWrite pushes one edited
 * combo back. Each category has a reset button: ComptesResetUpdate enables it, mouse enter and
 * leave preview what it would change, and a click asks for confirmation before restoring defaults.
 * Every method after ComptesCreate dereferences the Label, ComboBox or Mark that ComptesCreate
 * stored, so ComptesCreate must run first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Quanotra.CresusToolkit;
using Quanotra.ShellPE.AppSettings;
using Quanotra.ShellPE.Resources;
using Quanotra.ShellPE.Tools;

namespace Quanotra.ShellPE
{
	internal partial class SettingsForm : Form
	{
		#region ComptesList
		/// <summary>
		/// Each get builds a new list of new Compte objects, so whoever reads it owns instances
		/// whose control references can be assigned freely. Entries are grouped by their first
		/// argument, the category key, which must be one of the eight keys handled by the switch in
		/// ComptesCreate and indexed in ComptesResetUpdate.
		/// </summary>
		public static List<Compte> ComptesList
		{
			//	Retourne la liste des comptes comptables ŕ traiter dans l'onglet "Comptes".
			//	Les noms (Name) doivent correspondre aux définitions dans le fichier GlobalSettings.cs.

			get
			{
				// Within one category, the list order is the top-to-bottom order of the rows in
				// that panel, and across the whole list it is the tab order. Some entries share
				// the same fourth value or leave it empty.
				return new List<Compte>
				{
					// Articles :
					new Compte("AV1",    0, "ArticleDébit",  "4200",  SettingsFormResources.CompteArticleDebitNom,     SettingsFormResources.CompteArticleDebitDescription),
					new Compte("AV1",    9, "ArticleCrédit", "3200",  SettingsFormResources.CompteArticleCreditNom,    SettingsFormResources.CompteArticleCreditDescription),

					// Escomptes
					new Compte("AV1",    0, "EscompteObtenu",  "4900", SettingsFormResources.CompteEscompteObtenuNom,   SettingsFormResources.CompteEscompteObtenuDescription),
					new Compte("AV1",    9, "EscompteAccordé", "3900", SettingsFormResources.CompteEscompteAccordeNom,   SettingsFormResources.CompteEscompteAccordeDescription),

					// Frais divers :
					new Compte("AV1",    0, "FraisAchat",      "4272", SettingsFormResources.CompteFraisAchatNom,       SettingsFormResources.CompteFraisAchatDrescription),
					new Compte("AV1",    9, "FraisPortAchat",  "4272", SettingsFormResources.CompteFraisPortAchatNom,   SettingsFormResources.CompteFraisPortAchatDescription),
					new Compte("AV1",    0, "FraisVente",      "3907", SettingsFormResources.CompteFraisVenteNom,       SettingsFormResources.CompteFraisVenteDrescription),
					new Compte("AV1",    0, "FraisPortVente",  "3907", SettingsFormResources.CompteFraisPortVenteNom,   SettingsFormResources.CompteFraisPortVenteDrescription),
					new Compte("AV1",    9, "FraisRappel",     "3904", SettingsFormResources.CompteFraisRappelNom,      SettingsFormResources.CompteFraisRappelDescription),

					// Débiteurs :
					new Compte("AV1",    0, "Crédit",      "2000", SettingsFormResources.CompteCreditNom,     SettingsFormResources.CompteCreditDescription),
					new Compte("AV1",    0, "Débit",       "1100", SettingsFormResources.CompteDebitNom,      SettingsFormResources.CompteDebitDescription),
					new Compte("AV1",    9, "PaiementVente", "1020", SettingsFormResources.ComptePaiementVenteNom, SettingsFormResources.ComptePaiementVenteDescription),

					new Compte("AV2",    0, "ArticleAchatMarchandises", "4200", SettingsFormResources.CompteArticleAchatMarchandisesNom, SettingsFormResources.CompteArticleAchatMarchandisesDescription),
					new Compte("AV2",    9, "ArticleAchatMainOeuvre",   "4400", SettingsFormResources.CompteArticleAchatMainOeuvreNom,   SettingsFormResources.CompteArticleAchatMainOeuvreDescription),
					new Compte("AV2",    0, "ArticleVenteMarchandises", "3200", SettingsFormResources.CompteArticleVenteMarchandisesNom, SettingsFormResources.CompteArticleVenteMarchandisesDescription),
					new Compte("AV2",    9, "ArticleVenteMainOeuvre",   "3400", SettingsFormResources.CompteArticleVenteMainOeuvreNom,   SettingsFormResources.CompteArticleVenteMainOeuvreDescription),
					new Compte("AV2",    0, "ArrondiAchat",             "4909", SettingsFormResources.CompteArrondiAchatNom,             SettingsFormResources.CompteArrondiAchatDescription),
					new Compte("AV2",    0, "ArrondiVente",             "3909", SettingsFormResources.CompteArrondiVenteNom,             SettingsFormResources.CompteArrondiVenteDescription),

					new Compte("Sal1",   0, "SalBase",                    "5200", SettingsFormResources.CompteSalaireBaseNom,                 SettingsFormResources.CompteSalaireBaseDescription),
					new Compte("Sal1",   0, "SalVariables",               "5201", SettingsFormResources.CompteSalaireVariableNom,             SettingsFormResources.CompteSalaireVariableDescription),
					new Compte("Sal1",   0, "SalPrimesSoumis",            "5202", SettingsFormResources.CompteSalairePrimeSoumisNom,          SettingsFormResources.CompteSalairePrimeSoumisDescription),
					new Compte("Sal1",   0, "SalDiversSoumis",            "5203", SettingsFormResources.CompteSalaireDiversSoumisNom,         SettingsFormResources.CompteSalaireDiversSoumisDescription),
					new Compte("Sal1",   0, "SalDiversNonSoumis",         "5204", SettingsFormResources.CompteSalaireDiversNonSoumisNom,      SettingsFormResources.CompteSalaireDiversNonSoumisDescription),
					new Compte("Sal1",   9, "SalConseilAdmin",            "5210", SettingsFormResources.CompteSalaireConseilAdministrationNom, SettingsFormResources.CompteSalaireConseilAdministrationDescription),
					new Compte("Sal1",   0, "FraisEffectifsVoyage",       "5281", SettingsFormResources.CompteFraisEffectifsVoyageNom,        SettingsFormResources.CompteFraisEffectifsVoyageDescription),
					new Compte("Sal1",   0, "FraisEffectifsRepasNuitées", "5282", SettingsFormResources.CompteFraisEffectifsRepasNuiteesNom,  SettingsFormResources.CompteFraisEffectifsRepasNuiteesDescription),
					new Compte("Sal1",   0, "FraisForfaitaires",          "5283", SettingsFormResources.CompteFraisForfaitairesNom,           SettingsFormResources.CompteFraisForfaitairesDescription),
					new Compte("Sal1",   0, "FraisEffectifsReprTelDiv",   "5284", SettingsFormResources.CompteFraisEffectifsRepresentationNom, SettingsFormResources.CompteFraisEffectifsRepresentationDescription),
					new Compte("Sal1",   0, "FraisEffectifsFormation",    "5288", SettingsFormResources.CompteFraisFormationNom,              SettingsFormResources.CompteFraisFormationDescription),
					new Compte("Sal1",   0, "FraisEffectifsAutres",       "5289", SettingsFormResources.CompteFraisAutresNom,                 SettingsFormResources.CompteFraisAutresDescription),

					new Compte("Sal2",   0, "ChargeAVS",      "5270",   SettingsFormResources.CompteChargeAVSNom,      SettingsFormResources.CompteChargeAVSDescription),
					new Compte("Sal2",   9, "ChargeALFA",     "5271",   SettingsFormResources.CompteChargeALFANom,     SettingsFormResources.CompteChargeALFADescription),
					new Compte("Sal2",   0, "ChargeLPP",      "5272.1", SettingsFormResources.CompteChargeLPPNom,      SettingsFormResources.CompteChargeLPPDescription),
					new Compte("Sal2",   9, "ChargeLPPCompl", "5272.2", SettingsFormResources.CompteChargeLPPComplNom, SettingsFormResources.CompteChargeLPPComplDescription),
					new Compte("Sal2",   0, "ChargeLAA",      "5273.1", SettingsFormResources.CompteChargeLAANom,      SettingsFormResources.CompteChargeLAADescription),
					new Compte("Sal2",   9, "ChargeLAACompl", "5273.2", SettingsFormResources.CompteChargeLAAComplNom, SettingsFormResources.CompteChargeLAAComplDescription),
					new Compte("Sal2",   0, "ChargeIJM",      "5274.1", SettingsFormResources.CompteChargeIJMNom,      SettingsFormResources.CompteChargeIJMDescription),
					new Compte("Sal2",   9, "ChargeIJMCompl", "5274.2", SettingsFormResources.CompteChargeIJMComplNom, SettingsFormResources.CompteChargeIJMComplDescription),
					new Compte("Sal2",   0, "ChargeAutres",   "5275",   SettingsFormResources.CompteChargeAutresNom,   SettingsFormResources.CompteChargeAutresDescription),
					new Compte("Sal2",   0, "ChargeCProf",    "5278",   SettingsFormResources.CompteChargeCProfNom,    SettingsFormResources.CompteChargeCProfDescription),

					new Compte("Sal3",   0, "CréancierAVS",        "2152.1", SettingsFormResources.CompteCreancierAVSNom,        SettingsFormResources.CompteCreancierAVSDescription),
					new Compte("Sal3",   9, "CréancierALFA",       "2152.2", SettingsFormResources.CompteCreancierALFANom,       SettingsFormResources.CompteCreancierALFADescription),
					new Compte("Sal3",   0, "CréancierAA",         "2153.1", SettingsFormResources.CompteCreancierAANom,         SettingsFormResources.CompteCreancierAADescription),
					new Compte("Sal3",   0, "CréancierAACompl",    "2153.2", SettingsFormResources.CompteCreancierAAComplNom,    SettingsFormResources.CompteCreancierAAComplDescription),
					new Compte("Sal3",   9, "CréancierAASurcompl", "2153.2", SettingsFormResources.CompteCreancierAASurcomplNom, SettingsFormResources.CompteCreancierAASurcomplDescription),
					new Compte("Sal3",   0, "CréancierPP",         "2153.3", SettingsFormResources.CompteCreancierPPNom,         SettingsFormResources.CompteCreancierPPDescription),
					new Compte("Sal3",   9, "CréancierPPCompl",    "2153.4", SettingsFormResources.CompteCreancierPPComplNom,    SettingsFormResources.CompteCreancierPPComplDescription),
					new Compte("Sal3",   0, "CréancierIJM",        "2153.5", SettingsFormResources.CompteCreancierIJMNom,        SettingsFormResources.CompteCreancierIJMDescription),
					new Compte("Sal3",   9, "CréancierIJMCompl",   "2153.6", SettingsFormResources.CompteCreancierIJMComplNom,   SettingsFormResources.CompteCreancierIJMComplDescription),
					new Compte("Sal3",   0, "CréancierAutres",     "2153.9", SettingsFormResources.CompteCreancierAutresNom,     SettingsFormResources.CompteCreancierAutresDescription),

					new Compte("Sal4",   0, "AttenteIS",             "2154",   SettingsFormResources.CompteAttenteISNom,             SettingsFormResources.CompteAttenteISDescription),
					new Compte("Sal4",   0, "AttenteRéfugiés",       "2155.1", SettingsFormResources.CompteAttenteRefugiesNom,       SettingsFormResources.CompteAttenteRefugiesDescription),
					new Compte("Sal4",   0, "AttenteOP",             "2155.2", SettingsFormResources.CompteAttenteOPNom,             SettingsFormResources.CompteAttenteOPDescription),
					new Compte("Sal4",   0, "AttenteRAMB",           "2155.3", SettingsFormResources.CompteAttenteRAMBNom,           SettingsFormResources.CompteAttenteRAMBDescription),
					new Compte("Sal4",   0, "AttenteCProf",          "2155.4", SettingsFormResources.CompteAttenteCProfNom,          SettingsFormResources.CompteAttenteCProfDescription),
					new Compte("Sal4",   9, "AttenteAutres",         "2155.9", SettingsFormResources.CompteAttenteAutresNom,         SettingsFormResources.CompteAttenteAutresDescription),
					new Compte("Sal4",   0, "PassageIndAcc",         "2160.1", SettingsFormResources.ComptePassageIndAccNom,         SettingsFormResources.ComptePassageIndAccDescription),
					new Compte("Sal4",   0, "PassageIndMal",         "2160.2", SettingsFormResources.ComptePassageIndMalNom,         SettingsFormResources.ComptePassageIndMalDescription),
					new Compte("Sal4",   0, "PassageIndAssMat",      "2160.3", SettingsFormResources.ComptePassageIndAssMatNom,      SettingsFormResources.ComptePassageIndAssMatDescription),
					new Compte("Sal4",   0, "PassageIndAssMatCompl", "2160.4", SettingsFormResources.ComptePassageIndAssMatComplNom, SettingsFormResources.ComptePassageIndAssMatComplDescription),
					new Compte("Sal4",   0, "PassageIndAPGMil",      "2160.5", SettingsFormResources.ComptePassageIndAPGMilNom,      SettingsFormResources.ComptePassageindAPGMilDescription),
					new Compte("Sal4",   0, "PassageIndAssMil",      "2160.6", SettingsFormResources.ComptePassageIndAssMilNom,      SettingsFormResources.ComptePassageIndAssMilDescription),
					new Compte("Sal4",   0, "PassageIndRHT",         "2160.7", SettingsFormResources.ComptePassageIndRHTNom,         SettingsFormResources.ComptePassageIndRHTDescription),
					new Compte("Sal4",   0, "PassageIndAI",          "2160.8", SettingsFormResources.ComptePassageIndAINom,          SettingsFormResources.ComptePassageIndAIDescription),
					new Compte("Sal4",   0, "PassageIndAutres",      "2160.9", SettingsFormResources.ComptePassageIndAutresNom,      SettingsFormResources.ComptePassageIndAutresDescription),

					new Compte("Sal5",   0, "SalAPayer",     "2151", SettingsFormResources.CompteSalaireAPayerNom,     SettingsFormResources.CompteSalaireAPayerDescription),
					new Compte("Sal5",   9, "SalProvisions", "2158", SettingsFormResources.CompteSalaireProvisionsNom, SettingsFormResources.CompteSalaireProvisionsDescription),
					new Compte("Sal5",   0, "Passage",       "9905", SettingsFormResources.ComptePassageNom,           SettingsFormResources.ComptePassageDescription),
					new Compte("Sal5",   9, "SalAVentiler",  "9906", SettingsFormResources.CompteSalaireAVentilerNom,  SettingsFormResources.CompteSalaireAVentilerDescription),

					new Compte("Misc",   9, "Yellowbill", "1010", SettingsFormResources.CompteYellowBillNom, SettingsFormResources.CompteYellowBillDescription),
					new Compte("Misc",   0, "DTA0",       "1010", SettingsFormResources.CompteDTA0Nom,       SettingsFormResources.CompteDTA0Description),
					new Compte("Misc",   0, "DTA1",       "1020", SettingsFormResources.CompteDTA1Nom,       SettingsFormResources.CompteDTA1Description),
					new Compte("Misc",   0, "DTA2",       "",     SettingsFormResources.CompteDTA2Nom,       SettingsFormResources.CompteDTA2Description),
					new Compte("Misc",   0, "DTA3",       "",     SettingsFormResources.CompteDTA3Nom,       SettingsFormResources.CompteDTA3Description),
					new Compte("Misc",   9, "DTA4",       "",     SettingsFormResources.CompteDTA4Nom,       SettingsFormResources.CompteDTA4Description),
					new Compte("Misc",   0, "BVR0",       "1010", SettingsFormResources.CompteBVR0Nom,       SettingsFormResources.CompteBVR0Description),
					new Compte("Misc",   0, "BVR1",       "1020", SettingsFormResources.CompteBVR1Nom,       SettingsFormResources.CompteBVR1Description),
					new Compte("Misc",   0, "BVR2",       "",     SettingsFormResources.CompteBVR2Nom,       SettingsFormResources.CompteBVR2Description),
				};
			}
		}
		#endregion

		#region ComptesCreate
		private void ComptesCreate()
		{
			//	Crée la liste des comptes comptables ŕ définir dans l'onglet "Comptes".
			int labelWidth = int.Parse(SettingsFormResources.CompteLabelWidth);
			// Fixed widths and heights in the units that GetPoint and GetSize take; the marker is
			// placed just right of the combo using labelWidth plus comboWidth.
			int comboWidth = 350;
			int controlHeight = 21;
			// Tab index runs across all panels in list order, starting at 1, so the first combo of
			// the list gets 1 whatever its category.
			int tabIndex = 1;

			// Next free vertical position per category key, so rows in different panels stack
			// independently.
			Dictionary<string, int> offsets = new Dictionary<string, int>();
			
			// Requires this.comptesSalaires to be filled before this call; each item gets its
			// controls attached here.
			foreach (Compte itemCompte in this.comptesSalaires)
			{
				Panel panel = null;
				// A category outside these eight leaves panel null; the assert only fires in debug
				// builds, and otherwise panel.Controls.Add throws NullReferenceException.
				switch (itemCompte.Cat)
				{
					case "AV1":
						panel = this.panelComptesAV1;
						break;

					case "AV2":
						panel = this.panelComptesAV2;
						break;

					case "Sal1":
						panel = this.panelComptesSal1;
						break;

					case "Sal2":
						panel = this.panelComptesSal2;
						break;

					case "Sal3":
						panel = this.panelComptesSal3;
						break;

					case "Sal4":
						panel = this.panelComptesSal4;
						break;

					case "Sal5":
						panel = this.panelComptesSal5;
						break;

					case "Misc":
						panel = this.panelComptesMisc;
						break;
				}
				System.Diagnostics.Debug.Assert (panel != null);

				if (!offsets.ContainsKey (itemCompte.Cat))
				{
					// Every panel starts its first row 9 units from the top.
					offsets.Add (itemCompte.Cat, 9);
				}

				int offset = offsets[itemCompte.Cat];

				var label = new Label();
				// The "labelCompte" and "comboBoxCompte" name prefixes are what
				// ComptesGetDescription and ComptesWrite test before searching for the owning
				// Compte.
				label.Name = "labelCompte"+itemCompte.Name;
				label.Text = itemCompte.ShortDescription;
				// The label sits 3 units lower and 3 units shorter than the combo so its text
				// lines up with the combo text; for a first row, the combo is at 9 and the label
				// at 12 with height 18.
				label.Location = SettingsForm.GetPoint (0, offset + 3);
				label.Size = SettingsForm.GetSize (labelWidth, controlHeight-3);
				panel.Controls.Add (label);
				itemCompte.Label = label;

				ComboBox combo = new ComboBox();
				combo.Name = "comboBoxCompte"+itemCompte.Name;
				combo.TabIndex = tabIndex++;
				combo.Location = SettingsForm.GetPoint (labelWidth, offset);
				combo.Size = SettingsForm.GetSize (comboWidth, controlHeight);
				// DropDownList forbids free typing, so a value can only be shown if it is among
				// the items; CompteSetText adds missing values for that reason.
				combo.DropDownStyle = ComboBoxStyle.DropDownList;
				panel.Controls.Add (combo);
				itemCompte.ComboBox = combo;

				// Marker that stays hidden and is only shown by ComptesComboBoxHilite with the
				// Other state, to display the default account next to the combo.
				Label mark = new Label();
				mark.Text = "";
				mark.BackColor = Color.Gold;
				mark.ForeColor = Color.Black;
				mark.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
				mark.TextAlign = ContentAlignment.MiddleCenter;
				mark.Location = SettingsForm.GetPoint (labelWidth+comboWidth+2, offset+1);
				mark.Size = SettingsForm.GetSize (23+40, controlHeight);
				mark.Visible = false;
				panel.Controls.Add (mark);
				itemCompte.Mark = mark;

				// Each row advances by 23 units plus the item's extra height; for example, with no
				// extra height the second row of a panel starts at 9+21+2 = 32, and with 9 extra
				// it starts at 41.
				offset += controlHeight + 2 + itemCompte.AdditionnalHeight;
				offsets[itemCompte.Cat] = offset;
			}
		}
		#endregion

		#region ComptesRead
		private void ComptesRead()
		{
			//	Met ŕ jour les widgets de l'onglet "Comptes" en lisant Settings.
			foreach (Compte itemCompte in this.comptesSalaires)
			{
				// The stored value is passed through CompteRead before being selected, so the
				// combo shows the same form that CompteInitialize and CompteSetText use.
				this.CompteSetText (itemCompte.ComboBox, this.CompteRead (settings.Compte.GetCompte (itemCompte.Name)));
			}
		}
		#endregion

		#region ComptesWrite
		/// <summary>
		/// Called with any combo of the form; the name prefix test lets combos of other tabs pass
		/// through without a search.
		/// </summary>
		private void ComptesWrite(ComboBox combo)
		{
			//	Met ŕ jour Settings en écrivant les widgets de l'onglet "Comptes".
			if (combo.Name.StartsWith ("comboBoxCompte"))
			{
				foreach (Compte itemCompte in this.comptesSalaires)
				{
					// Matches by reference, not by name, and stops at the first hit; the combo
					// text is converted by CompteWrite before being stored under the account Name.
					if (itemCompte.ComboBox == combo)
					{
						settings.Compte.SetCompte (itemCompte.Name, this.CompteWrite (combo.Text));
						break;
					}
				}
			}
		}
		#endregion

		#region ComptesGetDescription
		/// <summary>
		/// The marker label has no name set, so it never matches either prefix and yields an empty
		/// description.
		/// </summary>
		private string ComptesGetDescription(Control control)
		{
			//	Retourne la description longue du widget dont le contrôle passé en argument fait partie.
			//	Un widget étant formé d'un control label et d'un control comboBox, on peut retouver
			//	la description quel que soit le contrôle passé en argument.
			if (control.Name.StartsWith ("labelCompte"))
			{
				foreach (Compte itemCompte in this.comptesSalaires)
				{
					if (itemCompte.Label == control)
					{
						return itemCompte.LongDescription;
					}
				}
			}

			if (control.Name.StartsWith ("comboBoxCompte"))
			{
				foreach (Compte itemCompte in this.comptesSalaires)
				{
					if (itemCompte.ComboBox == control)
					{
						return itemCompte.LongDescription;
					}
				}
			}

			// Empty string when the control is not part of any account row, or when the name has
			// the prefix but no Compte holds that control.
			return "";
		}
		#endregion


		#region ComptesResetUpdate
		/// <summary>
		/// A category key is added to dic only when at least one account of that category appears
		/// in this.comptesSalaires; the eight lookups at the end throw KeyNotFoundException if a
		/// category is absent.
		/// </summary>
		private void ComptesResetUpdate()
		{
			//	Met ŕ jour les boutons "Réinitialiser" selon qu'ils sont actifs ou non.
			Dictionary<string, bool> dic = new Dictionary<string, bool>();

			foreach (Compte itemCompte in this.comptesSalaires)
			{
				if (!dic.ContainsKey (itemCompte.Cat))
				{
					dic.Add (itemCompte.Cat, false);
				}

				// The displayed text is converted by CompteWrite so it can be compared with
				// DefaultCompte in the same form as saved settings.
				var comboText = CompteWrite(itemCompte.ComboBox.Text);
				// An account with an empty default never counts as changed, so a category whose
				// accounts all lack defaults keeps its reset button disabled.
				if (comboText != itemCompte.DefaultCompte && !String.IsNullOrEmpty (itemCompte.DefaultCompte))
				{
					dic[itemCompte.Cat] = true;
				}
			}
			
			buttonComptesAV1Reset.Enabled = dic["AV1"];
			buttonComptesAV2Reset.Enabled = dic["AV2"];
			buttonComptesSal1Reset.Enabled = dic["Sal1"];
			buttonComptesSal2Reset.Enabled = dic["Sal2"];
			buttonComptesSal3Reset.Enabled = dic["Sal3"];
			buttonComptesSal4Reset.Enabled = dic["Sal4"];
			buttonComptesSal5Reset.Enabled = dic["Sal5"];
			buttonComptesMiscReset.Enabled = dic["Misc"];
		}

		/// <summary>
		/// The button name gives the category, and only accounts of that category with a non-empty
		/// default and a differing value are listed in the confirmation text.
		/// </summary>
		private void ComptesResetMouseClick(Button button)
		{
			string cat = ComptesButtonNameToCat (button.Name);

			string list = "";
			int count = 0;
			foreach (Compte itemCompte in this.comptesSalaires)
			{
				if (itemCompte.Cat == cat && !String.IsNullOrEmpty (itemCompte.DefaultCompte))
				{
					var comboText = CompteWrite(itemCompte.ComboBox.Text);
					if (comboText != itemCompte.DefaultCompte)
					{
						// The list shows at most 8 changed accounts; a ninth adds an "etc." line
						// and stops the loop, so count never exceeds 8.
						if (count >= 8)
						{
							list += string.Format("\r\n  • {0}", SettingsFormResources.Etc);
							break;
						}

						// Each listed account gets a bullet line with its short description,
						// followed by an indented line from a resource format string filled with
						// the current value, the default value or both.
						list += string.Format("\r\n  • {0}", itemCompte.ShortDescription);

						string a = CompteWrite(itemCompte.ComboBox.Text);
						string b = itemCompte.DefaultCompte;
						if (String.IsNullOrEmpty(a))
						{
							list += string.Format("\r\n     "+SettingsFormResources.CompteUtilise+"\r\n", b);
						}
						else if (String.IsNullOrEmpty(b))
						{
							list += string.Format("\r\n     "+SettingsFormResources.CompteSupprime+"\r\n", a);
						}
						else
						{
							list += string.Format("\r\n     "+SettingsFormResources.CompteRemplace+"\r\n", a, b);
						}

						count++;
					}
				}
			}

			string text;
			// The singular text is used only when exactly one account is listed; any other count,
			// zero included, takes the plural text.
			if (count == 1)
			{
				text = SettingsFormResources.ReinitialiserComptesTexteSingulier;
			}
			else
			{
				text = SettingsFormResources.ReinitialiserComptesTextesPluriel;
			}
			text += "\r\n" + list;

			// Nothing changes unless the user answers Yes.
			DialogResult result = MessageBox.Show(this, text, SettingsFormResources.ReinitialiserComptesTitre, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (result != DialogResult.Yes)
			{
				return;
			}

			// Restoring covers every account of the category with a non-empty default, including
			// those already equal to it. The hilite is reset because the click comes while the
			// mouse is over the button, where MouseEnter has hidden or marked the combos.
			foreach (Compte itemCompte in this.comptesSalaires)
			{
				if (itemCompte.Cat == cat && !String.IsNullOrEmpty (itemCompte.DefaultCompte))
				{
					this.CompteSetText (itemCompte.ComboBox, this.CompteRead (itemCompte.DefaultCompte));
					ComptesComboBoxHilite(itemCompte, ComboHilite.Normal);
				}
			}
		}

		/// <summary>
		/// Previews the reset while hovering. Combos that would not change are hidden, and combos
		/// that would change show a marker with their default, so only the rows affected by a click
		/// stay visible.
		/// </summary>
		private void ComptesResetMouseEnter(Button button)
		{
			string cat = ComptesButtonNameToCat (button.Name);
			foreach (Compte itemCompte in this.comptesSalaires)
			{
				if (itemCompte.Cat == cat)
				{
					var comboText = CompteWrite(itemCompte.ComboBox.Text);
					// An account without a default is treated like one already at its default,
					// since a reset never touches it.
					if (comboText == itemCompte.DefaultCompte || String.IsNullOrEmpty (itemCompte.DefaultCompte))
					{
						ComptesComboBoxHilite (itemCompte, ComboHilite.Default);
					}
					else
					{
						ComptesComboBoxHilite (itemCompte, ComboHilite.Other);
					}
				}
			}
		}

		/// <summary>
		/// Undoes the preview of ComptesResetMouseEnter for the whole category.
		/// </summary>
		private void ComptesResetMouseLeave(Button button)
		{
			string cat = ComptesButtonNameToCat (button.Name);
			foreach (Compte itemCompte in this.comptesSalaires)
			{
				if (itemCompte.Cat == cat)
				{
					ComptesComboBoxHilite (itemCompte, ComboHilite.Normal);
				}
			}
		}

		/// <summary>
		/// Three display states. Normal shows the combo and hides the marker. Default hides both.
		/// Other shows the combo and a marker reading "&lt; " followed by the default account.
		/// </summary>
		private void ComptesComboBoxHilite(Compte itemCompte, ComboHilite hilite)
		{
			//	Met en évidence un widget de l'onglet "Comptes".
			switch (hilite)
			{
				case ComboHilite.Normal:
					itemCompte.ComboBox.Visible = true;
					itemCompte.Mark.Text = "";
					itemCompte.Mark.Visible = false;
					break;
				
				case ComboHilite.Default:
					itemCompte.ComboBox.Visible = false;
					itemCompte.Mark.Text = "";
					itemCompte.Mark.Visible = false;
					break;
				
				case ComboHilite.Other:
					itemCompte.ComboBox.Visible = true;
					itemCompte.Mark.Text = "< "+itemCompte.DefaultCompte;
					itemCompte.Mark.Visible = true;
					break;
			}
		}

		/// <summary>
		/// Strips the fixed prefix and suffix from a reset button name, so "buttonComptesSal3Reset"
		/// gives "Sal3", which is the category key used in ComptesList. Replace removes every
		/// occurrence, not only the leading and trailing ones.
		/// </summary>
		private string ComptesButtonNameToCat(string name)
		{
			name = name.Replace("buttonComptes", "");
			name = name.Replace("Reset", "");
			return name;
		}
		#endregion


		#region CompteSetText
		private void CompteSetText(ComboBox combo, string text)
		{
			//	Tente de sélectionner une entrée du ComboBox qui correspond au texte passé en argument.
			//	Si le texte n'existe pas, il est ajouté en fin de liste.
			//	Le texte doit contenir le séparateur pour ętre considéré comme valide.
			//	Si le texte n'est pas valide, un tag est marqué dans l'ErrorProvider au dessus du widget.
			if (!combo.Items.Contains(text))
			{
				// Needed because the combo is a DropDownList: setting Text only selects an
				// existing item, so an unknown value must be added first to be shown.
				combo.Items.Add(text);			// ajoute en fin de liste
			}

			combo.Text = text;

			// Entries built by CompteInitialize are number, separator and caption, so a non-empty
			// value lacking the separator did not come from the current chart of accounts and is
			// flagged. An empty value clears the flag.
			if (!string.IsNullOrEmpty(text) &&
				!text.Contains(SettingsForm.listSeparator))
			{
				this.errorProvider.SetError(combo, SettingsFormResources.ErrorPlanVigueur);
			}
			else
			{
				this.errorProvider.SetError(combo, null);
			}
		}
		#endregion
		
		#region CompteInitialize
		/// <summary>
		/// Refills only when the combo holds fewer items than this.comptes. For example, a combo
		/// holding one value added by CompteSetText is rebuilt with the full chart, while a combo
		/// already filled is left untouched.
		/// </summary>
		private void CompteInitialize(ComboBox combo)
		{
			//	Initialise le contenu d'un ComboBox avec l'entier plan comptable.
			if (combo.Items.Count < this.comptes.Count)
			{
				// The current text is kept across Clear and restored afterwards, so the selection
				// survives when the same entry exists in the rebuilt list.
				string save = combo.Text;

				if (combo.Items.Count != 0)
				{
					combo.Items.Clear();
				}

				// The optional blank first entry lets an account be left undefined, matching the
				// empty-value case that CompteSetText accepts without an error.
				if (this.CompteIsUndefineAccepted (combo))	// compte indéfini accepté ?
				{
					combo.Items.Add("");
				}

				foreach (var itemCompte in this.comptes)
				{
					// Uses the same number, separator and caption format that CompteSetText checks
					// for validity.
					string s = itemCompte.Number+SettingsForm.listSeparator+itemCompte.Caption;
					combo.Items.Add(s);
				}

				combo.Text = save;
			}
		}
		#endregion
	}
}
