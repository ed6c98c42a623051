/*
 * Builds and drives the account-editing part of the settings form. ComptesList supplies the
 * catalogue of account entries by tab category, and DefaultCompteIn picks one number from a
 * default that lists alternatives. ComptesCreate must run before the other instance methods: it
 * builds a label, a combo and a hidden marker for each entry of comptesSalaires and stores them on
 * that entry. The later methods find an entry from a control by comparing these stored references.
 * ComptesRead fills the combos from the settings, ComptesWrite saves one combo back, and
 * ComptesResetUpdate plus the three reset-button handlers compare combo texts with defaults to
 * enable, preview, confirm and restore them.
 */
using Quanotra.ShellPE;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Quanotra.ShellPE
{
    internal partial class SettingsFormV11 : Form
    {
        /// <summary>
        /// Catalogue of every editable account entry, grouped by the category keys AV1, AV2, Sal1
        /// to Sal5 and Misc. Each get builds a new list, so entries and the controls later attached
        /// to them are not shared between two reads. The category keys must match the switch in
        /// ComptesCreate and the eight lookups in ComptesResetUpdate, or those methods fail on the
        /// new key.
        /// </summary>
        public static List<Compte> ComptesList
        {
            get
            {
                // Order matters: it is the order in which rows are stacked inside each tab and in
                // which tab indexes are handed out, once this catalogue has reached
                // comptesSalaires.
                var comptes = new List<Compte>();
                // Arguments are: category key, a number that is 0 or 9 in every entry here, the
                // internal name used as settings key and control-name suffix, the default account
                // text, then the short and long descriptions taken from resources.
                comptes.Add(new Compte("AV1", 0, "ArticleDébit", "4200", Resources.SettingsFormResources.CompteArticleDebitNom, Resources.SettingsFormResources.CompteArticleDebitDescription));
                comptes.Add(new Compte("AV1", 9, "ArticleCrédit", "3200", Resources.SettingsFormResources.CompteArticleCreditNom, Resources.SettingsFormResources.CompteArticleCreditDescription));
                comptes.Add(new Compte("AV1", 0, "EscompteObtenu", "4900", Resources.SettingsFormResources.CompteEscompteObtenuNom, Resources.SettingsFormResources.CompteEscompteObtenuDescription));
                // A default with "|" holds alternatives; DefaultCompteIn tries them left to right,
                // so "3900|3800" yields 3900 when that account exists.
                comptes.Add(new Compte("AV1", 9, "EscompteAccordé", "3900|3800", Resources.SettingsFormResources.CompteEscompteAccordeNom, Resources.SettingsFormResources.CompteEscompteAccordeDescription));
                comptes.Add(new Compte("AV1", 0, "FraisAchat", "4272|4270", Resources.SettingsFormResources.CompteFraisAchatNom, Resources.SettingsFormResources.CompteFraisAchatDrescription));
                comptes.Add(new Compte("AV1", 9, "FraisPortAchat", "4272|4270", Resources.SettingsFormResources.CompteFraisPortAchatNom, Resources.SettingsFormResources.CompteFraisPortAchatDescription));
                comptes.Add(new Compte("AV1", 0, "FraisVente", "3907|3807", Resources.SettingsFormResources.CompteFraisVenteNom, Resources.SettingsFormResources.CompteFraisVenteDrescription));
                comptes.Add(new Compte("AV1", 0, "FraisPortVente", "3907|3807", Resources.SettingsFormResources.CompteFraisPortVenteNom, Resources.SettingsFormResources.CompteFraisPortVenteDrescription));
                comptes.Add(new Compte("AV1", 9, "FraisRappel", "3904|3804", Resources.SettingsFormResources.CompteFraisRappelNom, Resources.SettingsFormResources.CompteFraisRappelDescription));
                comptes.Add(new Compte("AV1", 0, "Crédit", "2000", Resources.SettingsFormResources.CompteCreditNom, Resources.SettingsFormResources.CompteCreditDescription));
                comptes.Add(new Compte("AV1", 0, "Débit", "1100", Resources.SettingsFormResources.CompteDebitNom, Resources.SettingsFormResources.CompteDebitDescription));
                comptes.Add(new Compte("AV1", 9, "PaiementVente", "1020", Resources.SettingsFormResources.ComptePaiementVenteNom, Resources.SettingsFormResources.ComptePaiementVenteDescription));
                comptes.Add(new Compte("AV2", 0, "ArticleAchatMarchandises", "4200", Resources.SettingsFormResources.CompteArticleAchatMarchandisesNom, Resources.SettingsFormResources.CompteArticleAchatMarchandisesDescription));
                comptes.Add(new Compte("AV2", 9, "ArticleAchatMainOeuvre", "4400", Resources.SettingsFormResources.CompteArticleAchatMainOeuvreNom, Resources.SettingsFormResources.CompteArticleAchatMainOeuvreDescription));
                comptes.Add(new Compte("AV2", 0, "ArticleVenteMarchandises", "3200", Resources.SettingsFormResources.CompteArticleVenteMarchandisesNom, Resources.SettingsFormResources.CompteArticleVenteMarchandisesDescription));
                comptes.Add(new Compte("AV2", 9, "ArticleVenteMainOeuvre", "3400", Resources.SettingsFormResources.CompteArticleVenteMainOeuvreNom, Resources.SettingsFormResources.CompteArticleVenteMainOeuvreDescription));
                comptes.Add(new Compte("AV2", 0, "ArrondiAchat", "4909", Resources.SettingsFormResources.CompteArrondiAchatNom, Resources.SettingsFormResources.CompteArrondiAchatDescription));
                comptes.Add(new Compte("AV2", 0, "ArrondiVente", "3909|3809", Resources.SettingsFormResources.CompteArrondiVenteNom, Resources.SettingsFormResources.CompteArrondiVenteDescription));

                // Sal1 entries each have a single default with no alternative, so DefaultCompteIn
                // returns it unchanged.
                comptes.Add(new Compte("Sal1", 0, "SalBase", "5200", Resources.SettingsFormResources.CompteSalaireBaseNom, Resources.SettingsFormResources.CompteSalaireBaseDescription));
                comptes.Add(new Compte("Sal1", 0, "SalVariables", "5201", Resources.SettingsFormResources.CompteSalaireVariableNom, Resources.SettingsFormResources.CompteSalaireVariableDescription));
                comptes.Add(new Compte("Sal1", 0, "SalPrimesSoumis", "5202", Resources.SettingsFormResources.CompteSalairePrimeSoumisNom, Resources.SettingsFormResources.CompteSalairePrimeSoumisDescription));
                comptes.Add(new Compte("Sal1", 0, "SalDiversSoumis", "5203", Resources.SettingsFormResources.CompteSalaireDiversSoumisNom, Resources.SettingsFormResources.CompteSalaireDiversSoumisDescription));
                comptes.Add(new Compte("Sal1", 0, "SalDiversNonSoumis", "5204", Resources.SettingsFormResources.CompteSalaireDiversNonSoumisNom, Resources.SettingsFormResources.CompteSalaireDiversNonSoumisDescription));
                comptes.Add(new Compte("Sal1", 9, "SalConseilAdmin", "5210", Resources.SettingsFormResources.CompteSalaireConseilAdministrationNom, Resources.SettingsFormResources.CompteSalaireConseilAdministrationDescription));
                comptes.Add(new Compte("Sal1", 0, "FraisEffectifsVoyage", "5281", Resources.SettingsFormResources.CompteFraisEffectifsVoyageNom, Resources.SettingsFormResources.CompteFraisEffectifsVoyageDescription));
                comptes.Add(new Compte("Sal1", 0, "FraisEffectifsRepasNuitées", "5282", Resources.SettingsFormResources.CompteFraisEffectifsRepasNuiteesNom, Resources.SettingsFormResources.CompteFraisEffectifsRepasNuiteesDescription));
                comptes.Add(new Compte("Sal1", 0, "FraisForfaitaires", "5283", Resources.SettingsFormResources.CompteFraisForfaitairesNom, Resources.SettingsFormResources.CompteFraisForfaitairesDescription));
                comptes.Add(new Compte("Sal1", 0, "FraisEffectifsReprTelDiv", "5284", Resources.SettingsFormResources.CompteFraisEffectifsRepresentationNom, Resources.SettingsFormResources.CompteFraisEffectifsRepresentationDescription));
                comptes.Add(new Compte("Sal1", 0, "FraisEffectifsFormation", "5288", Resources.SettingsFormResources.CompteFraisFormationNom, Resources.SettingsFormResources.CompteFraisFormationDescription));
                comptes.Add(new Compte("Sal1", 0, "FraisEffectifsAutres", "5289", Resources.SettingsFormResources.CompteFraisAutresNom, Resources.SettingsFormResources.CompteFraisAutresDescription));

                comptes.Add(new Compte("Sal2", 0, "ChargeAVS", "5270", Resources.SettingsFormResources.CompteChargeAVSNom, Resources.SettingsFormResources.CompteChargeAVSDescription));
                comptes.Add(new Compte("Sal2", 9, "ChargeALFA", "5271", Resources.SettingsFormResources.CompteChargeALFANom, Resources.SettingsFormResources.CompteChargeALFADescription));
                // Account numbers are kept as text, so a sub-account such as "5272.1" is stored
                // and compared exactly as written, dot included.
                comptes.Add(new Compte("Sal2", 0, "ChargeLPP", "5272.1", Resources.SettingsFormResources.CompteChargeLPPNom, Resources.SettingsFormResources.CompteChargeLPPDescription));
                comptes.Add(new Compte("Sal2", 9, "ChargeLPPCompl", "5272.2", Resources.SettingsFormResources.CompteChargeLPPComplNom, Resources.SettingsFormResources.CompteChargeLPPComplDescription));
                comptes.Add(new Compte("Sal2", 0, "ChargeLAA", "5273.1", Resources.SettingsFormResources.CompteChargeLAANom, Resources.SettingsFormResources.CompteChargeLAADescription));
                comptes.Add(new Compte("Sal2", 9, "ChargeLAACompl", "5273.2", Resources.SettingsFormResources.CompteChargeLAAComplNom, Resources.SettingsFormResources.CompteChargeLAAComplDescription));
                comptes.Add(new Compte("Sal2", 0, "ChargeIJM", "5274.1", Resources.SettingsFormResources.CompteChargeIJMNom, Resources.SettingsFormResources.CompteChargeIJMDescription));
                comptes.Add(new Compte("Sal2", 9, "ChargeIJMCompl", "5274.2", Resources.SettingsFormResources.CompteChargeIJMComplNom, Resources.SettingsFormResources.CompteChargeIJMComplDescription));
                comptes.Add(new Compte("Sal2", 0, "ChargeAutres", "5275", Resources.SettingsFormResources.CompteChargeAutresNom, Resources.SettingsFormResources.CompteChargeAutresDescription));
                comptes.Add(new Compte("Sal2", 0, "ChargeCProf", "5278", Resources.SettingsFormResources.CompteChargeCProfNom, Resources.SettingsFormResources.CompteChargeCProfDescription));

                // Every Sal3 default lists two alternatives; CréancierAACompl and
                // CréancierAASurcompl share the same pair, so both combos start on the same
                // account.
                comptes.Add(new Compte("Sal3", 0, "CréancierAVS", "2152.1|2271", Resources.SettingsFormResources.CompteCreancierAVSNom, Resources.SettingsFormResources.CompteCreancierAVSDescription));
                comptes.Add(new Compte("Sal3", 9, "CréancierALFA", "2152.2|2272", Resources.SettingsFormResources.CompteCreancierALFANom, Resources.SettingsFormResources.CompteCreancierALFADescription));
                comptes.Add(new Compte("Sal3", 0, "CréancierAA", "2153.1|2273.1", Resources.SettingsFormResources.CompteCreancierAANom, Resources.SettingsFormResources.CompteCreancierAADescription));
                comptes.Add(new Compte("Sal3", 0, "CréancierAACompl", "2153.2|2273.2", Resources.SettingsFormResources.CompteCreancierAAComplNom, Resources.SettingsFormResources.CompteCreancierAAComplDescription));
                comptes.Add(new Compte("Sal3", 9, "CréancierAASurcompl", "2153.2|2273.2", Resources.SettingsFormResources.CompteCreancierAASurcomplNom, Resources.SettingsFormResources.CompteCreancierAASurcomplDescription));
                comptes.Add(new Compte("Sal3", 0, "CréancierPP", "2153.3|2270.1", Resources.SettingsFormResources.CompteCreancierPPNom, Resources.SettingsFormResources.CompteCreancierPPDescription));
                comptes.Add(new Compte("Sal3", 9, "CréancierPPCompl", "2153.4|2270.2", Resources.SettingsFormResources.CompteCreancierPPComplNom, Resources.SettingsFormResources.CompteCreancierPPComplDescription));
                comptes.Add(new Compte("Sal3", 0, "CréancierIJM", "2153.5|2274.1", Resources.SettingsFormResources.CompteCreancierIJMNom, Resources.SettingsFormResources.CompteCreancierIJMDescription));
                comptes.Add(new Compte("Sal3", 9, "CréancierIJMCompl", "2153.6|2274.2", Resources.SettingsFormResources.CompteCreancierIJMComplNom, Resources.SettingsFormResources.CompteCreancierIJMComplDescription));
                comptes.Add(new Compte("Sal3", 0, "CréancierAutres", "2153.9|2275", Resources.SettingsFormResources.CompteCreancierAutresNom, Resources.SettingsFormResources.CompteCreancierAutresDescription));

                comptes.Add(new Compte("Sal4", 0, "AttenteIS", "2154|2279", Resources.SettingsFormResources.CompteAttenteISNom, Resources.SettingsFormResources.CompteAttenteISDescription));
                comptes.Add(new Compte("Sal4", 0, "AttenteRéfugiés", "2155.1|2277", Resources.SettingsFormResources.CompteAttenteRefugiesNom, Resources.SettingsFormResources.CompteAttenteRefugiesDescription));
                comptes.Add(new Compte("Sal4", 0, "AttenteOP", "2155.2|2278", Resources.SettingsFormResources.CompteAttenteOPNom, Resources.SettingsFormResources.CompteAttenteOPDescription));
                comptes.Add(new Compte("Sal4", 0, "AttenteRAMB", "2155.3|2280", Resources.SettingsFormResources.CompteAttenteRAMBNom, Resources.SettingsFormResources.CompteAttenteRAMBDescription));
                comptes.Add(new Compte("Sal4", 0, "AttenteCProf", "2155.4|2281", Resources.SettingsFormResources.CompteAttenteCProfNom, Resources.SettingsFormResources.CompteAttenteCProfDescription));
                comptes.Add(new Compte("Sal4", 9, "AttenteAutres", "2155.9|2282", Resources.SettingsFormResources.CompteAttenteAutresNom, Resources.SettingsFormResources.CompteAttenteAutresDescription));
                comptes.Add(new Compte("Sal4", 0, "PassageIndAcc", "2160.1|2290.1", Resources.SettingsFormResources.ComptePassageIndAccNom, Resources.SettingsFormResources.ComptePassageIndAccDescription));
                comptes.Add(new Compte("Sal4", 0, "PassageIndMal", "2160.2|2290.2", Resources.SettingsFormResources.ComptePassageIndMalNom, Resources.SettingsFormResources.ComptePassageIndMalDescription));
                comptes.Add(new Compte("Sal4", 0, "PassageIndAssMat", "2160.3|2290.3", Resources.SettingsFormResources.ComptePassageIndAssMatNom, Resources.SettingsFormResources.ComptePassageIndAssMatDescription));
                comptes.Add(new Compte("Sal4", 0, "PassageIndAssMatCompl", "2160.4|2290.4", Resources.SettingsFormResources.ComptePassageIndAssMatComplNom, Resources.SettingsFormResources.ComptePassageIndAssMatComplDescription));
                comptes.Add(new Compte("Sal4", 0, "PassageIndAPGMil", "2160.5|2290.5", Resources.SettingsFormResources.ComptePassageIndAPGMilNom, Resources.SettingsFormResources.ComptePassageindAPGMilDescription));
                comptes.Add(new Compte("Sal4", 0, "PassageIndAssMil", "2160.6|2290.6", Resources.SettingsFormResources.ComptePassageIndAssMilNom, Resources.SettingsFormResources.ComptePassageIndAssMilDescription));
                comptes.Add(new Compte("Sal4", 0, "PassageIndRHT", "2160.7|2290.7", Resources.SettingsFormResources.ComptePassageIndRHTNom, Resources.SettingsFormResources.ComptePassageIndRHTDescription));
                comptes.Add(new Compte("Sal4", 0, "PassageIndAI", "2160.8|2290.8", Resources.SettingsFormResources.ComptePassageIndAINom, Resources.SettingsFormResources.ComptePassageIndAIDescription));
                comptes.Add(new Compte("Sal4", 0, "PassageIndAutres", "2160.9|2290.9", Resources.SettingsFormResources.ComptePassageIndAutresNom, Resources.SettingsFormResources.ComptePassageIndAutresDescription));

                comptes.Add(new Compte("Sal5", 0, "SalAPayer", "2151|2002", Resources.SettingsFormResources.CompteSalaireAPayerNom, Resources.SettingsFormResources.CompteSalaireAPayerDescription));
                comptes.Add(new Compte("Sal5", 9, "SalProvisions", "2158|2283", Resources.SettingsFormResources.CompteSalaireProvisionsNom, Resources.SettingsFormResources.CompteSalaireProvisionsDescription));
                comptes.Add(new Compte("Sal5", 0, "Passage", "9905", Resources.SettingsFormResources.ComptePassageNom, Resources.SettingsFormResources.ComptePassageDescription));
                comptes.Add(new Compte("Sal5", 9, "SalAVentiler", "9906", Resources.SettingsFormResources.CompteSalaireAVentilerNom, Resources.SettingsFormResources.CompteSalaireAVentilerDescription));

                // Several Misc entries share a default account, such as 1010 for Yellowbill, DTA0
                // and BVR0; names, not numbers, identify the entries.
                comptes.Add(new Compte("Misc", 9, "Yellowbill", "1010", Resources.SettingsFormResources.CompteYellowBillNom, Resources.SettingsFormResources.CompteYellowBillDescription));
                comptes.Add(new Compte("Misc", 0, "DTA0", "1010", Resources.SettingsFormResources.CompteDTA0Nom, Resources.SettingsFormResources.CompteDTA0Description));
                comptes.Add(new Compte("Misc", 0, "DTA1", "1020", Resources.SettingsFormResources.CompteDTA1Nom, Resources.SettingsFormResources.CompteDTA1Description));
                // Entries with an empty default are ignored by the reset logic: they never mark a
                // tab as differing and are left untouched when a tab is reset.
                comptes.Add(new Compte("Misc", 0, "DTA2", "", Resources.SettingsFormResources.CompteDTA2Nom, Resources.SettingsFormResources.CompteDTA2Description));
                comptes.Add(new Compte("Misc", 0, "DTA3", "", Resources.SettingsFormResources.CompteDTA3Nom, Resources.SettingsFormResources.CompteDTA3Description));
                comptes.Add(new Compte("Misc", 9, "DTA4", "", Resources.SettingsFormResources.CompteDTA4Nom, Resources.SettingsFormResources.CompteDTA4Description));
                comptes.Add(new Compte("Misc", 0, "BVR0", "1010", Resources.SettingsFormResources.CompteBVR0Nom, Resources.SettingsFormResources.CompteBVR0Description));
                comptes.Add(new Compte("Misc", 0, "BVR1", "1020", Resources.SettingsFormResources.CompteBVR1Nom, Resources.SettingsFormResources.CompteBVR1Description));
                comptes.Add(new Compte("Misc", 0, "BVR2", "", Resources.SettingsFormResources.CompteBVR2Nom, Resources.SettingsFormResources.CompteBVR2Description));
                return comptes;
            }
        }

        /// <summary>
        /// A default written "ancien|nouveau" names the account of the chart used before 2014 and
        /// the one of the current chart: returns the one that the folder's chart holds, else the
        /// current one. A default without "|" is returned as it is.
        /// </summary>
        public static string DefaultCompteIn(string defaultCompte, IEnumerable<Quanotra.CresusToolkit.CresusComptaCompte> comptes)
        {
            // A default without "|" splits into a single element, so the loop and the fallback
            // both yield the whole string.
            string[] numbers = defaultCompte.Split('|');
            foreach (string number in numbers)
            {
                // Candidates are checked in written order and the first present wins. Example:
                // "3900|3800" with a chart holding only 3800 checks 3900, fails, then returns
                // 3800; with both present it returns 3900.
                if (System.Linq.Enumerable.Any(comptes, x => x.Number == number))
                {
                    return number;
                }
            }
            // No candidate matched: the last alternative is returned, so "3900|3800" gives 3800
            // even when neither exists.
            return numbers[numbers.Length - 1];
        }


        /// <summary>
        /// Rows are laid out per tab, each tab keeping its own vertical cursor in yPositions, while
        /// tabIndex runs across all tabs in catalogue order.
        /// </summary>
        private void ComptesCreate()
        {
            //	Crée tous les widgets qui permettent d'éditer les comptes, dans leurs onglets.
            int labelWidth = int.Parse(Resources.SettingsFormResources.CompteLabelWidth);
            // The label column width comes from resources, so it can differ per language, while
            // the combo width and row height are fixed.
            int comboWidth = 350;
            int height = 21;
            // Shared across every panel, so tab indexes keep rising from one tab to the next
            // instead of restarting at 1.
            int tabIndex = 1;
            // Maps a category key to the y where its next row starts; a key is added the first
            // time an entry of that category is met.
            var yPositions = new Dictionary<string, int>();

            // The label, combo and marker created here are stored on each entry; all later methods
            // depend on these references being set.
            foreach (var compte in comptesSalaires)
            {
                Panel panel = null;
                switch (compte.Cat)
                {
                    case "AV1": panel = panelComptesAV1; break;
                    case "AV2": panel = panelComptesAV2; break;
                    case "Sal1": panel = panelComptesSal1; break;
                    case "Sal2": panel = panelComptesSal2; break;
                    case "Sal3": panel = panelComptesSal3; break;
                    case "Sal4": panel = panelComptesSal4; break;
                    case "Sal5": panel = panelComptesSal5; break;
                    case "Misc": panel = panelComptesMisc; break;
                }

                // A category outside the eight handled keys leaves panel null; the assertion flags
                // it in debug builds before the controls are added.
                System.Diagnostics.Debug.Assert(panel != null);

                // The first row of every tab starts 9 units below the top of its panel.
                if (!yPositions.ContainsKey(compte.Cat))
                {
                    yPositions.Add(compte.Cat, 9);
                }
                int y = yPositions[compte.Cat];

                var label = new Label();
                label.Name = "labelCompte" + compte.Name;
                label.Text = compte.ShortDescription;
                // The label sits 3 units lower and is 3 units shorter than the combo, so its text
                // lines up with the combo's text.
                label.Location = this.GetPoint(0, y + 3);  // y + 3 (3 pixels en plus)
                label.Size = this.GetSize(labelWidth, height-3);  // hauteur - 3 (3 pixels en moins)
                panel.Controls.Add(label);
                // Storing the label lets ComptesGetDescription find the entry when the mouse is
                // over the label.
                compte.Label = label;

                var combo = new ComboBox();
                combo.Name = "comboBoxCompte" + compte.Name;
                // Post-increment: the first combo gets 1, the next 2, across all tabs.
                combo.TabIndex = tabIndex++;
                combo.Location = this.GetPoint(labelWidth, y);
                combo.Size = this.GetSize(comboWidth, height);
                // DropDownList limits the combo to the items in its list; its text is always one
                // of them.
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
                panel.Controls.Add(combo);
                compte.ComboBox = combo;

                // Marker label to the right of the combo, hidden and empty when created.
                var mark = new Label();
                mark.Text = "";
                mark.BackColor = Color.Gold;
                mark.ForeColor = Color.Black;
                mark.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
                mark.TextAlign = ContentAlignment.MiddleCenter;
                // Placed 2 units past the end of the combo and 1 unit lower, so it does not
                // overlap the combo.
                mark.Location = this.GetPoint(labelWidth+comboWidth+2, y+1);
                mark.Size = this.GetSize(63, height);
                mark.Visible = false;
                panel.Controls.Add(mark);
                compte.Mark = mark;

                // Each row advances by its height plus a 2-unit gap plus any extra height the
                // entry asks for. Example: with no extra, rows start at 9, 32, 55.
                y += height + 2 + compte.AdditionnalHeight;

                // Saved back so the next entry of the same category continues below this one.
                yPositions[compte.Cat] = y;
            }
        }

        /// <summary>
        /// Each combo shows the stored account of its entry, looked up in settings by the entry's
        /// name and converted by CompteRead before CompteSetText applies it.
        /// </summary>
        private void ComptesRead()
        {
            //	Lit les comptes dans le fichier de configuration pour les affecter aux widgets.
            foreach (var compte in comptesSalaires)
            {
                // The settings key is compte.Name, the same name ComptesWrite uses, so reading and
                // writing meet on the same key.
                this.CompteSetText(compte.ComboBox, this.CompteRead(settings.Compte.GetCompte(compte.Name)));
            }
        }

        /// <summary>
        /// Called for one combo at a time; controls whose name lacks the combo prefix are ignored.
        /// </summary>
        private void ComptesWrite(ComboBox combo)
        {
            //	Ecrit les comptes dans le fichier de configuration depuis les widgets.
            if (combo.Name.StartsWith("comboBoxCompte"))
            {
                // The entry is found by reference, not by name, so only combos built by
                // ComptesCreate are saved.
                foreach (var compte in comptesSalaires)
                {
                    if (compte.ComboBox == combo)
                    {
                        // CompteWrite converts the combo text back to the stored form before
                        // saving; the loop stops at the first match.
                        settings.Compte.SetCompte(compte.Name, this.CompteWrite(combo.Text));
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Label and combo of the same entry give the same long description; any other control, or
        /// one not found, gives an empty string.
        /// </summary>
        private string ComptesGetDescription(Control control)
        {
            //	Retourne le texte de description correspondant à un label ou une combo
            //	d'édition d'un compte.
            if (control.Name.StartsWith("labelCompte"))
            {
                foreach (var compte in comptesSalaires)
                {
                    if (compte.Label == control)
                    {
                        return compte.LongDescription;
                    }
                }
            }

            // Checked after the label case; a control matching neither prefix falls through to the
            // empty result.
            if (control.Name.StartsWith("comboBoxCompte"))
            {
                foreach (var compte in comptesSalaires)
                {
                    if (compte.ComboBox == control)
                    {
                        return compte.LongDescription;
                    }
                }
            }

            // Empty when no entry owns the control.
            return "";
        }

        /// <summary>
        /// A tab's reset button is enabled when at least one of its entries with a non-empty
        /// default shows another account.
        /// </summary>
        private void ComptesResetUpdate()
        {
            //	Grise les boutons de réinitialisation pour les onglets où tous les comptes sont
            //	identiques au défaut.
            var hasDirty = new Dictionary<string, bool>();

            // Every category met starts as not differing, so a tab whose entries all match their
            // defaults keeps false.
            foreach (var compte in comptesSalaires)
            {
                if (!hasDirty.ContainsKey(compte.Cat))
                {
                    hasDirty.Add(compte.Cat, false);
                }

                // The combo text is converted with CompteWrite so it is compared in the same form
                // as the stored default.
                var c = this.CompteWrite(compte.ComboBox.Text);
                // Entries without a default never make their tab differ, whatever their combo
                // shows.
                if (c != compte.DefaultCompte && !string.IsNullOrEmpty(compte.DefaultCompte))
                {
                    hasDirty[compte.Cat] = true;
                }
            }

            // Each of the eight keys must have at least one entry in comptesSalaires; a missing
            // key makes the lookup throw KeyNotFoundException.
            this.buttonComptesAV1Reset.Enabled = hasDirty["AV1"];
            this.buttonComptesAV2Reset.Enabled = hasDirty["AV2"];
            this.buttonComptesSal1Reset.Enabled = hasDirty["Sal1"];
            this.buttonComptesSal2Reset.Enabled = hasDirty["Sal2"];
            this.buttonComptesSal3Reset.Enabled = hasDirty["Sal3"];
            this.buttonComptesSal4Reset.Enabled = hasDirty["Sal4"];
            this.buttonComptesSal5Reset.Enabled = hasDirty["Sal5"];
            this.buttonComptesMiscReset.Enabled = hasDirty["Misc"];
        }

        /// <summary>
        /// Builds a list of the entries that would change, asks for confirmation, then puts back
        /// the default of every entry with a default in the tab.
        /// </summary>
        private void ComptesResetMouseClick(Button button)
        {
            //	Clic sur un bouton de réinitialisation des comptes d'un onglet.

            var cat = this.ComptesButtonNameToCat(button.Name);

            // Accumulates one bullet per differing entry, each followed by a line describing the
            // change.
            string changes = "";
            int count = 0;
            foreach (var compte in comptesSalaires)
            {
                if (compte.Cat == cat && !string.IsNullOrEmpty(compte.DefaultCompte))
                {
                    var cc = this.CompteWrite(compte.ComboBox.Text);
                    if (cc != compte.DefaultCompte)
                    {
                        // At most 8 changes are listed; a ninth difference adds the "etc." bullet
                        // and stops the scan, leaving count at 8.
                        if (count == 8)  // limite à 8 items
                        {
                            changes += string.Format("\r\n  • {0}", Resources.SettingsFormResources.Etc);
                            break;
                        }

                        // Each listed change starts with the entry's short description as a bullet
                        // line.
                        changes += string.Format("\r\n  • {0}", compte.ShortDescription);

                        var c = this.CompteWrite(compte.ComboBox.Text);
                        var d = compte.DefaultCompte;
                        // An empty current account is shown as "default used"; otherwise both
                        // current and default appear in the replacement text.
                        if (string.IsNullOrEmpty(c))  // compte.Text == "" ?
                        {
                            changes += string.Format("\r\n     " + Resources.SettingsFormResources.CompteUtilise + "\r\n", d);
                        }
                        else if (string.IsNullOrEmpty(d))  // defaut == "" ?
                        {
                            changes += string.Format("\r\n     " + Resources.SettingsFormResources.CompteSupprime + "\r\n", c);
                        }
                        else
                        {
                            changes += string.Format("\r\n     " + Resources.SettingsFormResources.CompteRemplace + "\r\n", c, d);
                        }

                        count++;
                    }
                }
            }

            //	Confirme la remise à neuf.
            string message;
            // Singular text only for exactly one change; zero or more than one choose the plural
            // text.
            if (count == 1)
            {
                message = Resources.SettingsFormResources.ReinitialiserComptesTexteSingulier;
            }
            else
            {
                message = Resources.SettingsFormResources.ReinitialiserComptesTextesPluriel;
            }
            // The list of changes is appended after an empty line under the chosen text.
            message += "\r\n"+changes;

            // Anything other than Yes leaves every combo as it was.
            var result = MessageBox.Show(this, message, Resources.SettingsFormResources.ReinitialiserComptesTitre, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result != DialogResult.Yes)
            {
                return;
            }

            // Every entry of the tab with a default is reset, including those already equal to it;
            // entries without a default are left alone.
            foreach (var compte in comptesSalaires)
            {
                if (compte.Cat == cat && !string.IsNullOrEmpty(compte.DefaultCompte))
                {
                    // The default passes through CompteRead, the same conversion as ComptesRead
                    // uses for stored values.
                    this.CompteSetText(compte.ComboBox, this.CompteRead(compte.DefaultCompte));
                    this.ComptesComboBoxHilite(compte, ComboHilite.Normal);
                }
            }
        }

        /// <summary>
        /// Previews what a reset would do while the mouse is over the button, by highlighting each
        /// combo of the tab.
        /// </summary>
        private void ComptesResetMouseEnter(Button button)
        {
            //	Zone d'un bouton où le curseur de la souris se trouve dessus.

            var cat = this.ComptesButtonNameToCat(button.Name);

            foreach (var compte in comptesSalaires)
            {
                if (compte.Cat == cat)
                {
                    var c = this.CompteWrite(compte.ComboBox.Text);
                    // Entries already at their default, or with no default, are shown as
                    // unchanged; only the ones a reset would change get the other highlight.
                    if (c == compte.DefaultCompte || string.IsNullOrEmpty(compte.DefaultCompte))
                    {
                        this.ComptesComboBoxHilite(compte, ComboHilite.Default);
                    }
                    else
                    {
                        // Marks combos whose account differs from a non-empty default.
                        this.ComptesComboBoxHilite(compte, ComboHilite.Other);
                    }
                }
            }
        }

        /// <summary>
        /// Undoes the preview from ComptesResetMouseEnter for the same tab.
        /// </summary>
        private void ComptesResetMouseLeave(Button button)
        {
            //	Le curseur de la souris quitte la zone d'un bouton.

            var cat = this.ComptesButtonNameToCat(button.Name);

            foreach (var compte in comptesSalaires)
            {
                if (compte.Cat == cat)
                {
                    // Every combo of the tab returns to normal, whether or not it was highlighted.
                    this.ComptesComboBoxHilite(compte, ComboHilite.Normal);
                }
            }
        }
    }
}
