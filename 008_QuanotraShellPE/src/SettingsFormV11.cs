/*
 * A Windows Forms settings dialog that shows and checks an AppSettings.GlobalSettingsV11 object
 * for a CresusGestionPEDocument. The constructor builds the account lists and three preview
 * widgets, connects the control handlers, fills the canton combos and then calls ReadData to copy
 * the settings into the tabs. While ReadData and DTARead fill the controls, the isIgnore flag is
 * raised. The accept button runs DataCheckout, which edits the same settings instance in place: it
 * clears unused fields, rebuilds file paths, picks default DTA and BVR entries, and returns the
 * first error message found. The dialog closes with OK only when that message is null.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Quanotra.ShellPE
{
    internal partial class SettingsFormV11 : Form
    {
        #region Constructor
        /// <summary>
        /// The order of steps matters here. Fields are set first, controls are created and the font
        /// is applied next, and only then are the previews built, so they receive the scale factor
        /// gathered up to that point. Handlers are connected before ReadData, which is why ReadData
        /// raises isIgnore.
        /// </summary>
        public SettingsFormV11(Quanotra.CresusToolkit.CresusGestionPEDocument document, AppSettings.GlobalSettingsV11 settings)
        {
            this.document = document;
            this.settings = settings;
            // The document's accounts are copied into a list so DefaultCompteIn can search them
            // below.
            this.comptes = new System.Collections.Generic.List<Quanotra.CresusToolkit.CresusComptaCompte>(this.document.GetAccounts());
            // Starts empty.
            this.dicoCanton = new System.Collections.Generic.Dictionary<string, string>();
            // Starts as the identity factor; each ScaleControl call multiplies into it, so the
            // value must exist before InitializeComponent and the font change can trigger scaling.
            this.scaleFactor = new SizeF(1.0f, 1.0f); // Par défaut, comme s'il n'y avait pas de facteur tenu en compte

            this.InitializeComponent();

            // Une fois sur deux, plus petit que dans Stylet. Pourquoi ?
            MainForm.SetFontRecursively(this, SystemFonts.MessageBoxFont);

            // Pour que l'aperçu de la page et des bulletins de versements tiennent compte du facteur de scaling
            // des widget dans le dialogue ouvert en cours, ils doivent recevoir cette information lors de leur
            // création.

            this.entreprisePageA4 = new Quanotra.ShellPE.Widgets.PageA4();
            // SizeF is a struct, so the widget gets a copy of the factor as it stands now; later
            // ScaleControl calls do not reach this widget.
            this.entreprisePageA4.ScaleFactor = this.scaleFactor;
            this.entreprisePageA4.Location = this.GetPoint(497, 74);
            this.entreprisePageA4.Size = this.GetSize(Quanotra.ShellPE.Widgets.PageA4.StandardSize);
            // Gives the widget a reference back to this dialog.
            this.entreprisePageA4.Form = this;
            this.tabPageEntreprise.Controls.Add(this.entreprisePageA4);
            // Called only after the page widget has been added to its tab page.
            this.entreprisePageA4.InvalidateLogo();

            this.bvrPreview = new Widgets.BVRPreview();
            this.bvrPreview.ScaleFactor = this.scaleFactor;
            this.bvrPreview.Location = this.GetPoint(364, 126);
            // The BVR and BV previews both take their size from BVGeneric.StandardSize.
            this.bvrPreview.Size = this.GetSize(Widgets.BVGeneric.StandardSize);
            this.bvrPreview.Form = this;
            this.tabPageBVR.Controls.Add(this.bvrPreview);


            this.bvPreview = new Widgets.BVPreview();
            this.bvPreview.ScaleFactor = this.scaleFactor;
            this.bvPreview.Location = this.GetPoint(364, 60);
            this.bvPreview.Size = this.GetSize(Widgets.BVGeneric.StandardSize);
            this.bvPreview.Form = this;
            this.tabPageBV.Controls.Add(this.bvPreview);


            // The salary account entries come from the static ComptesList. The loop below rewrites
            // each DefaultCompte before ComptesCreate builds anything from them.
            this.comptesSalaires = SettingsFormV11.ComptesList;
            foreach (var compte in this.comptesSalaires)
            {
                // Each entry's default account is replaced by what DefaultCompteIn returns when
                // given the old default and the document's own account list.
                compte.DefaultCompte = SettingsFormV11.DefaultCompteIn(compte.DefaultCompte, this.comptes);
            }
            this.ComptesCreate();


            // Runs after the three previews have been added to their tab pages.
            this.ConnectHandles(this.Controls);

            // Both selection indexes are still 0 at this point, so the first DTA and the first BVR
            // entry are selected at start.
            this.DTAIndexSelect(this.mDTAIndexSelect);
            this.BVRIndexSelect(this.mBVRIndexSelect);

            this.CantonsInitialize();
            // The overload that takes a combo fills the company canton box. The call before it
            // takes no argument.
            this.CantonsInitialize(comboBoxEntrepriseCanton); // Remplit la combo pour le canton de l'entreprise

            // Runs last, so every control, combo and handler already exists when the settings are
            // copied into them.
            this.ReadData();
        }

        /// <summary>
        /// Accumulates scaling by multiplying each new factor into the stored one. For example,
        /// 1.25 followed by 1.2 gives a width factor of 1.5.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            // https://learn.microsoft.com/fr-fr/dotnet/api/system.windows.forms.form.scalecontrol
            base.ScaleControl(factor, specified);

            this.scaleFactor = new SizeF(this.scaleFactor.Width * factor.Width,
                                         this.scaleFactor.Height * factor.Height);
        }
        #endregion


        #region Public properties
        /// <summary>
        /// Returns the same instance passed to the constructor, including any edits DataCheckout
        /// made to it.
        /// </summary>
        public AppSettings.GlobalSettingsV11 Settings
        {
            get
            {
                return this.settings;
            }
        }

        public Quanotra.CresusToolkit.CresusGestionPEDocument Document
        {
            get
            {
                return this.document;
            }
        }
        #endregion


        #region Events handler
        /// <summary>
        /// DataCheckout changes the settings even when it returns an error. On an error a message
        /// box is shown and the dialog stays open, so the user can fix the data and accept again.
        /// </summary>
        private void acceptButton_Click(object sender, EventArgs e)
        {
            string error = this.DataCheckout();
            if (error != null)
            {
                // Message d'erreur s'il y a un problème avec les données.
                string title = Quanotra.ShellPE.Resources.SettingsFormResources.DialogueTitre;
                MessageBox.Show(this, error, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Acceptation du dialogue.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        #endregion


        #region Ignorer l'avertissemanet CA1811
        /// <summary>
        /// Checks five DTA entries (indexes 0–4), three BVR entries (0–2) and the single BV entry,
        /// in that order, then the Yb tax number. Only the first error found is kept; later checks
        /// still run and still change the settings.
        /// </summary>
        private string DataCheckout()
        {
            // Indique s'il y a un problème avec les données du dialogue.
            // Si null est retourné, aucun problème n'a été trouvé.
            // Sinon, le message d'erreur approprié est retourné.
            string error = null;

            // With either non-subject TVA mode, any stored TVA number is dropped.
            if (this.settings.TVA.Mode == AppSettings.TvaMode.NonSoumis ||
                this.settings.TVA.Mode == AppSettings.TvaMode.NonSoumisReçu)
            {
                this.settings.TVA.Numéro = "";
            }

            bool isAV = false;
            bool isSalaires = false;

            for (int i = 0; i < 5; i++)
            {
                // A non-bank entry keeps no IBAN or clearing value.
                if (!this.settings.GetDTA(i).IsBanque)
                {
                    this.settings.GetDTA(i).IBAN = "";
                    this.settings.GetDTA(i).Clearing = "";
                }

                if (!this.settings.GetDTA(i).IsAutreAdresse)
                {
                    // Unless another address was chosen, the stored address is rebuilt from the
                    // current default address each time the dialog is accepted.
                    this.settings.GetDTA(i).Adresse = this.TextWrite(this.GetDefAdresse);
                }

                // The stored path is read back through PathRead, and a file pattern is added to
                // the result. For example, "C:\Paiements" on a bank entry becomes
                // "C:\Paiements\*.dta", and on a non-bank entry "C:\Paiements\*.opae". An empty
                // result stays empty.
                string path = this.PathRead(settings.GetDTA(i).Chemin);
                if (string.IsNullOrEmpty(path))
                {
                    path = "";
                }
                else
                {
                    path = path + "\\" + (this.settings.GetDTA(i).IsBanque ? "*.dta" : "*.opae");
                }
                this.settings.GetDTA(i).Chemin = path;
                // Called for every entry, including those whose path is empty.
                MainForm.EnsureFilePath(path);

                // When several entries are flagged, the last one wins. If entries 1 and 3 are both
                // marked for AV, Compte.DTA ends at 3, and both flags stay set.
                if (this.settings.GetDTA(i).IsForAV)
                {
                    this.settings.Compte.DTA = i;
                    isAV = true;
                }

                if (this.settings.GetDTA(i).IsForSalaires)
                {
                    this.settings.Compte.DTASalaires = i;
                    isSalaires = true;
                }

                // Vérifie s'il n'y a pas de compte en doublon.
                string opae = this.settings.Compte.GetDTA(i);
                // Empty account values are never reported as duplicates.
                if (!string.IsNullOrEmpty(opae))
                {
                    // Every other entry is compared with entry i. Because of the null test, only
                    // the first pair found is reported. If entries 1 and 3 share an account, the
                    // first hit is i=1, j=3, and the message shows "2" and "4", one-based.
                    for (int j = 0; j < 5; j++)
                    {
                        if (j == i)
                        {
                            continue;
                        }

                        string opae2 = this.settings.Compte.GetDTA(j);
                        if (opae2 == opae)
                        {
                            if (error == null)
                            {
                                error = string.Format(Resources.SettingsFormResources.ErrorDTAOPAE, opae, (i + 1).ToString(), (j + 1).ToString());
                            }
                        }
                    }
                }
            }

            // If no entry was flagged for AV, entry 0 is flagged and chosen.
            if (!isAV)
            {
                this.settings.GetDTA(0).IsForAV = true;
                this.settings.Compte.DTA = 0;
            }

            // The same fallback to entry 0 applies to salaries.
            if (!isSalaires)
            {
                this.settings.GetDTA(0).IsForSalaires = true;
                this.settings.Compte.DTASalaires = 0;
            }

            //BVR
            bool isBVRAV = false;

            // The BVR loop follows the same steps as the DTA loop, without the duplicate check and
            // without a salaries flag.
            for (int i = 0; i < 3; i++)
            {
                if (!this.settings.GetBVR(i).IsBanque)
                {
                    // A non-bank BVR entry keeps no fixed part and none of the bank lines.
                    this.settings.GetBVR(i).Fixe = "";
                    this.settings.GetBVR(i).Ligne1 = "";
                    this.settings.GetBVR(i).Ligne2 = "";
                    this.settings.GetBVR(i).LigneEnFaveurDe = "";
                    this.settings.GetBVR(i).LigneCompteBanque = "";
                }

                if (!this.settings.GetBVR(i).IsAutreAdresse)
                {
                    this.settings.GetBVR(i).LignesEntreprise = this.TextWrite(this.GetDefAdresse);
                }

                string path = this.PathRead(settings.GetBVR(i).Chemin);
                if (string.IsNullOrEmpty(path))
                {
                    path = "";
                }
                else
                {
                    // All three patterns are added whatever the entry type. For example, "D:\BVR"
                    // becomes "D:\BVR\*.v11|*.esr|*.bvr".
                    path = path + "\\*.v11|*.esr|*.bvr";
                }
                this.settings.GetBVR(i).Chemin = path;
                MainForm.EnsureFilePath(path);

                // As with DTA, the last entry flagged for AV sets Compte.BVR.
                if (this.settings.GetBVR(i).IsForAV)
                {
                    this.settings.Compte.BVR = i;
                    isBVRAV = true;
                }
            }

            // If no BVR entry is flagged, entry 0 is used.
            if (!isBVRAV)
            {
                this.settings.GetBVR(0).IsForAV = true;
                this.settings.Compte.BVR = 0;
            }

            //BT
            if (!this.settings.BV.IsBanque)
            {
                // The single BV entry is cleaned the same way when it is not a bank entry.
                this.settings.BV.Ligne1 = "";
                this.settings.BV.Ligne2 = "";
                this.settings.BV.LigneEnFaveurDe = "";
                this.settings.BV.LigneCompteBanque = "";
            }

            if (!this.settings.BV.IsAutreAdresse)
            {
                // Rebuilt from the default address, as for DTA and BVR.
                this.settings.BV.LignesEntreprise = this.TextWrite(this.GetDefAdresse);
            }

            //yb
            if (this.settings.Yb.Mode == AppSettings.YbSettingsMode.Adhérent)
            {
                // The tax number is checked only for Yb members with a subject TVA mode. The ??
                // keeps an earlier DTA duplicate message ahead of a tax number error.
                if (this.settings.TVA.Mode == AppSettings.TvaMode.NonSoumis || this.settings.TVA.Mode == AppSettings.TvaMode.NonSoumisReçu)
                {
                    this.settings.TVA.Numéro = "";
                }
                else
                {
                    error = error ?? SettingsFormV11.TaxNumberCheckout(this.settings.TVA.Numéro);
                }
            }

            // Null means every check passed.
            return error;
        }

        /// <summary>
        /// IsTVA returns null for a valid number; otherwise its text is appended to the resource
        /// prefix to build the message.
        /// </summary>
        private static string TaxNumberCheckout(string taxNumber)
        {
            string result = ValidatingProcedure.IsTVA(taxNumber, false);
            if (result == null)
            {
                return null;
            }

            return Quanotra.ShellPE.Resources.SettingsFormResources.ErrorEntrepriseTVA + result;
        }
        #endregion

        #region Data to Screen
        /// <summary>
        /// Copies every settings group into the controls. isIgnore stays raised throughout and is
        /// then set to false, not restored to an earlier value.
        /// </summary>
        private void ReadData()
        {
            this.isIgnore = true;

            // The mode is cast to int so its bits can be tested against the Mask and Encashment
            // values below.
            int modeTva = (int)this.settings.TVA.Mode;

            // Configuration des informations sur l'entreprise
            this.textBoxEntrepriseNom.Text = this.TextRead(this.settings.Entreprise.Nom);
            this.textBoxEntrepriseEntêteGauche.Text = this.TextRead(this.settings.Entreprise.EntêteGauche);
            this.textBoxEntrepriseEntêteDroite.Text = this.TextRead(this.settings.Entreprise.EntêteDroite);
            this.textBoxEntrepriseAdresse.Text = this.TextRead(this.settings.Entreprise.Adresse);
            this.comboBoxEntrepriseCanton.Text = this.CantonRead(this.settings.Entreprise.Canton);
            this.textBoxEntrepriseNPA.Text = this.TextRead(this.settings.Entreprise.NPA);
            this.textBoxEntrepriseLocalité.Text = this.TextRead(this.settings.Entreprise.Localité);
            this.textBoxEntrepriseTél.Text = this.TextRead(this.settings.Entreprise.Tél);
            this.textBoxEntrepriseFax.Text = this.TextRead(this.settings.Entreprise.Fax);
            this.textBoxEntrepriseEmail.Text = this.TextRead(this.settings.Entreprise.Email);
            this.textBoxEntrepriseWeb.Text = this.TextRead(this.settings.Entreprise.Web);
            this.textBoxEntrepriseCompteJaune.Text = this.TextRead(this.settings.Entreprise.CompteJaune);

            // When no bit of Mask is set, the company has no TVA number to edit, so the box is
            // emptied and disabled.
            if ((modeTva & (int)AppSettings.TvaMode.Mask) == 0)
            {
                this.textBoxEntrepriseTVANuméro.Text = "";
                this.textBoxEntrepriseTVANuméro.Enabled = false;
            }
            else
            {
                this.textBoxEntrepriseTVANuméro.Text = this.TextRead(this.settings.TVA.Numéro);
                this.textBoxEntrepriseTVANuméro.Enabled = true;
            }

            this.checkBoxEntrepriseEntête.Checked = this.settings.Entreprise.EntêteVisible == AppSettings.HeaderDisplayMode.Visible;
            this.checkBoxEntrepriseEntreprise.Checked = this.settings.Entreprise.EntrepriseVisible == AppSettings.HeaderDisplayMode.Visible;

            // Configuration des finances
            if (!String.IsNullOrEmpty(this.settings.Finance.Monnaies) && this.settings.Finance.Monnaies.Contains('|'))
            {
                // The list is replaced only when Monnaies is non-empty and contains '|'. For
                // example, "CHF|EUR" gives two items. A single value with no '|' leaves the
                // designer's items in place.
                this.comboBoxFinanceMonnaieBase.Items.Clear();
                this.comboBoxFinanceMonnaieBase.Items.AddRange(this.settings.Finance.Monnaies.Split('|'));
            }
            this.comboBoxFinanceMonnaieBase.SelectedItem = this.settings.Finance.MonnaieBase;
            // If MonnaieBase is not among the items, SelectedItem stays null and the first item is
            // chosen; this needs the combo to hold at least one item.
            if (this.comboBoxFinanceMonnaieBase.SelectedItem == null)
            {
                this.comboBoxFinanceMonnaieBase.SelectedIndex = 0;
            }

            // Each pair of radios is set from one enum value. A value that matches neither option
            // leaves both unchecked.
            this.radioButtonFinanceModeEscompteAchat0.Checked = (this.settings.Finance.VentileEscompteAchat == AppSettings.FinanceSettingsVentileEscompte.Ventilé);
            this.radioButtonFinanceModeEscompteAchat1.Checked = (this.settings.Finance.VentileEscompteAchat == AppSettings.FinanceSettingsVentileEscompte.Regroupé);
            this.radioButtonFinanceModeEscompteVente0.Checked = (this.settings.Finance.VentileEscompteVente == AppSettings.FinanceSettingsVentileEscompte.Ventilé);
            this.radioButtonFinanceModeEscompteVente1.Checked = (this.settings.Finance.VentileEscompteVente == AppSettings.FinanceSettingsVentileEscompte.Regroupé);

            // Bit 0 of the value chooses option 1 for purchases and bit 1 chooses option 1 for
            // sales. For example, 2 checks purchases 0 and sales 1, while 3 checks option 1 on
            // both sides. Any value outside 0–3 leaves all four radios unchecked.
            int dateValeur = (int)this.settings.Finance.EscompteDateValeur;
            this.radioButtonFinanceDateEscompteAchat0.Checked = (dateValeur == 0 || dateValeur == 2);
            this.radioButtonFinanceDateEscompteAchat1.Checked = (dateValeur == 1 || dateValeur == 3);
            this.radioButtonFinanceDateEscompteVente0.Checked = (dateValeur == 0 || dateValeur == 1);
            this.radioButtonFinanceDateEscompteVente1.Checked = (dateValeur == 2 || dateValeur == 3);

            this.radioButtonFinanceTVAAchatTTC.Checked = (this.settings.TVA.PrixAchat == AppSettings.TvaPrix.Ttc);
            this.radioButtonFinanceTVAAchatHT.Checked = (this.settings.TVA.PrixAchat == AppSettings.TvaPrix.Ht);
            this.radioButtonFinanceTVAVenteTTC.Checked = (this.settings.TVA.PrixVente == AppSettings.TvaPrix.Ttc);
            this.radioButtonFinanceTVAVenteHT.Checked = (this.settings.TVA.PrixVente == AppSettings.TvaPrix.Ht);
            this.checkBoxFinanceTVAAffiche.Checked = (this.settings.TVA.AfficheTaux == AppSettings.TvaDisplayRate.Show);
            // Mask chooses among not subject, actual and flat rate; the Encashment bit chooses
            // between agreed and received.
            this.radioButtonFinanceTVANonSoumis.Checked = ((modeTva & (int)AppSettings.TvaMode.Mask) == 0);
            this.radioButtonFinanceTVASoumis.Checked = ((modeTva & (int)AppSettings.TvaMode.Mask) == (int)AppSettings.TvaMode.Reel);
            this.radioButtonFinanceTVAForfait.Checked = ((modeTva & (int)AppSettings.TvaMode.Mask) == (int)AppSettings.TvaMode.Forfait);
            this.radioButtonFinanceTVAConvenu.Checked = ((modeTva & (int)AppSettings.TvaMode.Encashment) == 0);
            this.radioButtonFinanceTVAReçu.Checked = ((modeTva & (int)AppSettings.TvaMode.Encashment) == (int)AppSettings.TvaMode.Encashment);
            // The five TVA mode radios show the mode but are always disabled here, so the user
            // cannot change it in this dialog.
            this.radioButtonFinanceTVANonSoumis.Enabled = false;
            this.radioButtonFinanceTVASoumis.Enabled = false;
            this.radioButtonFinanceTVAForfait.Enabled = false;
            this.radioButtonFinanceTVAConvenu.Enabled = false;
            this.radioButtonFinanceTVAReçu.Enabled = false;


            // Configuration du YB
            bool hasYB = (this.settings.Yb.Mode == AppSettings.YbSettingsMode.Adhérent);
            // The Yb checkbox and the controls that depend on it follow the Adhérent mode.
            this.checkBoxYbUse.Checked = hasYB;
            this.groupBoxYbBiller.Enabled = hasYB;
            this.labelYbCompte.Enabled = hasYB;
            this.comboBoxYbCompte.Enabled = hasYB;
            this.CompteSetText(this.comboBoxYbCompte, this.CompteRead(this.settings.Compte.Yellowbill));
            // The control's name is passed along with the value.
            this.textBoxYbBiller.Text = this.IntRead(this.settings.Yb.Biller, "textBoxYbBiller");
            this.textBoxYbBillerID.Text = this.TextRead(this.settings.Yb.BillerID);
            this.textBoxYbBillerPwd.Text = this.TextRead(this.settings.Yb.BillerPwd);

            //DTA
            this.DTARead();

            //BVR
            this.BVRRead();

            //BT
            this.BVRead();

            //Comptes
            this.ComptesRead();

            //TwixTel
            this.TwixTelRead();

            this.isIgnore = false;
        }

        /// <summary>
        /// Shows the DTA entry at mDTAIndexSelect. It saves isIgnore and restores it at the end, so
        /// the flag stays raised when this runs inside ReadData and goes back to its old value when
        /// it runs alone.
        /// </summary>
        private void DTARead()
        {
            bool isIgnore = this.isIgnore;
            this.isIgnore = true;

            // Configuration du DTA
            bool banque = this.settings.GetDTA(this.mDTAIndexSelect).IsBanque;
            this.radioButtonDTAPostFinance.Checked = !banque;
            this.radioButtonDTABanque.Checked = banque;
            // Entry 0 can never be switched to bank.
            this.radioButtonDTABanque.Enabled = (this.mDTAIndexSelect != 0);  // Toujours PostFinance pour DTA[0].

            this.CompteSetText(this.comboBoxDTACompte, this.CompteRead(this.settings.Compte.GetDTA(this.mDTAIndexSelect)));

            bool isAutreAdresse = settings.GetDTA(this.mDTAIndexSelect).IsAutreAdresse;
            string defAdresse = this.GetDefAdresse;
            string adresse = this.TextRead(settings.GetDTA(this.mDTAIndexSelect).Adresse);
            // An empty stored address falls back to the default one, but it is shown only when
            // another address is chosen; otherwise the default is shown and the box is disabled.
            if (string.IsNullOrEmpty(adresse))
            {
                adresse = defAdresse;
            }
            this.radioButtonDTAAdresseDefaut.Checked = !isAutreAdresse;
            this.radioButtonDTAAdresseAutre.Checked = isAutreAdresse;
            this.textBoxDTAAdresse.Text = isAutreAdresse ? adresse : defAdresse;
            this.textBoxDTAAdresse.Enabled = isAutreAdresse;

            // Bank entries show a formatted IBAN and the ForceIBAN option. Other entries show the
            // CCP number and hide the option.
            if (banque)
            {
                this.checkBoxForceIBAN.Visible = true;
                this.checkBoxForceIBAN.Checked = this.settings.GetDTA(this.mDTAIndexSelect).ForceIBAN;
                this.labelDTANuméro.Text = Quanotra.ShellPE.Resources.SettingsFormResources.TypeCompteIBAN;
                this.textBoxDTANuméro.Text = SettingsFormV11.IBANFormat(this.TextRead(this.settings.GetDTA(this.mDTAIndexSelect).IBAN));
            }
            else
            {
                this.checkBoxForceIBAN.Visible = false;
                this.labelDTANuméro.Text = Quanotra.ShellPE.Resources.SettingsFormResources.TypeCompteCCP;
                this.textBoxDTANuméro.Text = this.TextRead(this.settings.GetDTA(this.mDTAIndexSelect).Numéro);
            }
            this.textBoxDTAChemin.Text = this.PathRead(this.settings.GetDTA(this.mDTAIndexSelect).Chemin);
            this.checkBoxDTAAV.Checked = this.settings.GetDTA(this.mDTAIndexSelect).IsForAV;
            this.checkBoxDTASalaires.Checked = this.settings.GetDTA(this.mDTAIndexSelect).IsForSalaires;

            // The summary is refreshed after all fields of the selected entry are in place.
            this.DTAUpdateResume();

            this.isIgnore = isIgnore;
        }
        #endregion


        #region Private fields
        /// <summary>
        /// The caller's settings instance; DataCheckout edits it directly.
        /// </summary>
        private readonly AppSettings.GlobalSettingsV11 settings;
        private readonly Quanotra.CresusToolkit.CresusGestionPEDocument document;
        /// <summary>
        /// Accounts taken from the document at construction; used to resolve default salary
        /// accounts.
        /// </summary>
        private readonly System.Collections.Generic.List<Quanotra.CresusToolkit.CresusComptaCompte> comptes;
        /// <summary>
        /// Set once in the constructor from ComptesList after the defaults are resolved.
        /// </summary>
        private System.Collections.Generic.List<Compte> comptesSalaires;
        /// <summary>
        /// Raised by ReadData and DTARead while they fill the controls.
        /// </summary>
        private bool isIgnore;
        /// <summary>
        /// Selected DTA entry, 0–4; DTARead shows this entry.
        /// </summary>
        private int mDTAIndexSelect;
        /// <summary>
        /// Selected BVR entry, 0–2.
        /// </summary>
        private int mBVRIndexSelect;
        private string validationError;
        private Quanotra.ShellPE.Widgets.PageA4 entreprisePageA4;
        private Widgets.BVRPreview bvrPreview;
        private Widgets.BVPreview bvPreview;
        private readonly System.Collections.Generic.Dictionary<string, string> dicoCanton;
        /// <summary>
        /// Product of all scaling factors applied so far, starting at 1,1; the previews received
        /// copies of it in the constructor.
        /// </summary>
        private SizeF scaleFactor;
        #endregion


        #region Controls
        private System.ComponentModel.IContainer components = null;
        private Button acceptButton;
        private Button cancelButton;
        private RichTextBox richTextDescription;
        private ErrorProvider errorProvider;
        private TabControl tabControl1;
        private TabPage tabPageEntreprise;
        private CheckBox checkBoxEntrepriseEntreprise;
        private TextBox textBoxEntrepriseEntêteDroite;
        private TextBox textBoxEntrepriseEntêteGauche;
        private TextBox textBoxEntrepriseTVANuméro;
        private TextBox textBoxEntrepriseEmail;
        private TextBox textBoxEntrepriseLocalité;
        private TextBox textBoxEntrepriseCompteJaune;
        private TextBox textBoxEntrepriseWeb;
        private TextBox textBoxEntrepriseFax;
        private TextBox textBoxEntrepriseTél;
        private TextBox textBoxEntrepriseNPA;
        private TextBox textBoxEntrepriseAdresse;
        private TextBox textBoxEntrepriseNom;
        private Label labelEntrepriseEntêteDroite;
        private Label labelEntrepriseEntêteGauche;
        private CheckBox checkBoxEntrepriseEntête;
        private Button buttonEntrepriseLogo;
        private ComboBox comboBoxEntrepriseCanton;
        private Label labelEntrepriseCanton;
        private Label label16;
        private Label labelEntrepriseTVANuméro;
        private Label labelEntrepriseEmail;
        private Label labelEntrepriseCompteJaune;
        private Label labelEntrepriseWeb;
        private Label labelEntrepriseFax;
        private Label labelEntrepriseTél;
        private Label labelEntrepriseLocalité;
        private Label labelEntrepriseAdresse;
        private Label labelEntrepriseNom;
        private TabPage tabPageFinances;
        private Panel panel12;
        private RadioButton radioButtonFinanceTVAReçu;
        private RadioButton radioButtonFinanceTVAConvenu;
        private Panel panel11;
        private RadioButton radioButtonFinanceTVAForfait;
        private RadioButton radioButtonFinanceTVASoumis;
        private RadioButton radioButtonFinanceTVANonSoumis;
        private Label label18;
        private CheckBox checkBoxFinanceTVAAffiche;
        private Panel panel14;
        private RadioButton radioButtonFinanceTVAAchatHT;
        private RadioButton radioButtonFinanceTVAAchatTTC;
        private Label label30;
        private Panel panel13;
        private RadioButton radioButtonFinanceTVAVenteHT;
        private RadioButton radioButtonFinanceTVAVenteTTC;
        private Label label29;
        private Label label19;
        private Panel panel3;
        private RadioButton radioButtonFinanceDateEscompteAchat1;
        private RadioButton radioButtonFinanceDateEscompteAchat0;
        private Panel panel4;
        private RadioButton radioButtonFinanceDateEscompteVente1;
        private RadioButton radioButtonFinanceDateEscompteVente0;
        private Label label10;
        private Label label15;
        private Panel panel2;
        private RadioButton radioButtonFinanceModeEscompteAchat1;
        private RadioButton radioButtonFinanceModeEscompteAchat0;
        private Panel panel1;
        private RadioButton radioButtonFinanceModeEscompteVente1;
        private RadioButton radioButtonFinanceModeEscompteVente0;
        private Label label12;
        private Label label11;
        private Label labelFinanceMonnaieBase;
        private ComboBox comboBoxFinanceMonnaieBase;
        private TabPage tabPageYb;
        private Label labelYbCompte;
        private ComboBox comboBoxYbCompte;
        private Label label23;
        private CheckBox checkBoxYbUse;
        private GroupBox groupBoxYbBiller;
        private TextBox textBoxYbBiller;
        private Label labelYbBiller;
        private TextBox textBoxYbBillerID;
        private Label labelYbBillerID;
        private TextBox textBoxYbBillerPwd;
        private Label labelYbBillerPwd;
        private TabPage tabPageDTA;
        private Widgets.Separator separator1;
        private Label labelDTAResumeSalaires;
        private Label labelDTAResumeAV;
        private Label label13;
        private CheckBox checkBoxDTASalaires;
        private CheckBox checkBoxDTAAV;
        private Panel panel6;
        private RadioButton radioButtonDTAAdresseAutre;
        private RadioButton radioButtonDTAAdresseDefaut;
        private Panel panel5;
        private RadioButton radioButtonDTAPostFinance;
        private RadioButton radioButtonDTABanque;
        private Button buttonDTAParcourir;
        private Label labelDTAIndex;
        private Button buttonDTA4;
        private Label labelDTACompte;
        private ComboBox comboBoxDTACompte;
        private Button buttonDTA3;
        private Button buttonDTA2;
        private Button buttonDTA1;
        private Button buttonDTA0;
        private Label labelDTAChemin;
        /// <summary>
        /// Shows the path returned by PathRead for the selected DTA entry.
        /// </summary>
        private TextBox textBoxDTAChemin;
        private TextBox textBoxDTAAdresse;
        /// <summary>
        /// Holds the IBAN for bank entries and the CCP number otherwise, with labelDTANuméro
        /// changed to match.
        /// </summary>
        private TextBox textBoxDTANuméro;
        private Label labelDTAAdresse;
        private Label labelDTANuméro;
        private TabPage tabPageBVR;
        private Widgets.Separator separator2;
        private CheckBox checkBoxBVRAV;
        private Label labelBVRResumeAV;
        private Panel panel8;
        private RadioButton radioButtonBVREntrepriseAutre;
        private RadioButton radioButtonBVREntrepriseDefaut;
        private Button buttonBVRParcourir;
        private Panel panel7;
        private RadioButton radioButtonBVRPostFinance;
        private RadioButton radioButtonBVRBanque;
        private Label label26;
        private Label labelBVRIndex;
        private Label labelBVRCompte;
        private ComboBox comboBoxBVRCompte;
        private Button buttonBVR2;
        private Button buttonBVR1;
        private Button buttonBVR0;
        private Label labelBVRLigneCompteBanque;
        private TextBox textBoxBVRLigneCompteBanque;
        private TextBox textBoxBVRLigneEnFaveurDe;
        private TextBox textBoxBVRLigne2;
        private TextBox textBoxBVRLigne1;
        private TextBox textBoxBVRLignesEntreprise;
        private TextBox textBoxBVRChemin;
        private TextBox textBoxBVRFixe;
        private TextBox textBoxBVRNuméro;
        private Label labelBVRLigneEnFaveurDe;
        private Label labelBVRLigne2;
        private Label labelBVRLigne1;
        private Label labelBVRLignesEntreprise;
        private Label labelBVRChemin;
        private Label labelBVRFixe;
        private Label labelBVRNuméro;
        private TabPage tabPageBV;
        private Label labelBVNuméro;
        private TextBox textBoxBVNuméro;
        private TextBox textBoxBVCodage2;
        private TextBox textBoxBVCodage1;
        private TextBox textBoxBVLigneCompteBanque;
        private TextBox textBoxBVLignesEntreprise;
        private TextBox textBoxBVLigneEnFaveurDe;
        private TextBox textBoxBVLigne2;
        private TextBox textBoxBVLigne1;
        private Panel panel10;
        private RadioButton radioButtonBVEntrepriseAutre;
        private RadioButton radioButtonBVEntrepriseDefaut;
        private Panel panel9;
        private RadioButton radioButtonBVPostFinance;
        private RadioButton radioButtonBVBanque;
        private Label label27;
        private Label labelBVCodage2;
        private Label labelBVCodage1;
        private Label labelBVLigneCompteBanque;
        private Label labelBVLignesEntreprise;
        private Label labelBVLigneEnFaveurDe;
        private Label labelBVLigne2;
        private Label labelBVLigne1;
        private TabPage tabPageComptes;
        private TabControl tabControl2;
        private TabPage tabPageComptesAV1;
        private TabPage tabPageComptesSal1;
        private TabPage tabPageComptesMisc;
        private Label label58;
        private Button button1;
        private Button button2;
        private Button button3;
        private Panel panelComptesSal1;
        private TabPage tabPageComptesSal2;
        private TabPage tabPageComptesSal3;
        private TabPage tabPageComptesSal4;
        private TabPage tabPageComptesSal5;
        private Panel panelComptesAV1;
        private Panel panelComptesSal2;
        private Panel panelComptesSal3;
        private Panel panelComptesSal4;
        private Panel panelComptesSal5;
        private Panel panelComptesMisc;
        private TabPage tabPageComptesAV2;
        private Panel panelComptesAV2;
        private Label label24;
        private Label label25;
        private Label label28;
        private Label label31;
        private Label label32;
        private Label label33;
        private Label label34;
        private Label label35;
        private Button buttonComptesAV1Reset;
        private Button buttonComptesAV2Reset;
        private Button buttonComptesSal1Reset;
        private Button buttonComptesSal2Reset;
        private Button buttonComptesSal3Reset;
        private Button buttonComptesSal4Reset;
        private Button buttonComptesSal5Reset;
        private Button buttonComptesMiscReset;
        private TabPage tabPageTwixTel;
        private CheckBox checkBoxTwixTelAuto;
        private Button buttonTwixTelChemin;
        private TextBox textBoxTwixTelChemin;
        private Label labelTwixTelChemin;
        private Label label1;
        private CheckBox checkBoxTwixTelOnOff;
        private CheckBox checkBoxTwixTelMessage;
        /// <summary>
        /// Visible only while the selected DTA entry is a bank entry.
        /// </summary>
        private CheckBox checkBoxForceIBAN;
        #endregion
    }
}
