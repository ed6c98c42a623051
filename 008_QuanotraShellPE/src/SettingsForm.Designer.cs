using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Quanotra.ShellPE
{
    partial class SettingsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds every settings tab; layout and texts come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this.cancelButton = new System.Windows.Forms.Button();
            this.acceptButton = new System.Windows.Forms.Button();
            this.richTextDescription = new System.Windows.Forms.RichTextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabPageComptes = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPageComptesAV1 = new System.Windows.Forms.TabPage();
            this.label24 = new System.Windows.Forms.Label();
            this.panelComptesAV1 = new System.Windows.Forms.Panel();
            this.buttonComptesAV1Reset = new System.Windows.Forms.Button();
            this.tabPageComptesAV2 = new System.Windows.Forms.TabPage();
            this.label25 = new System.Windows.Forms.Label();
            this.panelComptesAV2 = new System.Windows.Forms.Panel();
            this.buttonComptesAV2Reset = new System.Windows.Forms.Button();
            this.tabPageComptesSal1 = new System.Windows.Forms.TabPage();
            this.label28 = new System.Windows.Forms.Label();
            this.panelComptesSal1 = new System.Windows.Forms.Panel();
            this.buttonComptesSal1Reset = new System.Windows.Forms.Button();
            this.tabPageComptesSal2 = new System.Windows.Forms.TabPage();
            this.label31 = new System.Windows.Forms.Label();
            this.panelComptesSal2 = new System.Windows.Forms.Panel();
            this.buttonComptesSal2Reset = new System.Windows.Forms.Button();
            this.tabPageComptesSal3 = new System.Windows.Forms.TabPage();
            this.label32 = new System.Windows.Forms.Label();
            this.panelComptesSal3 = new System.Windows.Forms.Panel();
            this.buttonComptesSal3Reset = new System.Windows.Forms.Button();
            this.tabPageComptesSal4 = new System.Windows.Forms.TabPage();
            this.label33 = new System.Windows.Forms.Label();
            this.panelComptesSal4 = new System.Windows.Forms.Panel();
            this.buttonComptesSal4Reset = new System.Windows.Forms.Button();
            this.tabPageComptesSal5 = new System.Windows.Forms.TabPage();
            this.label34 = new System.Windows.Forms.Label();
            this.panelComptesSal5 = new System.Windows.Forms.Panel();
            this.buttonComptesSal5Reset = new System.Windows.Forms.Button();
            this.tabPageComptesMisc = new System.Windows.Forms.TabPage();
            this.label35 = new System.Windows.Forms.Label();
            this.panelComptesMisc = new System.Windows.Forms.Panel();
            this.buttonComptesMiscReset = new System.Windows.Forms.Button();
            this.label58 = new System.Windows.Forms.Label();
            this.tabPageBV = new System.Windows.Forms.TabPage();
            this.button3 = new System.Windows.Forms.Button();
            this.labelBVNuméro = new System.Windows.Forms.Label();
            this.textBoxBVNuméro = new System.Windows.Forms.TextBox();
            this.textBoxBVCodage2 = new System.Windows.Forms.TextBox();
            this.textBoxBVCodage1 = new System.Windows.Forms.TextBox();
            this.textBoxBVLigneCompteBanque = new System.Windows.Forms.TextBox();
            this.textBoxBVLignesEntreprise = new System.Windows.Forms.TextBox();
            this.textBoxBVLigneEnFaveurDe = new System.Windows.Forms.TextBox();
            this.textBoxBVLigne2 = new System.Windows.Forms.TextBox();
            this.textBoxBVLigne1 = new System.Windows.Forms.TextBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.radioButtonBVEntrepriseAutre = new System.Windows.Forms.RadioButton();
            this.radioButtonBVEntrepriseDefaut = new System.Windows.Forms.RadioButton();
            this.panel9 = new System.Windows.Forms.Panel();
            this.radioButtonBVPostFinance = new System.Windows.Forms.RadioButton();
            this.radioButtonBVBanque = new System.Windows.Forms.RadioButton();
            this.label27 = new System.Windows.Forms.Label();
            this.labelBVCodage2 = new System.Windows.Forms.Label();
            this.labelBVCodage1 = new System.Windows.Forms.Label();
            this.labelBVLigneCompteBanque = new System.Windows.Forms.Label();
            this.labelBVLignesEntreprise = new System.Windows.Forms.Label();
            this.labelBVLigneEnFaveurDe = new System.Windows.Forms.Label();
            this.labelBVLigne2 = new System.Windows.Forms.Label();
            this.labelBVLigne1 = new System.Windows.Forms.Label();
            this.tabPageBVR = new System.Windows.Forms.TabPage();
            this.button2 = new System.Windows.Forms.Button();
            this.checkBoxBVRAV = new System.Windows.Forms.CheckBox();
            this.labelBVRResumeAV = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.radioButtonBVREntrepriseAutre = new System.Windows.Forms.RadioButton();
            this.radioButtonBVREntrepriseDefaut = new System.Windows.Forms.RadioButton();
            this.buttonBVRParcourir = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.radioButtonBVRPostFinance = new System.Windows.Forms.RadioButton();
            this.radioButtonBVRBanque = new System.Windows.Forms.RadioButton();
            this.label26 = new System.Windows.Forms.Label();
            this.labelBVRIndex = new System.Windows.Forms.Label();
            this.labelBVRCompte = new System.Windows.Forms.Label();
            this.comboBoxBVRCompte = new System.Windows.Forms.ComboBox();
            this.buttonBVR2 = new System.Windows.Forms.Button();
            this.buttonBVR1 = new System.Windows.Forms.Button();
            this.buttonBVR0 = new System.Windows.Forms.Button();
            this.labelBVRLigneCompteBanque = new System.Windows.Forms.Label();
            this.textBoxBVRLigneCompteBanque = new System.Windows.Forms.TextBox();
            this.textBoxBVRLigneEnFaveurDe = new System.Windows.Forms.TextBox();
            this.textBoxBVRLigne2 = new System.Windows.Forms.TextBox();
            this.textBoxBVRLigne1 = new System.Windows.Forms.TextBox();
            this.textBoxBVRLignesEntreprise = new System.Windows.Forms.TextBox();
            this.textBoxBVRChemin = new System.Windows.Forms.TextBox();
            this.textBoxBVRFixe = new System.Windows.Forms.TextBox();
            this.textBoxBVRNuméro = new System.Windows.Forms.TextBox();
            this.labelBVRLigneEnFaveurDe = new System.Windows.Forms.Label();
            this.labelBVRLigne2 = new System.Windows.Forms.Label();
            this.labelBVRLigne1 = new System.Windows.Forms.Label();
            this.labelBVRLignesEntreprise = new System.Windows.Forms.Label();
            this.labelBVRChemin = new System.Windows.Forms.Label();
            this.labelBVRFixe = new System.Windows.Forms.Label();
            this.labelBVRNuméro = new System.Windows.Forms.Label();
            this.tabPageDTA = new System.Windows.Forms.TabPage();
            this.labelDTAResumeSalaires = new System.Windows.Forms.Label();
            this.labelDTAResumeAV = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.checkBoxDTASalaires = new System.Windows.Forms.CheckBox();
            this.checkBoxDTAAV = new System.Windows.Forms.CheckBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.radioButtonDTAAdresseAutre = new System.Windows.Forms.RadioButton();
            this.radioButtonDTAAdresseDefaut = new System.Windows.Forms.RadioButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.radioButtonDTAPostFinance = new System.Windows.Forms.RadioButton();
            this.radioButtonDTABanque = new System.Windows.Forms.RadioButton();
            this.buttonDTAParcourir = new System.Windows.Forms.Button();
            this.labelDTAIndex = new System.Windows.Forms.Label();
            this.buttonDTA4 = new System.Windows.Forms.Button();
            this.labelDTACompte = new System.Windows.Forms.Label();
            this.comboBoxDTACompte = new System.Windows.Forms.ComboBox();
            this.buttonDTA3 = new System.Windows.Forms.Button();
            this.buttonDTA2 = new System.Windows.Forms.Button();
            this.buttonDTA1 = new System.Windows.Forms.Button();
            this.buttonDTA0 = new System.Windows.Forms.Button();
            this.labelDTAChemin = new System.Windows.Forms.Label();
            this.textBoxDTAChemin = new System.Windows.Forms.TextBox();
            this.textBoxDTAAdresse = new System.Windows.Forms.TextBox();
            this.textBoxDTANuméro = new System.Windows.Forms.TextBox();
            this.labelDTAAdresse = new System.Windows.Forms.Label();
            this.labelDTANuméro = new System.Windows.Forms.Label();
            this.tabPageYb = new System.Windows.Forms.TabPage();
            this.labelYbCompte = new System.Windows.Forms.Label();
            this.comboBoxYbCompte = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.checkBoxYbUse = new System.Windows.Forms.CheckBox();
            this.groupBoxYbBiller = new System.Windows.Forms.GroupBox();
            this.textBoxYbBiller = new System.Windows.Forms.TextBox();
            this.labelYbBiller = new System.Windows.Forms.Label();
            this.textBoxYbBillerID = new System.Windows.Forms.TextBox();
            this.labelYbBillerID = new System.Windows.Forms.Label();
            this.textBoxYbBillerPwd = new System.Windows.Forms.TextBox();
            this.labelYbBillerPwd = new System.Windows.Forms.Label();
            this.tabPageFinances = new System.Windows.Forms.TabPage();
            this.panel12 = new System.Windows.Forms.Panel();
            this.radioButtonFinanceTVAReçu = new System.Windows.Forms.RadioButton();
            this.radioButtonFinanceTVAConvenu = new System.Windows.Forms.RadioButton();
            this.panel11 = new System.Windows.Forms.Panel();
            this.radioButtonFinanceTVAForfait = new System.Windows.Forms.RadioButton();
            this.radioButtonFinanceTVASoumis = new System.Windows.Forms.RadioButton();
            this.radioButtonFinanceTVANonSoumis = new System.Windows.Forms.RadioButton();
            this.label18 = new System.Windows.Forms.Label();
            this.checkBoxFinanceTVAAffiche = new System.Windows.Forms.CheckBox();
            this.panel14 = new System.Windows.Forms.Panel();
            this.radioButtonFinanceTVAAchatHT = new System.Windows.Forms.RadioButton();
            this.radioButtonFinanceTVAAchatTTC = new System.Windows.Forms.RadioButton();
            this.label30 = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.radioButtonFinanceTVAVenteHT = new System.Windows.Forms.RadioButton();
            this.radioButtonFinanceTVAVenteTTC = new System.Windows.Forms.RadioButton();
            this.label29 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioButtonFinanceDateEscompteAchat1 = new System.Windows.Forms.RadioButton();
            this.radioButtonFinanceDateEscompteAchat0 = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.radioButtonFinanceDateEscompteVente1 = new System.Windows.Forms.RadioButton();
            this.radioButtonFinanceDateEscompteVente0 = new System.Windows.Forms.RadioButton();
            this.label10 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButtonFinanceModeEscompteAchat1 = new System.Windows.Forms.RadioButton();
            this.radioButtonFinanceModeEscompteAchat0 = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButtonFinanceModeEscompteVente1 = new System.Windows.Forms.RadioButton();
            this.radioButtonFinanceModeEscompteVente0 = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.labelFinanceMonnaieBase = new System.Windows.Forms.Label();
            this.comboBoxFinanceMonnaieBase = new System.Windows.Forms.ComboBox();
            this.tabPageEntreprise = new System.Windows.Forms.TabPage();
            this.button1 = new System.Windows.Forms.Button();
            this.checkBoxEntrepriseEntreprise = new System.Windows.Forms.CheckBox();
            this.textBoxEntrepriseEntêteDroite = new System.Windows.Forms.TextBox();
            this.textBoxEntrepriseEntêteGauche = new System.Windows.Forms.TextBox();
            this.textBoxEntrepriseTVANuméro = new System.Windows.Forms.TextBox();
            this.textBoxEntrepriseEmail = new System.Windows.Forms.TextBox();
            this.textBoxEntrepriseLocalité = new System.Windows.Forms.TextBox();
            this.textBoxEntrepriseCompteJaune = new System.Windows.Forms.TextBox();
            this.textBoxEntrepriseWeb = new System.Windows.Forms.TextBox();
            this.textBoxEntrepriseFax = new System.Windows.Forms.TextBox();
            this.textBoxEntrepriseTél = new System.Windows.Forms.TextBox();
            this.textBoxEntrepriseNPA = new System.Windows.Forms.TextBox();
            this.textBoxEntrepriseAdresse = new System.Windows.Forms.TextBox();
            this.textBoxEntrepriseNom = new System.Windows.Forms.TextBox();
            this.labelEntrepriseEntêteDroite = new System.Windows.Forms.Label();
            this.labelEntrepriseEntêteGauche = new System.Windows.Forms.Label();
            this.checkBoxEntrepriseEntête = new System.Windows.Forms.CheckBox();
            this.buttonEntrepriseLogo = new System.Windows.Forms.Button();
            this.comboBoxEntrepriseCanton = new System.Windows.Forms.ComboBox();
            this.labelEntrepriseCanton = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.labelEntrepriseTVANuméro = new System.Windows.Forms.Label();
            this.labelEntrepriseEmail = new System.Windows.Forms.Label();
            this.labelEntrepriseCompteJaune = new System.Windows.Forms.Label();
            this.labelEntrepriseWeb = new System.Windows.Forms.Label();
            this.labelEntrepriseFax = new System.Windows.Forms.Label();
            this.labelEntrepriseTél = new System.Windows.Forms.Label();
            this.labelEntrepriseLocalité = new System.Windows.Forms.Label();
            this.labelEntrepriseAdresse = new System.Windows.Forms.Label();
            this.labelEntrepriseNom = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageTwixTel = new System.Windows.Forms.TabPage();
            this.checkBoxTwixTelOnOff = new System.Windows.Forms.CheckBox();
            this.checkBoxTwixTelMessage = new System.Windows.Forms.CheckBox();
            this.checkBoxTwixTelAuto = new System.Windows.Forms.CheckBox();
            this.buttonTwixTelChemin = new System.Windows.Forms.Button();
            this.textBoxTwixTelChemin = new System.Windows.Forms.TextBox();
            this.labelTwixTelChemin = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.separator2 = new Quanotra.ShellPE.Widgets.Separator();
            this.separator1 = new Quanotra.ShellPE.Widgets.Separator();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tabPageComptes.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPageComptesAV1.SuspendLayout();
            this.panelComptesAV1.SuspendLayout();
            this.tabPageComptesAV2.SuspendLayout();
            this.panelComptesAV2.SuspendLayout();
            this.tabPageComptesSal1.SuspendLayout();
            this.panelComptesSal1.SuspendLayout();
            this.tabPageComptesSal2.SuspendLayout();
            this.panelComptesSal2.SuspendLayout();
            this.tabPageComptesSal3.SuspendLayout();
            this.panelComptesSal3.SuspendLayout();
            this.tabPageComptesSal4.SuspendLayout();
            this.panelComptesSal4.SuspendLayout();
            this.tabPageComptesSal5.SuspendLayout();
            this.panelComptesSal5.SuspendLayout();
            this.tabPageComptesMisc.SuspendLayout();
            this.panelComptesMisc.SuspendLayout();
            this.tabPageBV.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel9.SuspendLayout();
            this.tabPageBVR.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.tabPageDTA.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tabPageYb.SuspendLayout();
            this.groupBoxYbBiller.SuspendLayout();
            this.tabPageFinances.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPageEntreprise.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageTwixTel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.separator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separator1)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.CausesValidation = false;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errorProvider.SetError(this.cancelButton, resources.GetString("cancelButton.Error"));
            this.errorProvider.SetIconAlignment(this.cancelButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cancelButton.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cancelButton, ((int)(resources.GetObject("cancelButton.IconPadding"))));
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // acceptButton
            // 
            resources.ApplyResources(this.acceptButton, "acceptButton");
            this.errorProvider.SetError(this.acceptButton, resources.GetString("acceptButton.Error"));
            this.errorProvider.SetIconAlignment(this.acceptButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("acceptButton.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.acceptButton, ((int)(resources.GetObject("acceptButton.IconPadding"))));
            this.acceptButton.Name = "acceptButton";
            this.acceptButton.UseVisualStyleBackColor = true;
            this.acceptButton.Click += new System.EventHandler(this.acceptButton_Click);
            // 
            // richTextDescription
            // 
            resources.ApplyResources(this.richTextDescription, "richTextDescription");
            this.richTextDescription.BackColor = System.Drawing.SystemColors.Info;
            this.richTextDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextDescription.CausesValidation = false;
            this.errorProvider.SetError(this.richTextDescription, resources.GetString("richTextDescription.Error"));
            this.errorProvider.SetIconAlignment(this.richTextDescription, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("richTextDescription.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.richTextDescription, ((int)(resources.GetObject("richTextDescription.IconPadding"))));
            this.richTextDescription.Name = "richTextDescription";
            this.richTextDescription.ReadOnly = true;
            this.richTextDescription.TabStop = false;
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // tabPageComptes
            // 
            resources.ApplyResources(this.tabPageComptes, "tabPageComptes");
            this.tabPageComptes.Controls.Add(this.tabControl2);
            this.tabPageComptes.Controls.Add(this.label58);
            this.errorProvider.SetError(this.tabPageComptes, resources.GetString("tabPageComptes.Error"));
            this.errorProvider.SetIconAlignment(this.tabPageComptes, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageComptes.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabPageComptes, ((int)(resources.GetObject("tabPageComptes.IconPadding"))));
            this.tabPageComptes.Name = "tabPageComptes";
            this.tabPageComptes.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            resources.ApplyResources(this.tabControl2, "tabControl2");
            this.tabControl2.Controls.Add(this.tabPageComptesAV1);
            this.tabControl2.Controls.Add(this.tabPageComptesAV2);
            this.tabControl2.Controls.Add(this.tabPageComptesSal1);
            this.tabControl2.Controls.Add(this.tabPageComptesSal2);
            this.tabControl2.Controls.Add(this.tabPageComptesSal3);
            this.tabControl2.Controls.Add(this.tabPageComptesSal4);
            this.tabControl2.Controls.Add(this.tabPageComptesSal5);
            this.tabControl2.Controls.Add(this.tabPageComptesMisc);
            this.errorProvider.SetError(this.tabControl2, resources.GetString("tabControl2.Error"));
            this.errorProvider.SetIconAlignment(this.tabControl2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabControl2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabControl2, ((int)(resources.GetObject("tabControl2.IconPadding"))));
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            // 
            // tabPageComptesAV1
            // 
            resources.ApplyResources(this.tabPageComptesAV1, "tabPageComptesAV1");
            this.tabPageComptesAV1.Controls.Add(this.label24);
            this.tabPageComptesAV1.Controls.Add(this.panelComptesAV1);
            this.errorProvider.SetError(this.tabPageComptesAV1, resources.GetString("tabPageComptesAV1.Error"));
            this.errorProvider.SetIconAlignment(this.tabPageComptesAV1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageComptesAV1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabPageComptesAV1, ((int)(resources.GetObject("tabPageComptesAV1.IconPadding"))));
            this.tabPageComptesAV1.Name = "tabPageComptesAV1";
            this.tabPageComptesAV1.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.errorProvider.SetError(this.label24, resources.GetString("label24.Error"));
            this.errorProvider.SetIconAlignment(this.label24, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label24.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label24, ((int)(resources.GetObject("label24.IconPadding"))));
            this.label24.Name = "label24";
            // 
            // panelComptesAV1
            // 
            resources.ApplyResources(this.panelComptesAV1, "panelComptesAV1");
            this.panelComptesAV1.Controls.Add(this.buttonComptesAV1Reset);
            this.errorProvider.SetError(this.panelComptesAV1, resources.GetString("panelComptesAV1.Error"));
            this.errorProvider.SetIconAlignment(this.panelComptesAV1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelComptesAV1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.panelComptesAV1, ((int)(resources.GetObject("panelComptesAV1.IconPadding"))));
            this.panelComptesAV1.Name = "panelComptesAV1";
            // 
            // buttonComptesAV1Reset
            // 
            resources.ApplyResources(this.buttonComptesAV1Reset, "buttonComptesAV1Reset");
            this.errorProvider.SetError(this.buttonComptesAV1Reset, resources.GetString("buttonComptesAV1Reset.Error"));
            this.errorProvider.SetIconAlignment(this.buttonComptesAV1Reset, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonComptesAV1Reset.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.buttonComptesAV1Reset, ((int)(resources.GetObject("buttonComptesAV1Reset.IconPadding"))));
            this.buttonComptesAV1Reset.Name = "buttonComptesAV1Reset";
            this.buttonComptesAV1Reset.UseVisualStyleBackColor = true;
            this.buttonComptesAV1Reset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HandleButtonComptesReset_MouseClick);
            this.buttonComptesAV1Reset.MouseEnter += new System.EventHandler(this.HandleButtonComptesReset_MouseEnter);
            this.buttonComptesAV1Reset.MouseLeave += new System.EventHandler(this.HandleButtonComptesReset_MouseLeave);
            // 
            // tabPageComptesAV2
            // 
            resources.ApplyResources(this.tabPageComptesAV2, "tabPageComptesAV2");
            this.tabPageComptesAV2.Controls.Add(this.label25);
            this.tabPageComptesAV2.Controls.Add(this.panelComptesAV2);
            this.errorProvider.SetError(this.tabPageComptesAV2, resources.GetString("tabPageComptesAV2.Error"));
            this.errorProvider.SetIconAlignment(this.tabPageComptesAV2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageComptesAV2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabPageComptesAV2, ((int)(resources.GetObject("tabPageComptesAV2.IconPadding"))));
            this.tabPageComptesAV2.Name = "tabPageComptesAV2";
            this.tabPageComptesAV2.UseVisualStyleBackColor = true;
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.errorProvider.SetError(this.label25, resources.GetString("label25.Error"));
            this.errorProvider.SetIconAlignment(this.label25, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label25.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label25, ((int)(resources.GetObject("label25.IconPadding"))));
            this.label25.Name = "label25";
            // 
            // panelComptesAV2
            // 
            resources.ApplyResources(this.panelComptesAV2, "panelComptesAV2");
            this.panelComptesAV2.Controls.Add(this.buttonComptesAV2Reset);
            this.errorProvider.SetError(this.panelComptesAV2, resources.GetString("panelComptesAV2.Error"));
            this.errorProvider.SetIconAlignment(this.panelComptesAV2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelComptesAV2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.panelComptesAV2, ((int)(resources.GetObject("panelComptesAV2.IconPadding"))));
            this.panelComptesAV2.Name = "panelComptesAV2";
            // 
            // buttonComptesAV2Reset
            // 
            resources.ApplyResources(this.buttonComptesAV2Reset, "buttonComptesAV2Reset");
            this.errorProvider.SetError(this.buttonComptesAV2Reset, resources.GetString("buttonComptesAV2Reset.Error"));
            this.errorProvider.SetIconAlignment(this.buttonComptesAV2Reset, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonComptesAV2Reset.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.buttonComptesAV2Reset, ((int)(resources.GetObject("buttonComptesAV2Reset.IconPadding"))));
            this.buttonComptesAV2Reset.Name = "buttonComptesAV2Reset";
            this.buttonComptesAV2Reset.UseVisualStyleBackColor = true;
            this.buttonComptesAV2Reset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HandleButtonComptesReset_MouseClick);
            this.buttonComptesAV2Reset.MouseEnter += new System.EventHandler(this.HandleButtonComptesReset_MouseEnter);
            this.buttonComptesAV2Reset.MouseLeave += new System.EventHandler(this.HandleButtonComptesReset_MouseLeave);
            // 
            // tabPageComptesSal1
            // 
            resources.ApplyResources(this.tabPageComptesSal1, "tabPageComptesSal1");
            this.tabPageComptesSal1.Controls.Add(this.label28);
            this.tabPageComptesSal1.Controls.Add(this.panelComptesSal1);
            this.errorProvider.SetError(this.tabPageComptesSal1, resources.GetString("tabPageComptesSal1.Error"));
            this.errorProvider.SetIconAlignment(this.tabPageComptesSal1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageComptesSal1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabPageComptesSal1, ((int)(resources.GetObject("tabPageComptesSal1.IconPadding"))));
            this.tabPageComptesSal1.Name = "tabPageComptesSal1";
            this.tabPageComptesSal1.UseVisualStyleBackColor = true;
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.errorProvider.SetError(this.label28, resources.GetString("label28.Error"));
            this.errorProvider.SetIconAlignment(this.label28, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label28.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label28, ((int)(resources.GetObject("label28.IconPadding"))));
            this.label28.Name = "label28";
            // 
            // panelComptesSal1
            // 
            resources.ApplyResources(this.panelComptesSal1, "panelComptesSal1");
            this.panelComptesSal1.Controls.Add(this.buttonComptesSal1Reset);
            this.errorProvider.SetError(this.panelComptesSal1, resources.GetString("panelComptesSal1.Error"));
            this.errorProvider.SetIconAlignment(this.panelComptesSal1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelComptesSal1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.panelComptesSal1, ((int)(resources.GetObject("panelComptesSal1.IconPadding"))));
            this.panelComptesSal1.Name = "panelComptesSal1";
            // 
            // buttonComptesSal1Reset
            // 
            resources.ApplyResources(this.buttonComptesSal1Reset, "buttonComptesSal1Reset");
            this.errorProvider.SetError(this.buttonComptesSal1Reset, resources.GetString("buttonComptesSal1Reset.Error"));
            this.errorProvider.SetIconAlignment(this.buttonComptesSal1Reset, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonComptesSal1Reset.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.buttonComptesSal1Reset, ((int)(resources.GetObject("buttonComptesSal1Reset.IconPadding"))));
            this.buttonComptesSal1Reset.Name = "buttonComptesSal1Reset";
            this.buttonComptesSal1Reset.UseVisualStyleBackColor = true;
            this.buttonComptesSal1Reset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HandleButtonComptesReset_MouseClick);
            this.buttonComptesSal1Reset.MouseEnter += new System.EventHandler(this.HandleButtonComptesReset_MouseEnter);
            this.buttonComptesSal1Reset.MouseLeave += new System.EventHandler(this.HandleButtonComptesReset_MouseLeave);
            // 
            // tabPageComptesSal2
            // 
            resources.ApplyResources(this.tabPageComptesSal2, "tabPageComptesSal2");
            this.tabPageComptesSal2.Controls.Add(this.label31);
            this.tabPageComptesSal2.Controls.Add(this.panelComptesSal2);
            this.errorProvider.SetError(this.tabPageComptesSal2, resources.GetString("tabPageComptesSal2.Error"));
            this.errorProvider.SetIconAlignment(this.tabPageComptesSal2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageComptesSal2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabPageComptesSal2, ((int)(resources.GetObject("tabPageComptesSal2.IconPadding"))));
            this.tabPageComptesSal2.Name = "tabPageComptesSal2";
            this.tabPageComptesSal2.UseVisualStyleBackColor = true;
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.errorProvider.SetError(this.label31, resources.GetString("label31.Error"));
            this.errorProvider.SetIconAlignment(this.label31, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label31.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label31, ((int)(resources.GetObject("label31.IconPadding"))));
            this.label31.Name = "label31";
            // 
            // panelComptesSal2
            // 
            resources.ApplyResources(this.panelComptesSal2, "panelComptesSal2");
            this.panelComptesSal2.Controls.Add(this.buttonComptesSal2Reset);
            this.errorProvider.SetError(this.panelComptesSal2, resources.GetString("panelComptesSal2.Error"));
            this.errorProvider.SetIconAlignment(this.panelComptesSal2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelComptesSal2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.panelComptesSal2, ((int)(resources.GetObject("panelComptesSal2.IconPadding"))));
            this.panelComptesSal2.Name = "panelComptesSal2";
            // 
            // buttonComptesSal2Reset
            // 
            resources.ApplyResources(this.buttonComptesSal2Reset, "buttonComptesSal2Reset");
            this.errorProvider.SetError(this.buttonComptesSal2Reset, resources.GetString("buttonComptesSal2Reset.Error"));
            this.errorProvider.SetIconAlignment(this.buttonComptesSal2Reset, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonComptesSal2Reset.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.buttonComptesSal2Reset, ((int)(resources.GetObject("buttonComptesSal2Reset.IconPadding"))));
            this.buttonComptesSal2Reset.Name = "buttonComptesSal2Reset";
            this.buttonComptesSal2Reset.UseVisualStyleBackColor = true;
            this.buttonComptesSal2Reset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HandleButtonComptesReset_MouseClick);
            this.buttonComptesSal2Reset.MouseEnter += new System.EventHandler(this.HandleButtonComptesReset_MouseEnter);
            this.buttonComptesSal2Reset.MouseLeave += new System.EventHandler(this.HandleButtonComptesReset_MouseLeave);
            // 
            // tabPageComptesSal3
            // 
            resources.ApplyResources(this.tabPageComptesSal3, "tabPageComptesSal3");
            this.tabPageComptesSal3.Controls.Add(this.label32);
            this.tabPageComptesSal3.Controls.Add(this.panelComptesSal3);
            this.errorProvider.SetError(this.tabPageComptesSal3, resources.GetString("tabPageComptesSal3.Error"));
            this.errorProvider.SetIconAlignment(this.tabPageComptesSal3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageComptesSal3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabPageComptesSal3, ((int)(resources.GetObject("tabPageComptesSal3.IconPadding"))));
            this.tabPageComptesSal3.Name = "tabPageComptesSal3";
            this.tabPageComptesSal3.UseVisualStyleBackColor = true;
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.errorProvider.SetError(this.label32, resources.GetString("label32.Error"));
            this.errorProvider.SetIconAlignment(this.label32, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label32.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label32, ((int)(resources.GetObject("label32.IconPadding"))));
            this.label32.Name = "label32";
            // 
            // panelComptesSal3
            // 
            resources.ApplyResources(this.panelComptesSal3, "panelComptesSal3");
            this.panelComptesSal3.Controls.Add(this.buttonComptesSal3Reset);
            this.errorProvider.SetError(this.panelComptesSal3, resources.GetString("panelComptesSal3.Error"));
            this.errorProvider.SetIconAlignment(this.panelComptesSal3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelComptesSal3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.panelComptesSal3, ((int)(resources.GetObject("panelComptesSal3.IconPadding"))));
            this.panelComptesSal3.Name = "panelComptesSal3";
            // 
            // buttonComptesSal3Reset
            // 
            resources.ApplyResources(this.buttonComptesSal3Reset, "buttonComptesSal3Reset");
            this.errorProvider.SetError(this.buttonComptesSal3Reset, resources.GetString("buttonComptesSal3Reset.Error"));
            this.errorProvider.SetIconAlignment(this.buttonComptesSal3Reset, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonComptesSal3Reset.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.buttonComptesSal3Reset, ((int)(resources.GetObject("buttonComptesSal3Reset.IconPadding"))));
            this.buttonComptesSal3Reset.Name = "buttonComptesSal3Reset";
            this.buttonComptesSal3Reset.UseVisualStyleBackColor = true;
            this.buttonComptesSal3Reset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HandleButtonComptesReset_MouseClick);
            this.buttonComptesSal3Reset.MouseEnter += new System.EventHandler(this.HandleButtonComptesReset_MouseEnter);
            this.buttonComptesSal3Reset.MouseLeave += new System.EventHandler(this.HandleButtonComptesReset_MouseLeave);
            // 
            // tabPageComptesSal4
            // 
            resources.ApplyResources(this.tabPageComptesSal4, "tabPageComptesSal4");
            this.tabPageComptesSal4.Controls.Add(this.label33);
            this.tabPageComptesSal4.Controls.Add(this.panelComptesSal4);
            this.errorProvider.SetError(this.tabPageComptesSal4, resources.GetString("tabPageComptesSal4.Error"));
            this.errorProvider.SetIconAlignment(this.tabPageComptesSal4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageComptesSal4.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabPageComptesSal4, ((int)(resources.GetObject("tabPageComptesSal4.IconPadding"))));
            this.tabPageComptesSal4.Name = "tabPageComptesSal4";
            this.tabPageComptesSal4.UseVisualStyleBackColor = true;
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.errorProvider.SetError(this.label33, resources.GetString("label33.Error"));
            this.errorProvider.SetIconAlignment(this.label33, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label33.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label33, ((int)(resources.GetObject("label33.IconPadding"))));
            this.label33.Name = "label33";
            // 
            // panelComptesSal4
            // 
            resources.ApplyResources(this.panelComptesSal4, "panelComptesSal4");
            this.panelComptesSal4.Controls.Add(this.buttonComptesSal4Reset);
            this.errorProvider.SetError(this.panelComptesSal4, resources.GetString("panelComptesSal4.Error"));
            this.errorProvider.SetIconAlignment(this.panelComptesSal4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelComptesSal4.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.panelComptesSal4, ((int)(resources.GetObject("panelComptesSal4.IconPadding"))));
            this.panelComptesSal4.Name = "panelComptesSal4";
            // 
            // buttonComptesSal4Reset
            // 
            resources.ApplyResources(this.buttonComptesSal4Reset, "buttonComptesSal4Reset");
            this.errorProvider.SetError(this.buttonComptesSal4Reset, resources.GetString("buttonComptesSal4Reset.Error"));
            this.errorProvider.SetIconAlignment(this.buttonComptesSal4Reset, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonComptesSal4Reset.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.buttonComptesSal4Reset, ((int)(resources.GetObject("buttonComptesSal4Reset.IconPadding"))));
            this.buttonComptesSal4Reset.Name = "buttonComptesSal4Reset";
            this.buttonComptesSal4Reset.UseVisualStyleBackColor = true;
            this.buttonComptesSal4Reset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HandleButtonComptesReset_MouseClick);
            this.buttonComptesSal4Reset.MouseEnter += new System.EventHandler(this.HandleButtonComptesReset_MouseEnter);
            this.buttonComptesSal4Reset.MouseLeave += new System.EventHandler(this.HandleButtonComptesReset_MouseLeave);
            // 
            // tabPageComptesSal5
            // 
            resources.ApplyResources(this.tabPageComptesSal5, "tabPageComptesSal5");
            this.tabPageComptesSal5.Controls.Add(this.label34);
            this.tabPageComptesSal5.Controls.Add(this.panelComptesSal5);
            this.errorProvider.SetError(this.tabPageComptesSal5, resources.GetString("tabPageComptesSal5.Error"));
            this.errorProvider.SetIconAlignment(this.tabPageComptesSal5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageComptesSal5.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabPageComptesSal5, ((int)(resources.GetObject("tabPageComptesSal5.IconPadding"))));
            this.tabPageComptesSal5.Name = "tabPageComptesSal5";
            this.tabPageComptesSal5.UseVisualStyleBackColor = true;
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.errorProvider.SetError(this.label34, resources.GetString("label34.Error"));
            this.errorProvider.SetIconAlignment(this.label34, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label34.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label34, ((int)(resources.GetObject("label34.IconPadding"))));
            this.label34.Name = "label34";
            // 
            // panelComptesSal5
            // 
            resources.ApplyResources(this.panelComptesSal5, "panelComptesSal5");
            this.panelComptesSal5.Controls.Add(this.buttonComptesSal5Reset);
            this.errorProvider.SetError(this.panelComptesSal5, resources.GetString("panelComptesSal5.Error"));
            this.errorProvider.SetIconAlignment(this.panelComptesSal5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelComptesSal5.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.panelComptesSal5, ((int)(resources.GetObject("panelComptesSal5.IconPadding"))));
            this.panelComptesSal5.Name = "panelComptesSal5";
            // 
            // buttonComptesSal5Reset
            // 
            resources.ApplyResources(this.buttonComptesSal5Reset, "buttonComptesSal5Reset");
            this.errorProvider.SetError(this.buttonComptesSal5Reset, resources.GetString("buttonComptesSal5Reset.Error"));
            this.errorProvider.SetIconAlignment(this.buttonComptesSal5Reset, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonComptesSal5Reset.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.buttonComptesSal5Reset, ((int)(resources.GetObject("buttonComptesSal5Reset.IconPadding"))));
            this.buttonComptesSal5Reset.Name = "buttonComptesSal5Reset";
            this.buttonComptesSal5Reset.UseVisualStyleBackColor = true;
            this.buttonComptesSal5Reset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HandleButtonComptesReset_MouseClick);
            this.buttonComptesSal5Reset.MouseEnter += new System.EventHandler(this.HandleButtonComptesReset_MouseEnter);
            this.buttonComptesSal5Reset.MouseLeave += new System.EventHandler(this.HandleButtonComptesReset_MouseLeave);
            // 
            // tabPageComptesMisc
            // 
            resources.ApplyResources(this.tabPageComptesMisc, "tabPageComptesMisc");
            this.tabPageComptesMisc.Controls.Add(this.label35);
            this.tabPageComptesMisc.Controls.Add(this.panelComptesMisc);
            this.errorProvider.SetError(this.tabPageComptesMisc, resources.GetString("tabPageComptesMisc.Error"));
            this.errorProvider.SetIconAlignment(this.tabPageComptesMisc, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageComptesMisc.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabPageComptesMisc, ((int)(resources.GetObject("tabPageComptesMisc.IconPadding"))));
            this.tabPageComptesMisc.Name = "tabPageComptesMisc";
            this.tabPageComptesMisc.UseVisualStyleBackColor = true;
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.errorProvider.SetError(this.label35, resources.GetString("label35.Error"));
            this.errorProvider.SetIconAlignment(this.label35, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label35.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label35, ((int)(resources.GetObject("label35.IconPadding"))));
            this.label35.Name = "label35";
            // 
            // panelComptesMisc
            // 
            resources.ApplyResources(this.panelComptesMisc, "panelComptesMisc");
            this.panelComptesMisc.Controls.Add(this.buttonComptesMiscReset);
            this.errorProvider.SetError(this.panelComptesMisc, resources.GetString("panelComptesMisc.Error"));
            this.errorProvider.SetIconAlignment(this.panelComptesMisc, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelComptesMisc.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.panelComptesMisc, ((int)(resources.GetObject("panelComptesMisc.IconPadding"))));
            this.panelComptesMisc.Name = "panelComptesMisc";
            // 
            // buttonComptesMiscReset
            // 
            resources.ApplyResources(this.buttonComptesMiscReset, "buttonComptesMiscReset");
            this.errorProvider.SetError(this.buttonComptesMiscReset, resources.GetString("buttonComptesMiscReset.Error"));
            this.errorProvider.SetIconAlignment(this.buttonComptesMiscReset, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonComptesMiscReset.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.buttonComptesMiscReset, ((int)(resources.GetObject("buttonComptesMiscReset.IconPadding"))));
            this.buttonComptesMiscReset.Name = "buttonComptesMiscReset";
            this.buttonComptesMiscReset.UseVisualStyleBackColor = true;
            this.buttonComptesMiscReset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HandleButtonComptesReset_MouseClick);
            this.buttonComptesMiscReset.MouseEnter += new System.EventHandler(this.HandleButtonComptesReset_MouseEnter);
            this.buttonComptesMiscReset.MouseLeave += new System.EventHandler(this.HandleButtonComptesReset_MouseLeave);
            // 
            // label58
            // 
            resources.ApplyResources(this.label58, "label58");
            this.errorProvider.SetError(this.label58, resources.GetString("label58.Error"));
            this.errorProvider.SetIconAlignment(this.label58, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label58.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label58, ((int)(resources.GetObject("label58.IconPadding"))));
            this.label58.Name = "label58";
            // 
            // tabPageBV
            // 
            resources.ApplyResources(this.tabPageBV, "tabPageBV");
            this.tabPageBV.Controls.Add(this.button3);
            this.tabPageBV.Controls.Add(this.labelBVNuméro);
            this.tabPageBV.Controls.Add(this.textBoxBVNuméro);
            this.tabPageBV.Controls.Add(this.textBoxBVCodage2);
            this.tabPageBV.Controls.Add(this.textBoxBVCodage1);
            this.tabPageBV.Controls.Add(this.textBoxBVLigneCompteBanque);
            this.tabPageBV.Controls.Add(this.textBoxBVLignesEntreprise);
            this.tabPageBV.Controls.Add(this.textBoxBVLigneEnFaveurDe);
            this.tabPageBV.Controls.Add(this.textBoxBVLigne2);
            this.tabPageBV.Controls.Add(this.textBoxBVLigne1);
            this.tabPageBV.Controls.Add(this.panel10);
            this.tabPageBV.Controls.Add(this.panel9);
            this.tabPageBV.Controls.Add(this.label27);
            this.tabPageBV.Controls.Add(this.labelBVCodage2);
            this.tabPageBV.Controls.Add(this.labelBVCodage1);
            this.tabPageBV.Controls.Add(this.labelBVLigneCompteBanque);
            this.tabPageBV.Controls.Add(this.labelBVLignesEntreprise);
            this.tabPageBV.Controls.Add(this.labelBVLigneEnFaveurDe);
            this.tabPageBV.Controls.Add(this.labelBVLigne2);
            this.tabPageBV.Controls.Add(this.labelBVLigne1);
            this.errorProvider.SetError(this.tabPageBV, resources.GetString("tabPageBV.Error"));
            this.errorProvider.SetIconAlignment(this.tabPageBV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageBV.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabPageBV, ((int)(resources.GetObject("tabPageBV.IconPadding"))));
            this.tabPageBV.Name = "tabPageBV";
            this.tabPageBV.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.errorProvider.SetError(this.button3, resources.GetString("button3.Error"));
            this.errorProvider.SetIconAlignment(this.button3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.button3, ((int)(resources.GetObject("button3.IconPadding"))));
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // labelBVNuméro
            // 
            resources.ApplyResources(this.labelBVNuméro, "labelBVNuméro");
            this.errorProvider.SetError(this.labelBVNuméro, resources.GetString("labelBVNuméro.Error"));
            this.errorProvider.SetIconAlignment(this.labelBVNuméro, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelBVNuméro.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelBVNuméro, ((int)(resources.GetObject("labelBVNuméro.IconPadding"))));
            this.labelBVNuméro.Name = "labelBVNuméro";
            // 
            // textBoxBVNuméro
            // 
            resources.ApplyResources(this.textBoxBVNuméro, "textBoxBVNuméro");
            this.errorProvider.SetError(this.textBoxBVNuméro, resources.GetString("textBoxBVNuméro.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxBVNuméro, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxBVNuméro.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxBVNuméro, ((int)(resources.GetObject("textBoxBVNuméro.IconPadding"))));
            this.textBoxBVNuméro.Name = "textBoxBVNuméro";
            // 
            // textBoxBVCodage2
            // 
            resources.ApplyResources(this.textBoxBVCodage2, "textBoxBVCodage2");
            this.errorProvider.SetError(this.textBoxBVCodage2, resources.GetString("textBoxBVCodage2.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxBVCodage2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxBVCodage2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxBVCodage2, ((int)(resources.GetObject("textBoxBVCodage2.IconPadding"))));
            this.textBoxBVCodage2.Name = "textBoxBVCodage2";
            // 
            // textBoxBVCodage1
            // 
            resources.ApplyResources(this.textBoxBVCodage1, "textBoxBVCodage1");
            this.errorProvider.SetError(this.textBoxBVCodage1, resources.GetString("textBoxBVCodage1.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxBVCodage1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxBVCodage1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxBVCodage1, ((int)(resources.GetObject("textBoxBVCodage1.IconPadding"))));
            this.textBoxBVCodage1.Name = "textBoxBVCodage1";
            // 
            // textBoxBVLigneCompteBanque
            // 
            resources.ApplyResources(this.textBoxBVLigneCompteBanque, "textBoxBVLigneCompteBanque");
            this.errorProvider.SetError(this.textBoxBVLigneCompteBanque, resources.GetString("textBoxBVLigneCompteBanque.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxBVLigneCompteBanque, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxBVLigneCompteBanque.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxBVLigneCompteBanque, ((int)(resources.GetObject("textBoxBVLigneCompteBanque.IconPadding"))));
            this.textBoxBVLigneCompteBanque.Name = "textBoxBVLigneCompteBanque";
            // 
            // textBoxBVLignesEntreprise
            // 
            resources.ApplyResources(this.textBoxBVLignesEntreprise, "textBoxBVLignesEntreprise");
            this.errorProvider.SetError(this.textBoxBVLignesEntreprise, resources.GetString("textBoxBVLignesEntreprise.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxBVLignesEntreprise, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxBVLignesEntreprise.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxBVLignesEntreprise, ((int)(resources.GetObject("textBoxBVLignesEntreprise.IconPadding"))));
            this.textBoxBVLignesEntreprise.Name = "textBoxBVLignesEntreprise";
            // 
            // textBoxBVLigneEnFaveurDe
            // 
            resources.ApplyResources(this.textBoxBVLigneEnFaveurDe, "textBoxBVLigneEnFaveurDe");
            this.errorProvider.SetError(this.textBoxBVLigneEnFaveurDe, resources.GetString("textBoxBVLigneEnFaveurDe.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxBVLigneEnFaveurDe, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxBVLigneEnFaveurDe.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxBVLigneEnFaveurDe, ((int)(resources.GetObject("textBoxBVLigneEnFaveurDe.IconPadding"))));
            this.textBoxBVLigneEnFaveurDe.Name = "textBoxBVLigneEnFaveurDe";
            // 
            // textBoxBVLigne2
            // 
            resources.ApplyResources(this.textBoxBVLigne2, "textBoxBVLigne2");
            this.errorProvider.SetError(this.textBoxBVLigne2, resources.GetString("textBoxBVLigne2.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxBVLigne2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxBVLigne2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxBVLigne2, ((int)(resources.GetObject("textBoxBVLigne2.IconPadding"))));
            this.textBoxBVLigne2.Name = "textBoxBVLigne2";
            // 
            // textBoxBVLigne1
            // 
            resources.ApplyResources(this.textBoxBVLigne1, "textBoxBVLigne1");
            this.errorProvider.SetError(this.textBoxBVLigne1, resources.GetString("textBoxBVLigne1.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxBVLigne1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxBVLigne1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxBVLigne1, ((int)(resources.GetObject("textBoxBVLigne1.IconPadding"))));
            this.textBoxBVLigne1.Name = "textBoxBVLigne1";
            // 
            // panel10
            // 
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Controls.Add(this.radioButtonBVEntrepriseAutre);
            this.panel10.Controls.Add(this.radioButtonBVEntrepriseDefaut);
            this.errorProvider.SetError(this.panel10, resources.GetString("panel10.Error"));
            this.errorProvider.SetIconAlignment(this.panel10, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel10.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.panel10, ((int)(resources.GetObject("panel10.IconPadding"))));
            this.panel10.Name = "panel10";
            // 
            // radioButtonBVEntrepriseAutre
            // 
            resources.ApplyResources(this.radioButtonBVEntrepriseAutre, "radioButtonBVEntrepriseAutre");
            this.errorProvider.SetError(this.radioButtonBVEntrepriseAutre, resources.GetString("radioButtonBVEntrepriseAutre.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonBVEntrepriseAutre, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonBVEntrepriseAutre.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonBVEntrepriseAutre, ((int)(resources.GetObject("radioButtonBVEntrepriseAutre.IconPadding"))));
            this.radioButtonBVEntrepriseAutre.Name = "radioButtonBVEntrepriseAutre";
            this.radioButtonBVEntrepriseAutre.TabStop = true;
            this.radioButtonBVEntrepriseAutre.UseVisualStyleBackColor = true;
            // 
            // radioButtonBVEntrepriseDefaut
            // 
            resources.ApplyResources(this.radioButtonBVEntrepriseDefaut, "radioButtonBVEntrepriseDefaut");
            this.errorProvider.SetError(this.radioButtonBVEntrepriseDefaut, resources.GetString("radioButtonBVEntrepriseDefaut.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonBVEntrepriseDefaut, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonBVEntrepriseDefaut.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonBVEntrepriseDefaut, ((int)(resources.GetObject("radioButtonBVEntrepriseDefaut.IconPadding"))));
            this.radioButtonBVEntrepriseDefaut.Name = "radioButtonBVEntrepriseDefaut";
            this.radioButtonBVEntrepriseDefaut.TabStop = true;
            this.radioButtonBVEntrepriseDefaut.UseVisualStyleBackColor = true;
            // 
            // panel9
            // 
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Controls.Add(this.radioButtonBVPostFinance);
            this.panel9.Controls.Add(this.radioButtonBVBanque);
            this.errorProvider.SetError(this.panel9, resources.GetString("panel9.Error"));
            this.errorProvider.SetIconAlignment(this.panel9, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel9.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.panel9, ((int)(resources.GetObject("panel9.IconPadding"))));
            this.panel9.Name = "panel9";
            // 
            // radioButtonBVPostFinance
            // 
            resources.ApplyResources(this.radioButtonBVPostFinance, "radioButtonBVPostFinance");
            this.errorProvider.SetError(this.radioButtonBVPostFinance, resources.GetString("radioButtonBVPostFinance.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonBVPostFinance, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonBVPostFinance.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonBVPostFinance, ((int)(resources.GetObject("radioButtonBVPostFinance.IconPadding"))));
            this.radioButtonBVPostFinance.Name = "radioButtonBVPostFinance";
            this.radioButtonBVPostFinance.TabStop = true;
            this.radioButtonBVPostFinance.UseVisualStyleBackColor = true;
            // 
            // radioButtonBVBanque
            // 
            resources.ApplyResources(this.radioButtonBVBanque, "radioButtonBVBanque");
            this.errorProvider.SetError(this.radioButtonBVBanque, resources.GetString("radioButtonBVBanque.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonBVBanque, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonBVBanque.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonBVBanque, ((int)(resources.GetObject("radioButtonBVBanque.IconPadding"))));
            this.radioButtonBVBanque.Name = "radioButtonBVBanque";
            this.radioButtonBVBanque.TabStop = true;
            this.radioButtonBVBanque.UseVisualStyleBackColor = true;
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.errorProvider.SetError(this.label27, resources.GetString("label27.Error"));
            this.errorProvider.SetIconAlignment(this.label27, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label27.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label27, ((int)(resources.GetObject("label27.IconPadding"))));
            this.label27.Name = "label27";
            // 
            // labelBVCodage2
            // 
            resources.ApplyResources(this.labelBVCodage2, "labelBVCodage2");
            this.errorProvider.SetError(this.labelBVCodage2, resources.GetString("labelBVCodage2.Error"));
            this.errorProvider.SetIconAlignment(this.labelBVCodage2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelBVCodage2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelBVCodage2, ((int)(resources.GetObject("labelBVCodage2.IconPadding"))));
            this.labelBVCodage2.Name = "labelBVCodage2";
            // 
            // labelBVCodage1
            // 
            resources.ApplyResources(this.labelBVCodage1, "labelBVCodage1");
            this.errorProvider.SetError(this.labelBVCodage1, resources.GetString("labelBVCodage1.Error"));
            this.errorProvider.SetIconAlignment(this.labelBVCodage1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelBVCodage1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelBVCodage1, ((int)(resources.GetObject("labelBVCodage1.IconPadding"))));
            this.labelBVCodage1.Name = "labelBVCodage1";
            // 
            // labelBVLigneCompteBanque
            // 
            resources.ApplyResources(this.labelBVLigneCompteBanque, "labelBVLigneCompteBanque");
            this.errorProvider.SetError(this.labelBVLigneCompteBanque, resources.GetString("labelBVLigneCompteBanque.Error"));
            this.errorProvider.SetIconAlignment(this.labelBVLigneCompteBanque, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelBVLigneCompteBanque.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelBVLigneCompteBanque, ((int)(resources.GetObject("labelBVLigneCompteBanque.IconPadding"))));
            this.labelBVLigneCompteBanque.Name = "labelBVLigneCompteBanque";
            // 
            // labelBVLignesEntreprise
            // 
            resources.ApplyResources(this.labelBVLignesEntreprise, "labelBVLignesEntreprise");
            this.errorProvider.SetError(this.labelBVLignesEntreprise, resources.GetString("labelBVLignesEntreprise.Error"));
            this.errorProvider.SetIconAlignment(this.labelBVLignesEntreprise, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelBVLignesEntreprise.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelBVLignesEntreprise, ((int)(resources.GetObject("labelBVLignesEntreprise.IconPadding"))));
            this.labelBVLignesEntreprise.Name = "labelBVLignesEntreprise";
            // 
            // labelBVLigneEnFaveurDe
            // 
            resources.ApplyResources(this.labelBVLigneEnFaveurDe, "labelBVLigneEnFaveurDe");
            this.errorProvider.SetError(this.labelBVLigneEnFaveurDe, resources.GetString("labelBVLigneEnFaveurDe.Error"));
            this.errorProvider.SetIconAlignment(this.labelBVLigneEnFaveurDe, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelBVLigneEnFaveurDe.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelBVLigneEnFaveurDe, ((int)(resources.GetObject("labelBVLigneEnFaveurDe.IconPadding"))));
            this.labelBVLigneEnFaveurDe.Name = "labelBVLigneEnFaveurDe";
            // 
            // labelBVLigne2
            // 
            resources.ApplyResources(this.labelBVLigne2, "labelBVLigne2");
            this.errorProvider.SetError(this.labelBVLigne2, resources.GetString("labelBVLigne2.Error"));
            this.errorProvider.SetIconAlignment(this.labelBVLigne2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelBVLigne2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelBVLigne2, ((int)(resources.GetObject("labelBVLigne2.IconPadding"))));
            this.labelBVLigne2.Name = "labelBVLigne2";
            // 
            // labelBVLigne1
            // 
            resources.ApplyResources(this.labelBVLigne1, "labelBVLigne1");
            this.errorProvider.SetError(this.labelBVLigne1, resources.GetString("labelBVLigne1.Error"));
            this.errorProvider.SetIconAlignment(this.labelBVLigne1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelBVLigne1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelBVLigne1, ((int)(resources.GetObject("labelBVLigne1.IconPadding"))));
            this.labelBVLigne1.Name = "labelBVLigne1";
            // 
            // tabPageBVR
            // 
            resources.ApplyResources(this.tabPageBVR, "tabPageBVR");
            this.tabPageBVR.Controls.Add(this.button2);
            this.tabPageBVR.Controls.Add(this.checkBoxBVRAV);
            this.tabPageBVR.Controls.Add(this.labelBVRResumeAV);
            this.tabPageBVR.Controls.Add(this.panel8);
            this.tabPageBVR.Controls.Add(this.buttonBVRParcourir);
            this.tabPageBVR.Controls.Add(this.panel7);
            this.tabPageBVR.Controls.Add(this.label26);
            this.tabPageBVR.Controls.Add(this.labelBVRIndex);
            this.tabPageBVR.Controls.Add(this.labelBVRCompte);
            this.tabPageBVR.Controls.Add(this.comboBoxBVRCompte);
            this.tabPageBVR.Controls.Add(this.buttonBVR2);
            this.tabPageBVR.Controls.Add(this.buttonBVR1);
            this.tabPageBVR.Controls.Add(this.buttonBVR0);
            this.tabPageBVR.Controls.Add(this.labelBVRLigneCompteBanque);
            this.tabPageBVR.Controls.Add(this.textBoxBVRLigneCompteBanque);
            this.tabPageBVR.Controls.Add(this.textBoxBVRLigneEnFaveurDe);
            this.tabPageBVR.Controls.Add(this.textBoxBVRLigne2);
            this.tabPageBVR.Controls.Add(this.textBoxBVRLigne1);
            this.tabPageBVR.Controls.Add(this.textBoxBVRLignesEntreprise);
            this.tabPageBVR.Controls.Add(this.textBoxBVRChemin);
            this.tabPageBVR.Controls.Add(this.textBoxBVRFixe);
            this.tabPageBVR.Controls.Add(this.textBoxBVRNuméro);
            this.tabPageBVR.Controls.Add(this.labelBVRLigneEnFaveurDe);
            this.tabPageBVR.Controls.Add(this.labelBVRLigne2);
            this.tabPageBVR.Controls.Add(this.labelBVRLigne1);
            this.tabPageBVR.Controls.Add(this.labelBVRLignesEntreprise);
            this.tabPageBVR.Controls.Add(this.labelBVRChemin);
            this.tabPageBVR.Controls.Add(this.labelBVRFixe);
            this.tabPageBVR.Controls.Add(this.labelBVRNuméro);
            this.tabPageBVR.Controls.Add(this.separator2);
            this.errorProvider.SetError(this.tabPageBVR, resources.GetString("tabPageBVR.Error"));
            this.errorProvider.SetIconAlignment(this.tabPageBVR, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageBVR.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabPageBVR, ((int)(resources.GetObject("tabPageBVR.IconPadding"))));
            this.tabPageBVR.Name = "tabPageBVR";
            this.tabPageBVR.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.errorProvider.SetError(this.button2, resources.GetString("button2.Error"));
            this.errorProvider.SetIconAlignment(this.button2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.button2, ((int)(resources.GetObject("button2.IconPadding"))));
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // checkBoxBVRAV
            // 
            resources.ApplyResources(this.checkBoxBVRAV, "checkBoxBVRAV");
            this.errorProvider.SetError(this.checkBoxBVRAV, resources.GetString("checkBoxBVRAV.Error"));
            this.errorProvider.SetIconAlignment(this.checkBoxBVRAV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkBoxBVRAV.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.checkBoxBVRAV, ((int)(resources.GetObject("checkBoxBVRAV.IconPadding"))));
            this.checkBoxBVRAV.Name = "checkBoxBVRAV";
            this.checkBoxBVRAV.UseVisualStyleBackColor = true;
            // 
            // labelBVRResumeAV
            // 
            resources.ApplyResources(this.labelBVRResumeAV, "labelBVRResumeAV");
            this.errorProvider.SetError(this.labelBVRResumeAV, resources.GetString("labelBVRResumeAV.Error"));
            this.errorProvider.SetIconAlignment(this.labelBVRResumeAV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelBVRResumeAV.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelBVRResumeAV, ((int)(resources.GetObject("labelBVRResumeAV.IconPadding"))));
            this.labelBVRResumeAV.Name = "labelBVRResumeAV";
            // 
            // panel8
            // 
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Controls.Add(this.radioButtonBVREntrepriseAutre);
            this.panel8.Controls.Add(this.radioButtonBVREntrepriseDefaut);
            this.errorProvider.SetError(this.panel8, resources.GetString("panel8.Error"));
            this.errorProvider.SetIconAlignment(this.panel8, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel8.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.panel8, ((int)(resources.GetObject("panel8.IconPadding"))));
            this.panel8.Name = "panel8";
            // 
            // radioButtonBVREntrepriseAutre
            // 
            resources.ApplyResources(this.radioButtonBVREntrepriseAutre, "radioButtonBVREntrepriseAutre");
            this.errorProvider.SetError(this.radioButtonBVREntrepriseAutre, resources.GetString("radioButtonBVREntrepriseAutre.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonBVREntrepriseAutre, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonBVREntrepriseAutre.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonBVREntrepriseAutre, ((int)(resources.GetObject("radioButtonBVREntrepriseAutre.IconPadding"))));
            this.radioButtonBVREntrepriseAutre.Name = "radioButtonBVREntrepriseAutre";
            this.radioButtonBVREntrepriseAutre.TabStop = true;
            this.radioButtonBVREntrepriseAutre.UseVisualStyleBackColor = true;
            // 
            // radioButtonBVREntrepriseDefaut
            // 
            resources.ApplyResources(this.radioButtonBVREntrepriseDefaut, "radioButtonBVREntrepriseDefaut");
            this.errorProvider.SetError(this.radioButtonBVREntrepriseDefaut, resources.GetString("radioButtonBVREntrepriseDefaut.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonBVREntrepriseDefaut, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonBVREntrepriseDefaut.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonBVREntrepriseDefaut, ((int)(resources.GetObject("radioButtonBVREntrepriseDefaut.IconPadding"))));
            this.radioButtonBVREntrepriseDefaut.Name = "radioButtonBVREntrepriseDefaut";
            this.radioButtonBVREntrepriseDefaut.TabStop = true;
            this.radioButtonBVREntrepriseDefaut.UseVisualStyleBackColor = true;
            // 
            // buttonBVRParcourir
            // 
            resources.ApplyResources(this.buttonBVRParcourir, "buttonBVRParcourir");
            this.errorProvider.SetError(this.buttonBVRParcourir, resources.GetString("buttonBVRParcourir.Error"));
            this.errorProvider.SetIconAlignment(this.buttonBVRParcourir, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonBVRParcourir.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.buttonBVRParcourir, ((int)(resources.GetObject("buttonBVRParcourir.IconPadding"))));
            this.buttonBVRParcourir.Name = "buttonBVRParcourir";
            this.buttonBVRParcourir.UseVisualStyleBackColor = true;
            this.buttonBVRParcourir.Click += new System.EventHandler(this.buttonBVRParcourir_Click);
            // 
            // panel7
            // 
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Controls.Add(this.radioButtonBVRPostFinance);
            this.panel7.Controls.Add(this.radioButtonBVRBanque);
            this.errorProvider.SetError(this.panel7, resources.GetString("panel7.Error"));
            this.errorProvider.SetIconAlignment(this.panel7, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel7.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.panel7, ((int)(resources.GetObject("panel7.IconPadding"))));
            this.panel7.Name = "panel7";
            // 
            // radioButtonBVRPostFinance
            // 
            resources.ApplyResources(this.radioButtonBVRPostFinance, "radioButtonBVRPostFinance");
            this.errorProvider.SetError(this.radioButtonBVRPostFinance, resources.GetString("radioButtonBVRPostFinance.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonBVRPostFinance, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonBVRPostFinance.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonBVRPostFinance, ((int)(resources.GetObject("radioButtonBVRPostFinance.IconPadding"))));
            this.radioButtonBVRPostFinance.Name = "radioButtonBVRPostFinance";
            this.radioButtonBVRPostFinance.TabStop = true;
            this.radioButtonBVRPostFinance.UseVisualStyleBackColor = true;
            // 
            // radioButtonBVRBanque
            // 
            resources.ApplyResources(this.radioButtonBVRBanque, "radioButtonBVRBanque");
            this.errorProvider.SetError(this.radioButtonBVRBanque, resources.GetString("radioButtonBVRBanque.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonBVRBanque, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonBVRBanque.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonBVRBanque, ((int)(resources.GetObject("radioButtonBVRBanque.IconPadding"))));
            this.radioButtonBVRBanque.Name = "radioButtonBVRBanque";
            this.radioButtonBVRBanque.TabStop = true;
            this.radioButtonBVRBanque.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.errorProvider.SetError(this.label26, resources.GetString("label26.Error"));
            this.errorProvider.SetIconAlignment(this.label26, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label26.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label26, ((int)(resources.GetObject("label26.IconPadding"))));
            this.label26.Name = "label26";
            // 
            // labelBVRIndex
            // 
            resources.ApplyResources(this.labelBVRIndex, "labelBVRIndex");
            this.errorProvider.SetError(this.labelBVRIndex, resources.GetString("labelBVRIndex.Error"));
            this.errorProvider.SetIconAlignment(this.labelBVRIndex, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelBVRIndex.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelBVRIndex, ((int)(resources.GetObject("labelBVRIndex.IconPadding"))));
            this.labelBVRIndex.Name = "labelBVRIndex";
            // 
            // labelBVRCompte
            // 
            resources.ApplyResources(this.labelBVRCompte, "labelBVRCompte");
            this.errorProvider.SetError(this.labelBVRCompte, resources.GetString("labelBVRCompte.Error"));
            this.errorProvider.SetIconAlignment(this.labelBVRCompte, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelBVRCompte.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelBVRCompte, ((int)(resources.GetObject("labelBVRCompte.IconPadding"))));
            this.labelBVRCompte.Name = "labelBVRCompte";
            // 
            // comboBoxBVRCompte
            // 
            resources.ApplyResources(this.comboBoxBVRCompte, "comboBoxBVRCompte");
            this.comboBoxBVRCompte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider.SetError(this.comboBoxBVRCompte, resources.GetString("comboBoxBVRCompte.Error"));
            this.comboBoxBVRCompte.FormattingEnabled = true;
            this.errorProvider.SetIconAlignment(this.comboBoxBVRCompte, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboBoxBVRCompte.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.comboBoxBVRCompte, ((int)(resources.GetObject("comboBoxBVRCompte.IconPadding"))));
            this.comboBoxBVRCompte.Name = "comboBoxBVRCompte";
            // 
            // buttonBVR2
            // 
            resources.ApplyResources(this.buttonBVR2, "buttonBVR2");
            this.errorProvider.SetError(this.buttonBVR2, resources.GetString("buttonBVR2.Error"));
            this.errorProvider.SetIconAlignment(this.buttonBVR2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonBVR2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.buttonBVR2, ((int)(resources.GetObject("buttonBVR2.IconPadding"))));
            this.buttonBVR2.Name = "buttonBVR2";
            this.buttonBVR2.UseVisualStyleBackColor = true;
            this.buttonBVR2.Click += new System.EventHandler(this.buttonBVR2_Click);
            // 
            // buttonBVR1
            // 
            resources.ApplyResources(this.buttonBVR1, "buttonBVR1");
            this.errorProvider.SetError(this.buttonBVR1, resources.GetString("buttonBVR1.Error"));
            this.errorProvider.SetIconAlignment(this.buttonBVR1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonBVR1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.buttonBVR1, ((int)(resources.GetObject("buttonBVR1.IconPadding"))));
            this.buttonBVR1.Name = "buttonBVR1";
            this.buttonBVR1.UseVisualStyleBackColor = true;
            this.buttonBVR1.Click += new System.EventHandler(this.buttonBVR1_Click);
            // 
            // buttonBVR0
            // 
            resources.ApplyResources(this.buttonBVR0, "buttonBVR0");
            this.buttonBVR0.BackColor = System.Drawing.Color.Transparent;
            this.errorProvider.SetError(this.buttonBVR0, resources.GetString("buttonBVR0.Error"));
            this.errorProvider.SetIconAlignment(this.buttonBVR0, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonBVR0.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.buttonBVR0, ((int)(resources.GetObject("buttonBVR0.IconPadding"))));
            this.buttonBVR0.Name = "buttonBVR0";
            this.buttonBVR0.UseVisualStyleBackColor = false;
            this.buttonBVR0.Click += new System.EventHandler(this.buttonBVR0_Click);
            // 
            // labelBVRLigneCompteBanque
            // 
            resources.ApplyResources(this.labelBVRLigneCompteBanque, "labelBVRLigneCompteBanque");
            this.errorProvider.SetError(this.labelBVRLigneCompteBanque, resources.GetString("labelBVRLigneCompteBanque.Error"));
            this.errorProvider.SetIconAlignment(this.labelBVRLigneCompteBanque, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelBVRLigneCompteBanque.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelBVRLigneCompteBanque, ((int)(resources.GetObject("labelBVRLigneCompteBanque.IconPadding"))));
            this.labelBVRLigneCompteBanque.Name = "labelBVRLigneCompteBanque";
            // 
            // textBoxBVRLigneCompteBanque
            // 
            resources.ApplyResources(this.textBoxBVRLigneCompteBanque, "textBoxBVRLigneCompteBanque");
            this.errorProvider.SetError(this.textBoxBVRLigneCompteBanque, resources.GetString("textBoxBVRLigneCompteBanque.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxBVRLigneCompteBanque, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxBVRLigneCompteBanque.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxBVRLigneCompteBanque, ((int)(resources.GetObject("textBoxBVRLigneCompteBanque.IconPadding"))));
            this.textBoxBVRLigneCompteBanque.Name = "textBoxBVRLigneCompteBanque";
            // 
            // textBoxBVRLigneEnFaveurDe
            // 
            resources.ApplyResources(this.textBoxBVRLigneEnFaveurDe, "textBoxBVRLigneEnFaveurDe");
            this.errorProvider.SetError(this.textBoxBVRLigneEnFaveurDe, resources.GetString("textBoxBVRLigneEnFaveurDe.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxBVRLigneEnFaveurDe, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxBVRLigneEnFaveurDe.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxBVRLigneEnFaveurDe, ((int)(resources.GetObject("textBoxBVRLigneEnFaveurDe.IconPadding"))));
            this.textBoxBVRLigneEnFaveurDe.Name = "textBoxBVRLigneEnFaveurDe";
            // 
            // textBoxBVRLigne2
            // 
            resources.ApplyResources(this.textBoxBVRLigne2, "textBoxBVRLigne2");
            this.errorProvider.SetError(this.textBoxBVRLigne2, resources.GetString("textBoxBVRLigne2.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxBVRLigne2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxBVRLigne2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxBVRLigne2, ((int)(resources.GetObject("textBoxBVRLigne2.IconPadding"))));
            this.textBoxBVRLigne2.Name = "textBoxBVRLigne2";
            // 
            // textBoxBVRLigne1
            // 
            resources.ApplyResources(this.textBoxBVRLigne1, "textBoxBVRLigne1");
            this.errorProvider.SetError(this.textBoxBVRLigne1, resources.GetString("textBoxBVRLigne1.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxBVRLigne1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxBVRLigne1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxBVRLigne1, ((int)(resources.GetObject("textBoxBVRLigne1.IconPadding"))));
            this.textBoxBVRLigne1.Name = "textBoxBVRLigne1";
            // 
            // textBoxBVRLignesEntreprise
            // 
            resources.ApplyResources(this.textBoxBVRLignesEntreprise, "textBoxBVRLignesEntreprise");
            this.errorProvider.SetError(this.textBoxBVRLignesEntreprise, resources.GetString("textBoxBVRLignesEntreprise.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxBVRLignesEntreprise, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxBVRLignesEntreprise.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxBVRLignesEntreprise, ((int)(resources.GetObject("textBoxBVRLignesEntreprise.IconPadding"))));
            this.textBoxBVRLignesEntreprise.Name = "textBoxBVRLignesEntreprise";
            // 
            // textBoxBVRChemin
            // 
            resources.ApplyResources(this.textBoxBVRChemin, "textBoxBVRChemin");
            this.errorProvider.SetError(this.textBoxBVRChemin, resources.GetString("textBoxBVRChemin.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxBVRChemin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxBVRChemin.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxBVRChemin, ((int)(resources.GetObject("textBoxBVRChemin.IconPadding"))));
            this.textBoxBVRChemin.Name = "textBoxBVRChemin";
            this.textBoxBVRChemin.ReadOnly = true;
            // 
            // textBoxBVRFixe
            // 
            resources.ApplyResources(this.textBoxBVRFixe, "textBoxBVRFixe");
            this.errorProvider.SetError(this.textBoxBVRFixe, resources.GetString("textBoxBVRFixe.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxBVRFixe, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxBVRFixe.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxBVRFixe, ((int)(resources.GetObject("textBoxBVRFixe.IconPadding"))));
            this.textBoxBVRFixe.Name = "textBoxBVRFixe";
            // 
            // textBoxBVRNuméro
            // 
            resources.ApplyResources(this.textBoxBVRNuméro, "textBoxBVRNuméro");
            this.errorProvider.SetError(this.textBoxBVRNuméro, resources.GetString("textBoxBVRNuméro.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxBVRNuméro, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxBVRNuméro.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxBVRNuméro, ((int)(resources.GetObject("textBoxBVRNuméro.IconPadding"))));
            this.textBoxBVRNuméro.Name = "textBoxBVRNuméro";
            // 
            // labelBVRLigneEnFaveurDe
            // 
            resources.ApplyResources(this.labelBVRLigneEnFaveurDe, "labelBVRLigneEnFaveurDe");
            this.errorProvider.SetError(this.labelBVRLigneEnFaveurDe, resources.GetString("labelBVRLigneEnFaveurDe.Error"));
            this.errorProvider.SetIconAlignment(this.labelBVRLigneEnFaveurDe, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelBVRLigneEnFaveurDe.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelBVRLigneEnFaveurDe, ((int)(resources.GetObject("labelBVRLigneEnFaveurDe.IconPadding"))));
            this.labelBVRLigneEnFaveurDe.Name = "labelBVRLigneEnFaveurDe";
            // 
            // labelBVRLigne2
            // 
            resources.ApplyResources(this.labelBVRLigne2, "labelBVRLigne2");
            this.errorProvider.SetError(this.labelBVRLigne2, resources.GetString("labelBVRLigne2.Error"));
            this.errorProvider.SetIconAlignment(this.labelBVRLigne2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelBVRLigne2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelBVRLigne2, ((int)(resources.GetObject("labelBVRLigne2.IconPadding"))));
            this.labelBVRLigne2.Name = "labelBVRLigne2";
            // 
            // labelBVRLigne1
            // 
            resources.ApplyResources(this.labelBVRLigne1, "labelBVRLigne1");
            this.errorProvider.SetError(this.labelBVRLigne1, resources.GetString("labelBVRLigne1.Error"));
            this.errorProvider.SetIconAlignment(this.labelBVRLigne1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelBVRLigne1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelBVRLigne1, ((int)(resources.GetObject("labelBVRLigne1.IconPadding"))));
            this.labelBVRLigne1.Name = "labelBVRLigne1";
            // 
            // labelBVRLignesEntreprise
            // 
            resources.ApplyResources(this.labelBVRLignesEntreprise, "labelBVRLignesEntreprise");
            this.errorProvider.SetError(this.labelBVRLignesEntreprise, resources.GetString("labelBVRLignesEntreprise.Error"));
            this.errorProvider.SetIconAlignment(this.labelBVRLignesEntreprise, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelBVRLignesEntreprise.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelBVRLignesEntreprise, ((int)(resources.GetObject("labelBVRLignesEntreprise.IconPadding"))));
            this.labelBVRLignesEntreprise.Name = "labelBVRLignesEntreprise";
            // 
            // labelBVRChemin
            // 
            resources.ApplyResources(this.labelBVRChemin, "labelBVRChemin");
            this.errorProvider.SetError(this.labelBVRChemin, resources.GetString("labelBVRChemin.Error"));
            this.errorProvider.SetIconAlignment(this.labelBVRChemin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelBVRChemin.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelBVRChemin, ((int)(resources.GetObject("labelBVRChemin.IconPadding"))));
            this.labelBVRChemin.Name = "labelBVRChemin";
            // 
            // labelBVRFixe
            // 
            resources.ApplyResources(this.labelBVRFixe, "labelBVRFixe");
            this.errorProvider.SetError(this.labelBVRFixe, resources.GetString("labelBVRFixe.Error"));
            this.errorProvider.SetIconAlignment(this.labelBVRFixe, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelBVRFixe.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelBVRFixe, ((int)(resources.GetObject("labelBVRFixe.IconPadding"))));
            this.labelBVRFixe.Name = "labelBVRFixe";
            // 
            // labelBVRNuméro
            // 
            resources.ApplyResources(this.labelBVRNuméro, "labelBVRNuméro");
            this.errorProvider.SetError(this.labelBVRNuméro, resources.GetString("labelBVRNuméro.Error"));
            this.errorProvider.SetIconAlignment(this.labelBVRNuméro, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelBVRNuméro.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelBVRNuméro, ((int)(resources.GetObject("labelBVRNuméro.IconPadding"))));
            this.labelBVRNuméro.Name = "labelBVRNuméro";
            // 
            // tabPageDTA
            // 
            resources.ApplyResources(this.tabPageDTA, "tabPageDTA");
            this.tabPageDTA.Controls.Add(this.separator1);
            this.tabPageDTA.Controls.Add(this.labelDTAResumeSalaires);
            this.tabPageDTA.Controls.Add(this.labelDTAResumeAV);
            this.tabPageDTA.Controls.Add(this.label13);
            this.tabPageDTA.Controls.Add(this.checkBoxDTASalaires);
            this.tabPageDTA.Controls.Add(this.checkBoxDTAAV);
            this.tabPageDTA.Controls.Add(this.panel6);
            this.tabPageDTA.Controls.Add(this.panel5);
            this.tabPageDTA.Controls.Add(this.buttonDTAParcourir);
            this.tabPageDTA.Controls.Add(this.labelDTAIndex);
            this.tabPageDTA.Controls.Add(this.buttonDTA4);
            this.tabPageDTA.Controls.Add(this.labelDTACompte);
            this.tabPageDTA.Controls.Add(this.comboBoxDTACompte);
            this.tabPageDTA.Controls.Add(this.buttonDTA3);
            this.tabPageDTA.Controls.Add(this.buttonDTA2);
            this.tabPageDTA.Controls.Add(this.buttonDTA1);
            this.tabPageDTA.Controls.Add(this.buttonDTA0);
            this.tabPageDTA.Controls.Add(this.labelDTAChemin);
            this.tabPageDTA.Controls.Add(this.textBoxDTAChemin);
            this.tabPageDTA.Controls.Add(this.textBoxDTAAdresse);
            this.tabPageDTA.Controls.Add(this.textBoxDTANuméro);
            this.tabPageDTA.Controls.Add(this.labelDTAAdresse);
            this.tabPageDTA.Controls.Add(this.labelDTANuméro);
            this.errorProvider.SetError(this.tabPageDTA, resources.GetString("tabPageDTA.Error"));
            this.errorProvider.SetIconAlignment(this.tabPageDTA, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageDTA.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabPageDTA, ((int)(resources.GetObject("tabPageDTA.IconPadding"))));
            this.tabPageDTA.Name = "tabPageDTA";
            this.tabPageDTA.UseVisualStyleBackColor = true;
            // 
            // labelDTAResumeSalaires
            // 
            resources.ApplyResources(this.labelDTAResumeSalaires, "labelDTAResumeSalaires");
            this.errorProvider.SetError(this.labelDTAResumeSalaires, resources.GetString("labelDTAResumeSalaires.Error"));
            this.errorProvider.SetIconAlignment(this.labelDTAResumeSalaires, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelDTAResumeSalaires.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelDTAResumeSalaires, ((int)(resources.GetObject("labelDTAResumeSalaires.IconPadding"))));
            this.labelDTAResumeSalaires.Name = "labelDTAResumeSalaires";
            // 
            // labelDTAResumeAV
            // 
            resources.ApplyResources(this.labelDTAResumeAV, "labelDTAResumeAV");
            this.errorProvider.SetError(this.labelDTAResumeAV, resources.GetString("labelDTAResumeAV.Error"));
            this.errorProvider.SetIconAlignment(this.labelDTAResumeAV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelDTAResumeAV.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelDTAResumeAV, ((int)(resources.GetObject("labelDTAResumeAV.IconPadding"))));
            this.labelDTAResumeAV.Name = "labelDTAResumeAV";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.errorProvider.SetError(this.label13, resources.GetString("label13.Error"));
            this.errorProvider.SetIconAlignment(this.label13, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label13.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label13, ((int)(resources.GetObject("label13.IconPadding"))));
            this.label13.Name = "label13";
            // 
            // checkBoxDTASalaires
            // 
            resources.ApplyResources(this.checkBoxDTASalaires, "checkBoxDTASalaires");
            this.errorProvider.SetError(this.checkBoxDTASalaires, resources.GetString("checkBoxDTASalaires.Error"));
            this.errorProvider.SetIconAlignment(this.checkBoxDTASalaires, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkBoxDTASalaires.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.checkBoxDTASalaires, ((int)(resources.GetObject("checkBoxDTASalaires.IconPadding"))));
            this.checkBoxDTASalaires.Name = "checkBoxDTASalaires";
            this.checkBoxDTASalaires.UseVisualStyleBackColor = true;
            // 
            // checkBoxDTAAV
            // 
            resources.ApplyResources(this.checkBoxDTAAV, "checkBoxDTAAV");
            this.errorProvider.SetError(this.checkBoxDTAAV, resources.GetString("checkBoxDTAAV.Error"));
            this.errorProvider.SetIconAlignment(this.checkBoxDTAAV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkBoxDTAAV.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.checkBoxDTAAV, ((int)(resources.GetObject("checkBoxDTAAV.IconPadding"))));
            this.checkBoxDTAAV.Name = "checkBoxDTAAV";
            this.checkBoxDTAAV.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Controls.Add(this.radioButtonDTAAdresseAutre);
            this.panel6.Controls.Add(this.radioButtonDTAAdresseDefaut);
            this.errorProvider.SetError(this.panel6, resources.GetString("panel6.Error"));
            this.errorProvider.SetIconAlignment(this.panel6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel6.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.panel6, ((int)(resources.GetObject("panel6.IconPadding"))));
            this.panel6.Name = "panel6";
            // 
            // radioButtonDTAAdresseAutre
            // 
            resources.ApplyResources(this.radioButtonDTAAdresseAutre, "radioButtonDTAAdresseAutre");
            this.errorProvider.SetError(this.radioButtonDTAAdresseAutre, resources.GetString("radioButtonDTAAdresseAutre.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonDTAAdresseAutre, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonDTAAdresseAutre.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonDTAAdresseAutre, ((int)(resources.GetObject("radioButtonDTAAdresseAutre.IconPadding"))));
            this.radioButtonDTAAdresseAutre.Name = "radioButtonDTAAdresseAutre";
            this.radioButtonDTAAdresseAutre.TabStop = true;
            this.radioButtonDTAAdresseAutre.UseVisualStyleBackColor = true;
            // 
            // radioButtonDTAAdresseDefaut
            // 
            resources.ApplyResources(this.radioButtonDTAAdresseDefaut, "radioButtonDTAAdresseDefaut");
            this.errorProvider.SetError(this.radioButtonDTAAdresseDefaut, resources.GetString("radioButtonDTAAdresseDefaut.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonDTAAdresseDefaut, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonDTAAdresseDefaut.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonDTAAdresseDefaut, ((int)(resources.GetObject("radioButtonDTAAdresseDefaut.IconPadding"))));
            this.radioButtonDTAAdresseDefaut.Name = "radioButtonDTAAdresseDefaut";
            this.radioButtonDTAAdresseDefaut.TabStop = true;
            this.radioButtonDTAAdresseDefaut.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Controls.Add(this.radioButtonDTAPostFinance);
            this.panel5.Controls.Add(this.radioButtonDTABanque);
            this.errorProvider.SetError(this.panel5, resources.GetString("panel5.Error"));
            this.errorProvider.SetIconAlignment(this.panel5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel5.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.panel5, ((int)(resources.GetObject("panel5.IconPadding"))));
            this.panel5.Name = "panel5";
            // 
            // radioButtonDTAPostFinance
            // 
            resources.ApplyResources(this.radioButtonDTAPostFinance, "radioButtonDTAPostFinance");
            this.errorProvider.SetError(this.radioButtonDTAPostFinance, resources.GetString("radioButtonDTAPostFinance.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonDTAPostFinance, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonDTAPostFinance.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonDTAPostFinance, ((int)(resources.GetObject("radioButtonDTAPostFinance.IconPadding"))));
            this.radioButtonDTAPostFinance.Name = "radioButtonDTAPostFinance";
            this.radioButtonDTAPostFinance.TabStop = true;
            this.radioButtonDTAPostFinance.UseVisualStyleBackColor = true;
            // 
            // radioButtonDTABanque
            // 
            resources.ApplyResources(this.radioButtonDTABanque, "radioButtonDTABanque");
            this.errorProvider.SetError(this.radioButtonDTABanque, resources.GetString("radioButtonDTABanque.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonDTABanque, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonDTABanque.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonDTABanque, ((int)(resources.GetObject("radioButtonDTABanque.IconPadding"))));
            this.radioButtonDTABanque.Name = "radioButtonDTABanque";
            this.radioButtonDTABanque.TabStop = true;
            this.radioButtonDTABanque.UseVisualStyleBackColor = true;
            // 
            // buttonDTAParcourir
            // 
            resources.ApplyResources(this.buttonDTAParcourir, "buttonDTAParcourir");
            this.errorProvider.SetError(this.buttonDTAParcourir, resources.GetString("buttonDTAParcourir.Error"));
            this.errorProvider.SetIconAlignment(this.buttonDTAParcourir, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonDTAParcourir.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.buttonDTAParcourir, ((int)(resources.GetObject("buttonDTAParcourir.IconPadding"))));
            this.buttonDTAParcourir.Name = "buttonDTAParcourir";
            this.buttonDTAParcourir.UseVisualStyleBackColor = true;
            this.buttonDTAParcourir.Click += new System.EventHandler(this.buttonDTAParcourir_Click);
            // 
            // labelDTAIndex
            // 
            resources.ApplyResources(this.labelDTAIndex, "labelDTAIndex");
            this.errorProvider.SetError(this.labelDTAIndex, resources.GetString("labelDTAIndex.Error"));
            this.errorProvider.SetIconAlignment(this.labelDTAIndex, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelDTAIndex.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelDTAIndex, ((int)(resources.GetObject("labelDTAIndex.IconPadding"))));
            this.labelDTAIndex.Name = "labelDTAIndex";
            // 
            // buttonDTA4
            // 
            resources.ApplyResources(this.buttonDTA4, "buttonDTA4");
            this.errorProvider.SetError(this.buttonDTA4, resources.GetString("buttonDTA4.Error"));
            this.errorProvider.SetIconAlignment(this.buttonDTA4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonDTA4.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.buttonDTA4, ((int)(resources.GetObject("buttonDTA4.IconPadding"))));
            this.buttonDTA4.Name = "buttonDTA4";
            this.buttonDTA4.UseVisualStyleBackColor = true;
            this.buttonDTA4.Click += new System.EventHandler(this.buttonDTA4_Click);
            // 
            // labelDTACompte
            // 
            resources.ApplyResources(this.labelDTACompte, "labelDTACompte");
            this.errorProvider.SetError(this.labelDTACompte, resources.GetString("labelDTACompte.Error"));
            this.errorProvider.SetIconAlignment(this.labelDTACompte, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelDTACompte.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelDTACompte, ((int)(resources.GetObject("labelDTACompte.IconPadding"))));
            this.labelDTACompte.Name = "labelDTACompte";
            // 
            // comboBoxDTACompte
            // 
            resources.ApplyResources(this.comboBoxDTACompte, "comboBoxDTACompte");
            this.comboBoxDTACompte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider.SetError(this.comboBoxDTACompte, resources.GetString("comboBoxDTACompte.Error"));
            this.comboBoxDTACompte.FormattingEnabled = true;
            this.errorProvider.SetIconAlignment(this.comboBoxDTACompte, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboBoxDTACompte.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.comboBoxDTACompte, ((int)(resources.GetObject("comboBoxDTACompte.IconPadding"))));
            this.comboBoxDTACompte.Name = "comboBoxDTACompte";
            // 
            // buttonDTA3
            // 
            resources.ApplyResources(this.buttonDTA3, "buttonDTA3");
            this.errorProvider.SetError(this.buttonDTA3, resources.GetString("buttonDTA3.Error"));
            this.errorProvider.SetIconAlignment(this.buttonDTA3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonDTA3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.buttonDTA3, ((int)(resources.GetObject("buttonDTA3.IconPadding"))));
            this.buttonDTA3.Name = "buttonDTA3";
            this.buttonDTA3.UseVisualStyleBackColor = true;
            this.buttonDTA3.Click += new System.EventHandler(this.buttonDTA3_Click);
            // 
            // buttonDTA2
            // 
            resources.ApplyResources(this.buttonDTA2, "buttonDTA2");
            this.errorProvider.SetError(this.buttonDTA2, resources.GetString("buttonDTA2.Error"));
            this.errorProvider.SetIconAlignment(this.buttonDTA2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonDTA2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.buttonDTA2, ((int)(resources.GetObject("buttonDTA2.IconPadding"))));
            this.buttonDTA2.Name = "buttonDTA2";
            this.buttonDTA2.UseVisualStyleBackColor = true;
            this.buttonDTA2.Click += new System.EventHandler(this.buttonDTA2_Click);
            // 
            // buttonDTA1
            // 
            resources.ApplyResources(this.buttonDTA1, "buttonDTA1");
            this.errorProvider.SetError(this.buttonDTA1, resources.GetString("buttonDTA1.Error"));
            this.errorProvider.SetIconAlignment(this.buttonDTA1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonDTA1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.buttonDTA1, ((int)(resources.GetObject("buttonDTA1.IconPadding"))));
            this.buttonDTA1.Name = "buttonDTA1";
            this.buttonDTA1.UseVisualStyleBackColor = true;
            this.buttonDTA1.Click += new System.EventHandler(this.buttonDTA1_Click);
            // 
            // buttonDTA0
            // 
            resources.ApplyResources(this.buttonDTA0, "buttonDTA0");
            this.errorProvider.SetError(this.buttonDTA0, resources.GetString("buttonDTA0.Error"));
            this.errorProvider.SetIconAlignment(this.buttonDTA0, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonDTA0.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.buttonDTA0, ((int)(resources.GetObject("buttonDTA0.IconPadding"))));
            this.buttonDTA0.Name = "buttonDTA0";
            this.buttonDTA0.UseVisualStyleBackColor = true;
            this.buttonDTA0.Click += new System.EventHandler(this.buttonDTA0_Click);
            // 
            // labelDTAChemin
            // 
            resources.ApplyResources(this.labelDTAChemin, "labelDTAChemin");
            this.errorProvider.SetError(this.labelDTAChemin, resources.GetString("labelDTAChemin.Error"));
            this.errorProvider.SetIconAlignment(this.labelDTAChemin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelDTAChemin.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelDTAChemin, ((int)(resources.GetObject("labelDTAChemin.IconPadding"))));
            this.labelDTAChemin.Name = "labelDTAChemin";
            // 
            // textBoxDTAChemin
            // 
            resources.ApplyResources(this.textBoxDTAChemin, "textBoxDTAChemin");
            this.errorProvider.SetError(this.textBoxDTAChemin, resources.GetString("textBoxDTAChemin.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxDTAChemin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxDTAChemin.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxDTAChemin, ((int)(resources.GetObject("textBoxDTAChemin.IconPadding"))));
            this.textBoxDTAChemin.Name = "textBoxDTAChemin";
            this.textBoxDTAChemin.ReadOnly = true;
            // 
            // textBoxDTAAdresse
            // 
            resources.ApplyResources(this.textBoxDTAAdresse, "textBoxDTAAdresse");
            this.errorProvider.SetError(this.textBoxDTAAdresse, resources.GetString("textBoxDTAAdresse.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxDTAAdresse, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxDTAAdresse.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxDTAAdresse, ((int)(resources.GetObject("textBoxDTAAdresse.IconPadding"))));
            this.textBoxDTAAdresse.Name = "textBoxDTAAdresse";
            // 
            // textBoxDTANuméro
            // 
            resources.ApplyResources(this.textBoxDTANuméro, "textBoxDTANuméro");
            this.errorProvider.SetError(this.textBoxDTANuméro, resources.GetString("textBoxDTANuméro.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxDTANuméro, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxDTANuméro.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxDTANuméro, ((int)(resources.GetObject("textBoxDTANuméro.IconPadding"))));
            this.textBoxDTANuméro.Name = "textBoxDTANuméro";
            // 
            // labelDTAAdresse
            // 
            resources.ApplyResources(this.labelDTAAdresse, "labelDTAAdresse");
            this.errorProvider.SetError(this.labelDTAAdresse, resources.GetString("labelDTAAdresse.Error"));
            this.errorProvider.SetIconAlignment(this.labelDTAAdresse, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelDTAAdresse.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelDTAAdresse, ((int)(resources.GetObject("labelDTAAdresse.IconPadding"))));
            this.labelDTAAdresse.Name = "labelDTAAdresse";
            // 
            // labelDTANuméro
            // 
            resources.ApplyResources(this.labelDTANuméro, "labelDTANuméro");
            this.errorProvider.SetError(this.labelDTANuméro, resources.GetString("labelDTANuméro.Error"));
            this.errorProvider.SetIconAlignment(this.labelDTANuméro, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelDTANuméro.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelDTANuméro, ((int)(resources.GetObject("labelDTANuméro.IconPadding"))));
            this.labelDTANuméro.Name = "labelDTANuméro";
            this.labelDTANuméro.Click += new System.EventHandler(this.labelDTANuméro_Click);
            // 
            // tabPageYb
            // 
            resources.ApplyResources(this.tabPageYb, "tabPageYb");
            this.tabPageYb.Controls.Add(this.labelYbCompte);
            this.tabPageYb.Controls.Add(this.comboBoxYbCompte);
            this.tabPageYb.Controls.Add(this.label23);
            this.tabPageYb.Controls.Add(this.checkBoxYbUse);
            this.tabPageYb.Controls.Add(this.groupBoxYbBiller);
            this.errorProvider.SetError(this.tabPageYb, resources.GetString("tabPageYb.Error"));
            this.errorProvider.SetIconAlignment(this.tabPageYb, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageYb.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabPageYb, ((int)(resources.GetObject("tabPageYb.IconPadding"))));
            this.tabPageYb.Name = "tabPageYb";
            this.tabPageYb.UseVisualStyleBackColor = true;
            // 
            // labelYbCompte
            // 
            resources.ApplyResources(this.labelYbCompte, "labelYbCompte");
            this.errorProvider.SetError(this.labelYbCompte, resources.GetString("labelYbCompte.Error"));
            this.errorProvider.SetIconAlignment(this.labelYbCompte, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelYbCompte.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelYbCompte, ((int)(resources.GetObject("labelYbCompte.IconPadding"))));
            this.labelYbCompte.Name = "labelYbCompte";
            // 
            // comboBoxYbCompte
            // 
            resources.ApplyResources(this.comboBoxYbCompte, "comboBoxYbCompte");
            this.comboBoxYbCompte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider.SetError(this.comboBoxYbCompte, resources.GetString("comboBoxYbCompte.Error"));
            this.comboBoxYbCompte.FormattingEnabled = true;
            this.errorProvider.SetIconAlignment(this.comboBoxYbCompte, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboBoxYbCompte.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.comboBoxYbCompte, ((int)(resources.GetObject("comboBoxYbCompte.IconPadding"))));
            this.comboBoxYbCompte.Name = "comboBoxYbCompte";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.errorProvider.SetError(this.label23, resources.GetString("label23.Error"));
            this.errorProvider.SetIconAlignment(this.label23, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label23.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label23, ((int)(resources.GetObject("label23.IconPadding"))));
            this.label23.Name = "label23";
            // 
            // checkBoxYbUse
            // 
            resources.ApplyResources(this.checkBoxYbUse, "checkBoxYbUse");
            this.errorProvider.SetError(this.checkBoxYbUse, resources.GetString("checkBoxYbUse.Error"));
            this.errorProvider.SetIconAlignment(this.checkBoxYbUse, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkBoxYbUse.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.checkBoxYbUse, ((int)(resources.GetObject("checkBoxYbUse.IconPadding"))));
            this.checkBoxYbUse.Name = "checkBoxYbUse";
            this.checkBoxYbUse.UseVisualStyleBackColor = true;
            // 
            // groupBoxYbBiller
            // 
            resources.ApplyResources(this.groupBoxYbBiller, "groupBoxYbBiller");
            this.groupBoxYbBiller.Controls.Add(this.textBoxYbBiller);
            this.groupBoxYbBiller.Controls.Add(this.labelYbBiller);
            this.groupBoxYbBiller.Controls.Add(this.textBoxYbBillerID);
            this.groupBoxYbBiller.Controls.Add(this.labelYbBillerID);
            this.groupBoxYbBiller.Controls.Add(this.textBoxYbBillerPwd);
            this.groupBoxYbBiller.Controls.Add(this.labelYbBillerPwd);
            this.errorProvider.SetError(this.groupBoxYbBiller, resources.GetString("groupBoxYbBiller.Error"));
            this.errorProvider.SetIconAlignment(this.groupBoxYbBiller, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBoxYbBiller.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupBoxYbBiller, ((int)(resources.GetObject("groupBoxYbBiller.IconPadding"))));
            this.groupBoxYbBiller.Name = "groupBoxYbBiller";
            this.groupBoxYbBiller.TabStop = false;
            // 
            // textBoxYbBiller
            // 
            resources.ApplyResources(this.textBoxYbBiller, "textBoxYbBiller");
            this.errorProvider.SetError(this.textBoxYbBiller, resources.GetString("textBoxYbBiller.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxYbBiller, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxYbBiller.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxYbBiller, ((int)(resources.GetObject("textBoxYbBiller.IconPadding"))));
            this.textBoxYbBiller.Name = "textBoxYbBiller";
            // 
            // labelYbBiller
            // 
            resources.ApplyResources(this.labelYbBiller, "labelYbBiller");
            this.errorProvider.SetError(this.labelYbBiller, resources.GetString("labelYbBiller.Error"));
            this.errorProvider.SetIconAlignment(this.labelYbBiller, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelYbBiller.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelYbBiller, ((int)(resources.GetObject("labelYbBiller.IconPadding"))));
            this.labelYbBiller.Name = "labelYbBiller";
            // 
            // textBoxYbBillerID
            // 
            resources.ApplyResources(this.textBoxYbBillerID, "textBoxYbBillerID");
            this.errorProvider.SetError(this.textBoxYbBillerID, resources.GetString("textBoxYbBillerID.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxYbBillerID, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxYbBillerID.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxYbBillerID, ((int)(resources.GetObject("textBoxYbBillerID.IconPadding"))));
            this.textBoxYbBillerID.Name = "textBoxYbBillerID";
            // 
            // labelYbBillerID
            // 
            resources.ApplyResources(this.labelYbBillerID, "labelYbBillerID");
            this.errorProvider.SetError(this.labelYbBillerID, resources.GetString("labelYbBillerID.Error"));
            this.errorProvider.SetIconAlignment(this.labelYbBillerID, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelYbBillerID.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelYbBillerID, ((int)(resources.GetObject("labelYbBillerID.IconPadding"))));
            this.labelYbBillerID.Name = "labelYbBillerID";
            // 
            // textBoxYbBillerPwd
            // 
            resources.ApplyResources(this.textBoxYbBillerPwd, "textBoxYbBillerPwd");
            this.errorProvider.SetError(this.textBoxYbBillerPwd, resources.GetString("textBoxYbBillerPwd.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxYbBillerPwd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxYbBillerPwd.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxYbBillerPwd, ((int)(resources.GetObject("textBoxYbBillerPwd.IconPadding"))));
            this.textBoxYbBillerPwd.Name = "textBoxYbBillerPwd";
            this.textBoxYbBillerPwd.UseSystemPasswordChar = true;
            // 
            // labelYbBillerPwd
            // 
            resources.ApplyResources(this.labelYbBillerPwd, "labelYbBillerPwd");
            this.errorProvider.SetError(this.labelYbBillerPwd, resources.GetString("labelYbBillerPwd.Error"));
            this.errorProvider.SetIconAlignment(this.labelYbBillerPwd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelYbBillerPwd.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelYbBillerPwd, ((int)(resources.GetObject("labelYbBillerPwd.IconPadding"))));
            this.labelYbBillerPwd.Name = "labelYbBillerPwd";
            // 
            // tabPageFinances
            // 
            resources.ApplyResources(this.tabPageFinances, "tabPageFinances");
            this.tabPageFinances.Controls.Add(this.panel12);
            this.tabPageFinances.Controls.Add(this.panel11);
            this.tabPageFinances.Controls.Add(this.label18);
            this.tabPageFinances.Controls.Add(this.checkBoxFinanceTVAAffiche);
            this.tabPageFinances.Controls.Add(this.panel14);
            this.tabPageFinances.Controls.Add(this.label30);
            this.tabPageFinances.Controls.Add(this.panel13);
            this.tabPageFinances.Controls.Add(this.label29);
            this.tabPageFinances.Controls.Add(this.label19);
            this.tabPageFinances.Controls.Add(this.panel3);
            this.tabPageFinances.Controls.Add(this.panel4);
            this.tabPageFinances.Controls.Add(this.label10);
            this.tabPageFinances.Controls.Add(this.label15);
            this.tabPageFinances.Controls.Add(this.panel2);
            this.tabPageFinances.Controls.Add(this.panel1);
            this.tabPageFinances.Controls.Add(this.label12);
            this.tabPageFinances.Controls.Add(this.label11);
            this.tabPageFinances.Controls.Add(this.labelFinanceMonnaieBase);
            this.tabPageFinances.Controls.Add(this.comboBoxFinanceMonnaieBase);
            this.errorProvider.SetError(this.tabPageFinances, resources.GetString("tabPageFinances.Error"));
            this.errorProvider.SetIconAlignment(this.tabPageFinances, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageFinances.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabPageFinances, ((int)(resources.GetObject("tabPageFinances.IconPadding"))));
            this.tabPageFinances.Name = "tabPageFinances";
            this.tabPageFinances.UseVisualStyleBackColor = true;
            // 
            // panel12
            // 
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Controls.Add(this.radioButtonFinanceTVAReçu);
            this.panel12.Controls.Add(this.radioButtonFinanceTVAConvenu);
            this.errorProvider.SetError(this.panel12, resources.GetString("panel12.Error"));
            this.errorProvider.SetIconAlignment(this.panel12, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel12.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.panel12, ((int)(resources.GetObject("panel12.IconPadding"))));
            this.panel12.Name = "panel12";
            // 
            // radioButtonFinanceTVAReçu
            // 
            resources.ApplyResources(this.radioButtonFinanceTVAReçu, "radioButtonFinanceTVAReçu");
            this.errorProvider.SetError(this.radioButtonFinanceTVAReçu, resources.GetString("radioButtonFinanceTVAReçu.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonFinanceTVAReçu, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonFinanceTVAReçu.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonFinanceTVAReçu, ((int)(resources.GetObject("radioButtonFinanceTVAReçu.IconPadding"))));
            this.radioButtonFinanceTVAReçu.Name = "radioButtonFinanceTVAReçu";
            this.radioButtonFinanceTVAReçu.TabStop = true;
            this.radioButtonFinanceTVAReçu.UseVisualStyleBackColor = true;
            this.radioButtonFinanceTVAReçu.CheckedChanged += new System.EventHandler(this.radioButtonFinanceTVAReçu_CheckedChanged);
            // 
            // radioButtonFinanceTVAConvenu
            // 
            resources.ApplyResources(this.radioButtonFinanceTVAConvenu, "radioButtonFinanceTVAConvenu");
            this.errorProvider.SetError(this.radioButtonFinanceTVAConvenu, resources.GetString("radioButtonFinanceTVAConvenu.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonFinanceTVAConvenu, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonFinanceTVAConvenu.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonFinanceTVAConvenu, ((int)(resources.GetObject("radioButtonFinanceTVAConvenu.IconPadding"))));
            this.radioButtonFinanceTVAConvenu.Name = "radioButtonFinanceTVAConvenu";
            this.radioButtonFinanceTVAConvenu.TabStop = true;
            this.radioButtonFinanceTVAConvenu.UseVisualStyleBackColor = true;
            // 
            // panel11
            // 
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Controls.Add(this.radioButtonFinanceTVAForfait);
            this.panel11.Controls.Add(this.radioButtonFinanceTVASoumis);
            this.panel11.Controls.Add(this.radioButtonFinanceTVANonSoumis);
            this.errorProvider.SetError(this.panel11, resources.GetString("panel11.Error"));
            this.errorProvider.SetIconAlignment(this.panel11, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel11.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.panel11, ((int)(resources.GetObject("panel11.IconPadding"))));
            this.panel11.Name = "panel11";
            // 
            // radioButtonFinanceTVAForfait
            // 
            resources.ApplyResources(this.radioButtonFinanceTVAForfait, "radioButtonFinanceTVAForfait");
            this.errorProvider.SetError(this.radioButtonFinanceTVAForfait, resources.GetString("radioButtonFinanceTVAForfait.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonFinanceTVAForfait, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonFinanceTVAForfait.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonFinanceTVAForfait, ((int)(resources.GetObject("radioButtonFinanceTVAForfait.IconPadding"))));
            this.radioButtonFinanceTVAForfait.Name = "radioButtonFinanceTVAForfait";
            this.radioButtonFinanceTVAForfait.TabStop = true;
            this.radioButtonFinanceTVAForfait.UseVisualStyleBackColor = true;
            // 
            // radioButtonFinanceTVASoumis
            // 
            resources.ApplyResources(this.radioButtonFinanceTVASoumis, "radioButtonFinanceTVASoumis");
            this.errorProvider.SetError(this.radioButtonFinanceTVASoumis, resources.GetString("radioButtonFinanceTVASoumis.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonFinanceTVASoumis, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonFinanceTVASoumis.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonFinanceTVASoumis, ((int)(resources.GetObject("radioButtonFinanceTVASoumis.IconPadding"))));
            this.radioButtonFinanceTVASoumis.Name = "radioButtonFinanceTVASoumis";
            this.radioButtonFinanceTVASoumis.TabStop = true;
            this.radioButtonFinanceTVASoumis.UseVisualStyleBackColor = true;
            // 
            // radioButtonFinanceTVANonSoumis
            // 
            resources.ApplyResources(this.radioButtonFinanceTVANonSoumis, "radioButtonFinanceTVANonSoumis");
            this.errorProvider.SetError(this.radioButtonFinanceTVANonSoumis, resources.GetString("radioButtonFinanceTVANonSoumis.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonFinanceTVANonSoumis, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonFinanceTVANonSoumis.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonFinanceTVANonSoumis, ((int)(resources.GetObject("radioButtonFinanceTVANonSoumis.IconPadding"))));
            this.radioButtonFinanceTVANonSoumis.Name = "radioButtonFinanceTVANonSoumis";
            this.radioButtonFinanceTVANonSoumis.TabStop = true;
            this.radioButtonFinanceTVANonSoumis.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.errorProvider.SetError(this.label18, resources.GetString("label18.Error"));
            this.errorProvider.SetIconAlignment(this.label18, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label18.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label18, ((int)(resources.GetObject("label18.IconPadding"))));
            this.label18.Name = "label18";
            // 
            // checkBoxFinanceTVAAffiche
            // 
            resources.ApplyResources(this.checkBoxFinanceTVAAffiche, "checkBoxFinanceTVAAffiche");
            this.errorProvider.SetError(this.checkBoxFinanceTVAAffiche, resources.GetString("checkBoxFinanceTVAAffiche.Error"));
            this.errorProvider.SetIconAlignment(this.checkBoxFinanceTVAAffiche, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkBoxFinanceTVAAffiche.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.checkBoxFinanceTVAAffiche, ((int)(resources.GetObject("checkBoxFinanceTVAAffiche.IconPadding"))));
            this.checkBoxFinanceTVAAffiche.Name = "checkBoxFinanceTVAAffiche";
            this.checkBoxFinanceTVAAffiche.UseVisualStyleBackColor = true;
            this.checkBoxFinanceTVAAffiche.CheckedChanged += new System.EventHandler(this.checkBoxFinanceTVAAffiche_CheckedChanged);
            // 
            // panel14
            // 
            resources.ApplyResources(this.panel14, "panel14");
            this.panel14.Controls.Add(this.radioButtonFinanceTVAAchatHT);
            this.panel14.Controls.Add(this.radioButtonFinanceTVAAchatTTC);
            this.errorProvider.SetError(this.panel14, resources.GetString("panel14.Error"));
            this.errorProvider.SetIconAlignment(this.panel14, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel14.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.panel14, ((int)(resources.GetObject("panel14.IconPadding"))));
            this.panel14.Name = "panel14";
            // 
            // radioButtonFinanceTVAAchatHT
            // 
            resources.ApplyResources(this.radioButtonFinanceTVAAchatHT, "radioButtonFinanceTVAAchatHT");
            this.errorProvider.SetError(this.radioButtonFinanceTVAAchatHT, resources.GetString("radioButtonFinanceTVAAchatHT.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonFinanceTVAAchatHT, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonFinanceTVAAchatHT.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonFinanceTVAAchatHT, ((int)(resources.GetObject("radioButtonFinanceTVAAchatHT.IconPadding"))));
            this.radioButtonFinanceTVAAchatHT.Name = "radioButtonFinanceTVAAchatHT";
            this.radioButtonFinanceTVAAchatHT.TabStop = true;
            this.radioButtonFinanceTVAAchatHT.UseVisualStyleBackColor = true;
            // 
            // radioButtonFinanceTVAAchatTTC
            // 
            resources.ApplyResources(this.radioButtonFinanceTVAAchatTTC, "radioButtonFinanceTVAAchatTTC");
            this.errorProvider.SetError(this.radioButtonFinanceTVAAchatTTC, resources.GetString("radioButtonFinanceTVAAchatTTC.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonFinanceTVAAchatTTC, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonFinanceTVAAchatTTC.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonFinanceTVAAchatTTC, ((int)(resources.GetObject("radioButtonFinanceTVAAchatTTC.IconPadding"))));
            this.radioButtonFinanceTVAAchatTTC.Name = "radioButtonFinanceTVAAchatTTC";
            this.radioButtonFinanceTVAAchatTTC.TabStop = true;
            this.radioButtonFinanceTVAAchatTTC.UseVisualStyleBackColor = true;
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.errorProvider.SetError(this.label30, resources.GetString("label30.Error"));
            this.errorProvider.SetIconAlignment(this.label30, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label30.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label30, ((int)(resources.GetObject("label30.IconPadding"))));
            this.label30.Name = "label30";
            // 
            // panel13
            // 
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.Controls.Add(this.radioButtonFinanceTVAVenteHT);
            this.panel13.Controls.Add(this.radioButtonFinanceTVAVenteTTC);
            this.errorProvider.SetError(this.panel13, resources.GetString("panel13.Error"));
            this.errorProvider.SetIconAlignment(this.panel13, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel13.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.panel13, ((int)(resources.GetObject("panel13.IconPadding"))));
            this.panel13.Name = "panel13";
            // 
            // radioButtonFinanceTVAVenteHT
            // 
            resources.ApplyResources(this.radioButtonFinanceTVAVenteHT, "radioButtonFinanceTVAVenteHT");
            this.errorProvider.SetError(this.radioButtonFinanceTVAVenteHT, resources.GetString("radioButtonFinanceTVAVenteHT.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonFinanceTVAVenteHT, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonFinanceTVAVenteHT.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonFinanceTVAVenteHT, ((int)(resources.GetObject("radioButtonFinanceTVAVenteHT.IconPadding"))));
            this.radioButtonFinanceTVAVenteHT.Name = "radioButtonFinanceTVAVenteHT";
            this.radioButtonFinanceTVAVenteHT.TabStop = true;
            this.radioButtonFinanceTVAVenteHT.UseVisualStyleBackColor = true;
            // 
            // radioButtonFinanceTVAVenteTTC
            // 
            resources.ApplyResources(this.radioButtonFinanceTVAVenteTTC, "radioButtonFinanceTVAVenteTTC");
            this.errorProvider.SetError(this.radioButtonFinanceTVAVenteTTC, resources.GetString("radioButtonFinanceTVAVenteTTC.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonFinanceTVAVenteTTC, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonFinanceTVAVenteTTC.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonFinanceTVAVenteTTC, ((int)(resources.GetObject("radioButtonFinanceTVAVenteTTC.IconPadding"))));
            this.radioButtonFinanceTVAVenteTTC.Name = "radioButtonFinanceTVAVenteTTC";
            this.radioButtonFinanceTVAVenteTTC.TabStop = true;
            this.radioButtonFinanceTVAVenteTTC.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.errorProvider.SetError(this.label29, resources.GetString("label29.Error"));
            this.errorProvider.SetIconAlignment(this.label29, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label29.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label29, ((int)(resources.GetObject("label29.IconPadding"))));
            this.label29.Name = "label29";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.errorProvider.SetError(this.label19, resources.GetString("label19.Error"));
            this.errorProvider.SetIconAlignment(this.label19, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label19.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label19, ((int)(resources.GetObject("label19.IconPadding"))));
            this.label19.Name = "label19";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.radioButtonFinanceDateEscompteAchat1);
            this.panel3.Controls.Add(this.radioButtonFinanceDateEscompteAchat0);
            this.errorProvider.SetError(this.panel3, resources.GetString("panel3.Error"));
            this.errorProvider.SetIconAlignment(this.panel3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.panel3, ((int)(resources.GetObject("panel3.IconPadding"))));
            this.panel3.Name = "panel3";
            // 
            // radioButtonFinanceDateEscompteAchat1
            // 
            resources.ApplyResources(this.radioButtonFinanceDateEscompteAchat1, "radioButtonFinanceDateEscompteAchat1");
            this.errorProvider.SetError(this.radioButtonFinanceDateEscompteAchat1, resources.GetString("radioButtonFinanceDateEscompteAchat1.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonFinanceDateEscompteAchat1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonFinanceDateEscompteAchat1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonFinanceDateEscompteAchat1, ((int)(resources.GetObject("radioButtonFinanceDateEscompteAchat1.IconPadding"))));
            this.radioButtonFinanceDateEscompteAchat1.Name = "radioButtonFinanceDateEscompteAchat1";
            this.radioButtonFinanceDateEscompteAchat1.TabStop = true;
            this.radioButtonFinanceDateEscompteAchat1.UseVisualStyleBackColor = true;
            // 
            // radioButtonFinanceDateEscompteAchat0
            // 
            resources.ApplyResources(this.radioButtonFinanceDateEscompteAchat0, "radioButtonFinanceDateEscompteAchat0");
            this.errorProvider.SetError(this.radioButtonFinanceDateEscompteAchat0, resources.GetString("radioButtonFinanceDateEscompteAchat0.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonFinanceDateEscompteAchat0, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonFinanceDateEscompteAchat0.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonFinanceDateEscompteAchat0, ((int)(resources.GetObject("radioButtonFinanceDateEscompteAchat0.IconPadding"))));
            this.radioButtonFinanceDateEscompteAchat0.Name = "radioButtonFinanceDateEscompteAchat0";
            this.radioButtonFinanceDateEscompteAchat0.TabStop = true;
            this.radioButtonFinanceDateEscompteAchat0.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.radioButtonFinanceDateEscompteVente1);
            this.panel4.Controls.Add(this.radioButtonFinanceDateEscompteVente0);
            this.errorProvider.SetError(this.panel4, resources.GetString("panel4.Error"));
            this.errorProvider.SetIconAlignment(this.panel4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel4.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.panel4, ((int)(resources.GetObject("panel4.IconPadding"))));
            this.panel4.Name = "panel4";
            // 
            // radioButtonFinanceDateEscompteVente1
            // 
            resources.ApplyResources(this.radioButtonFinanceDateEscompteVente1, "radioButtonFinanceDateEscompteVente1");
            this.errorProvider.SetError(this.radioButtonFinanceDateEscompteVente1, resources.GetString("radioButtonFinanceDateEscompteVente1.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonFinanceDateEscompteVente1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonFinanceDateEscompteVente1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonFinanceDateEscompteVente1, ((int)(resources.GetObject("radioButtonFinanceDateEscompteVente1.IconPadding"))));
            this.radioButtonFinanceDateEscompteVente1.Name = "radioButtonFinanceDateEscompteVente1";
            this.radioButtonFinanceDateEscompteVente1.TabStop = true;
            this.radioButtonFinanceDateEscompteVente1.UseVisualStyleBackColor = true;
            // 
            // radioButtonFinanceDateEscompteVente0
            // 
            resources.ApplyResources(this.radioButtonFinanceDateEscompteVente0, "radioButtonFinanceDateEscompteVente0");
            this.errorProvider.SetError(this.radioButtonFinanceDateEscompteVente0, resources.GetString("radioButtonFinanceDateEscompteVente0.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonFinanceDateEscompteVente0, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonFinanceDateEscompteVente0.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonFinanceDateEscompteVente0, ((int)(resources.GetObject("radioButtonFinanceDateEscompteVente0.IconPadding"))));
            this.radioButtonFinanceDateEscompteVente0.Name = "radioButtonFinanceDateEscompteVente0";
            this.radioButtonFinanceDateEscompteVente0.TabStop = true;
            this.radioButtonFinanceDateEscompteVente0.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.errorProvider.SetError(this.label10, resources.GetString("label10.Error"));
            this.errorProvider.SetIconAlignment(this.label10, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label10.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label10, ((int)(resources.GetObject("label10.IconPadding"))));
            this.label10.Name = "label10";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.errorProvider.SetError(this.label15, resources.GetString("label15.Error"));
            this.errorProvider.SetIconAlignment(this.label15, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label15.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label15, ((int)(resources.GetObject("label15.IconPadding"))));
            this.label15.Name = "label15";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.radioButtonFinanceModeEscompteAchat1);
            this.panel2.Controls.Add(this.radioButtonFinanceModeEscompteAchat0);
            this.errorProvider.SetError(this.panel2, resources.GetString("panel2.Error"));
            this.errorProvider.SetIconAlignment(this.panel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.panel2, ((int)(resources.GetObject("panel2.IconPadding"))));
            this.panel2.Name = "panel2";
            // 
            // radioButtonFinanceModeEscompteAchat1
            // 
            resources.ApplyResources(this.radioButtonFinanceModeEscompteAchat1, "radioButtonFinanceModeEscompteAchat1");
            this.errorProvider.SetError(this.radioButtonFinanceModeEscompteAchat1, resources.GetString("radioButtonFinanceModeEscompteAchat1.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonFinanceModeEscompteAchat1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonFinanceModeEscompteAchat1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonFinanceModeEscompteAchat1, ((int)(resources.GetObject("radioButtonFinanceModeEscompteAchat1.IconPadding"))));
            this.radioButtonFinanceModeEscompteAchat1.Name = "radioButtonFinanceModeEscompteAchat1";
            this.radioButtonFinanceModeEscompteAchat1.TabStop = true;
            this.radioButtonFinanceModeEscompteAchat1.UseVisualStyleBackColor = true;
            // 
            // radioButtonFinanceModeEscompteAchat0
            // 
            resources.ApplyResources(this.radioButtonFinanceModeEscompteAchat0, "radioButtonFinanceModeEscompteAchat0");
            this.errorProvider.SetError(this.radioButtonFinanceModeEscompteAchat0, resources.GetString("radioButtonFinanceModeEscompteAchat0.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonFinanceModeEscompteAchat0, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonFinanceModeEscompteAchat0.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonFinanceModeEscompteAchat0, ((int)(resources.GetObject("radioButtonFinanceModeEscompteAchat0.IconPadding"))));
            this.radioButtonFinanceModeEscompteAchat0.Name = "radioButtonFinanceModeEscompteAchat0";
            this.radioButtonFinanceModeEscompteAchat0.TabStop = true;
            this.radioButtonFinanceModeEscompteAchat0.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.radioButtonFinanceModeEscompteVente1);
            this.panel1.Controls.Add(this.radioButtonFinanceModeEscompteVente0);
            this.errorProvider.SetError(this.panel1, resources.GetString("panel1.Error"));
            this.errorProvider.SetIconAlignment(this.panel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.panel1, ((int)(resources.GetObject("panel1.IconPadding"))));
            this.panel1.Name = "panel1";
            // 
            // radioButtonFinanceModeEscompteVente1
            // 
            resources.ApplyResources(this.radioButtonFinanceModeEscompteVente1, "radioButtonFinanceModeEscompteVente1");
            this.errorProvider.SetError(this.radioButtonFinanceModeEscompteVente1, resources.GetString("radioButtonFinanceModeEscompteVente1.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonFinanceModeEscompteVente1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonFinanceModeEscompteVente1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonFinanceModeEscompteVente1, ((int)(resources.GetObject("radioButtonFinanceModeEscompteVente1.IconPadding"))));
            this.radioButtonFinanceModeEscompteVente1.Name = "radioButtonFinanceModeEscompteVente1";
            this.radioButtonFinanceModeEscompteVente1.TabStop = true;
            this.radioButtonFinanceModeEscompteVente1.UseVisualStyleBackColor = true;
            // 
            // radioButtonFinanceModeEscompteVente0
            // 
            resources.ApplyResources(this.radioButtonFinanceModeEscompteVente0, "radioButtonFinanceModeEscompteVente0");
            this.errorProvider.SetError(this.radioButtonFinanceModeEscompteVente0, resources.GetString("radioButtonFinanceModeEscompteVente0.Error"));
            this.errorProvider.SetIconAlignment(this.radioButtonFinanceModeEscompteVente0, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonFinanceModeEscompteVente0.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioButtonFinanceModeEscompteVente0, ((int)(resources.GetObject("radioButtonFinanceModeEscompteVente0.IconPadding"))));
            this.radioButtonFinanceModeEscompteVente0.Name = "radioButtonFinanceModeEscompteVente0";
            this.radioButtonFinanceModeEscompteVente0.TabStop = true;
            this.radioButtonFinanceModeEscompteVente0.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.errorProvider.SetError(this.label12, resources.GetString("label12.Error"));
            this.errorProvider.SetIconAlignment(this.label12, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label12.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label12, ((int)(resources.GetObject("label12.IconPadding"))));
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.errorProvider.SetError(this.label11, resources.GetString("label11.Error"));
            this.errorProvider.SetIconAlignment(this.label11, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label11.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label11, ((int)(resources.GetObject("label11.IconPadding"))));
            this.label11.Name = "label11";
            // 
            // labelFinanceMonnaieBase
            // 
            resources.ApplyResources(this.labelFinanceMonnaieBase, "labelFinanceMonnaieBase");
            this.errorProvider.SetError(this.labelFinanceMonnaieBase, resources.GetString("labelFinanceMonnaieBase.Error"));
            this.errorProvider.SetIconAlignment(this.labelFinanceMonnaieBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelFinanceMonnaieBase.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelFinanceMonnaieBase, ((int)(resources.GetObject("labelFinanceMonnaieBase.IconPadding"))));
            this.labelFinanceMonnaieBase.Name = "labelFinanceMonnaieBase";
            // 
            // comboBoxFinanceMonnaieBase
            // 
            resources.ApplyResources(this.comboBoxFinanceMonnaieBase, "comboBoxFinanceMonnaieBase");
            this.comboBoxFinanceMonnaieBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider.SetError(this.comboBoxFinanceMonnaieBase, resources.GetString("comboBoxFinanceMonnaieBase.Error"));
            this.comboBoxFinanceMonnaieBase.FormattingEnabled = true;
            this.errorProvider.SetIconAlignment(this.comboBoxFinanceMonnaieBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboBoxFinanceMonnaieBase.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.comboBoxFinanceMonnaieBase, ((int)(resources.GetObject("comboBoxFinanceMonnaieBase.IconPadding"))));
            this.comboBoxFinanceMonnaieBase.Items.AddRange(new object[] {
            resources.GetString("comboBoxFinanceMonnaieBase.Items"),
            resources.GetString("comboBoxFinanceMonnaieBase.Items1"),
            resources.GetString("comboBoxFinanceMonnaieBase.Items2"),
            resources.GetString("comboBoxFinanceMonnaieBase.Items3")});
            this.comboBoxFinanceMonnaieBase.Name = "comboBoxFinanceMonnaieBase";
            // 
            // tabPageEntreprise
            // 
            resources.ApplyResources(this.tabPageEntreprise, "tabPageEntreprise");
            this.tabPageEntreprise.Controls.Add(this.button1);
            this.tabPageEntreprise.Controls.Add(this.checkBoxEntrepriseEntreprise);
            this.tabPageEntreprise.Controls.Add(this.textBoxEntrepriseEntêteDroite);
            this.tabPageEntreprise.Controls.Add(this.textBoxEntrepriseEntêteGauche);
            this.tabPageEntreprise.Controls.Add(this.textBoxEntrepriseTVANuméro);
            this.tabPageEntreprise.Controls.Add(this.textBoxEntrepriseEmail);
            this.tabPageEntreprise.Controls.Add(this.textBoxEntrepriseLocalité);
            this.tabPageEntreprise.Controls.Add(this.textBoxEntrepriseCompteJaune);
            this.tabPageEntreprise.Controls.Add(this.textBoxEntrepriseWeb);
            this.tabPageEntreprise.Controls.Add(this.textBoxEntrepriseFax);
            this.tabPageEntreprise.Controls.Add(this.textBoxEntrepriseTél);
            this.tabPageEntreprise.Controls.Add(this.textBoxEntrepriseNPA);
            this.tabPageEntreprise.Controls.Add(this.textBoxEntrepriseAdresse);
            this.tabPageEntreprise.Controls.Add(this.textBoxEntrepriseNom);
            this.tabPageEntreprise.Controls.Add(this.labelEntrepriseEntêteDroite);
            this.tabPageEntreprise.Controls.Add(this.labelEntrepriseEntêteGauche);
            this.tabPageEntreprise.Controls.Add(this.checkBoxEntrepriseEntête);
            this.tabPageEntreprise.Controls.Add(this.buttonEntrepriseLogo);
            this.tabPageEntreprise.Controls.Add(this.comboBoxEntrepriseCanton);
            this.tabPageEntreprise.Controls.Add(this.labelEntrepriseCanton);
            this.tabPageEntreprise.Controls.Add(this.label16);
            this.tabPageEntreprise.Controls.Add(this.labelEntrepriseTVANuméro);
            this.tabPageEntreprise.Controls.Add(this.labelEntrepriseEmail);
            this.tabPageEntreprise.Controls.Add(this.labelEntrepriseCompteJaune);
            this.tabPageEntreprise.Controls.Add(this.labelEntrepriseWeb);
            this.tabPageEntreprise.Controls.Add(this.labelEntrepriseFax);
            this.tabPageEntreprise.Controls.Add(this.labelEntrepriseTél);
            this.tabPageEntreprise.Controls.Add(this.labelEntrepriseLocalité);
            this.tabPageEntreprise.Controls.Add(this.labelEntrepriseAdresse);
            this.tabPageEntreprise.Controls.Add(this.labelEntrepriseNom);
            this.errorProvider.SetError(this.tabPageEntreprise, resources.GetString("tabPageEntreprise.Error"));
            this.errorProvider.SetIconAlignment(this.tabPageEntreprise, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageEntreprise.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabPageEntreprise, ((int)(resources.GetObject("tabPageEntreprise.IconPadding"))));
            this.tabPageEntreprise.Name = "tabPageEntreprise";
            this.tabPageEntreprise.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.errorProvider.SetError(this.button1, resources.GetString("button1.Error"));
            this.errorProvider.SetIconAlignment(this.button1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.button1, ((int)(resources.GetObject("button1.IconPadding"))));
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // checkBoxEntrepriseEntreprise
            // 
            resources.ApplyResources(this.checkBoxEntrepriseEntreprise, "checkBoxEntrepriseEntreprise");
            this.errorProvider.SetError(this.checkBoxEntrepriseEntreprise, resources.GetString("checkBoxEntrepriseEntreprise.Error"));
            this.errorProvider.SetIconAlignment(this.checkBoxEntrepriseEntreprise, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkBoxEntrepriseEntreprise.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.checkBoxEntrepriseEntreprise, ((int)(resources.GetObject("checkBoxEntrepriseEntreprise.IconPadding"))));
            this.checkBoxEntrepriseEntreprise.Name = "checkBoxEntrepriseEntreprise";
            this.checkBoxEntrepriseEntreprise.UseVisualStyleBackColor = true;
            // 
            // textBoxEntrepriseEntêteDroite
            // 
            resources.ApplyResources(this.textBoxEntrepriseEntêteDroite, "textBoxEntrepriseEntêteDroite");
            this.errorProvider.SetError(this.textBoxEntrepriseEntêteDroite, resources.GetString("textBoxEntrepriseEntêteDroite.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxEntrepriseEntêteDroite, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxEntrepriseEntêteDroite.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxEntrepriseEntêteDroite, ((int)(resources.GetObject("textBoxEntrepriseEntêteDroite.IconPadding"))));
            this.textBoxEntrepriseEntêteDroite.Name = "textBoxEntrepriseEntêteDroite";
            // 
            // textBoxEntrepriseEntêteGauche
            // 
            resources.ApplyResources(this.textBoxEntrepriseEntêteGauche, "textBoxEntrepriseEntêteGauche");
            this.errorProvider.SetError(this.textBoxEntrepriseEntêteGauche, resources.GetString("textBoxEntrepriseEntêteGauche.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxEntrepriseEntêteGauche, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxEntrepriseEntêteGauche.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxEntrepriseEntêteGauche, ((int)(resources.GetObject("textBoxEntrepriseEntêteGauche.IconPadding"))));
            this.textBoxEntrepriseEntêteGauche.Name = "textBoxEntrepriseEntêteGauche";
            // 
            // textBoxEntrepriseTVANuméro
            // 
            resources.ApplyResources(this.textBoxEntrepriseTVANuméro, "textBoxEntrepriseTVANuméro");
            this.errorProvider.SetError(this.textBoxEntrepriseTVANuméro, resources.GetString("textBoxEntrepriseTVANuméro.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxEntrepriseTVANuméro, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxEntrepriseTVANuméro.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxEntrepriseTVANuméro, ((int)(resources.GetObject("textBoxEntrepriseTVANuméro.IconPadding"))));
            this.textBoxEntrepriseTVANuméro.Name = "textBoxEntrepriseTVANuméro";
            // 
            // textBoxEntrepriseEmail
            // 
            resources.ApplyResources(this.textBoxEntrepriseEmail, "textBoxEntrepriseEmail");
            this.errorProvider.SetError(this.textBoxEntrepriseEmail, resources.GetString("textBoxEntrepriseEmail.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxEntrepriseEmail, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxEntrepriseEmail.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxEntrepriseEmail, ((int)(resources.GetObject("textBoxEntrepriseEmail.IconPadding"))));
            this.textBoxEntrepriseEmail.Name = "textBoxEntrepriseEmail";
            // 
            // textBoxEntrepriseLocalité
            // 
            resources.ApplyResources(this.textBoxEntrepriseLocalité, "textBoxEntrepriseLocalité");
            this.errorProvider.SetError(this.textBoxEntrepriseLocalité, resources.GetString("textBoxEntrepriseLocalité.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxEntrepriseLocalité, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxEntrepriseLocalité.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxEntrepriseLocalité, ((int)(resources.GetObject("textBoxEntrepriseLocalité.IconPadding"))));
            this.textBoxEntrepriseLocalité.Name = "textBoxEntrepriseLocalité";
            // 
            // textBoxEntrepriseCompteJaune
            // 
            resources.ApplyResources(this.textBoxEntrepriseCompteJaune, "textBoxEntrepriseCompteJaune");
            this.errorProvider.SetError(this.textBoxEntrepriseCompteJaune, resources.GetString("textBoxEntrepriseCompteJaune.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxEntrepriseCompteJaune, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxEntrepriseCompteJaune.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxEntrepriseCompteJaune, ((int)(resources.GetObject("textBoxEntrepriseCompteJaune.IconPadding"))));
            this.textBoxEntrepriseCompteJaune.Name = "textBoxEntrepriseCompteJaune";
            // 
            // textBoxEntrepriseWeb
            // 
            resources.ApplyResources(this.textBoxEntrepriseWeb, "textBoxEntrepriseWeb");
            this.errorProvider.SetError(this.textBoxEntrepriseWeb, resources.GetString("textBoxEntrepriseWeb.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxEntrepriseWeb, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxEntrepriseWeb.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxEntrepriseWeb, ((int)(resources.GetObject("textBoxEntrepriseWeb.IconPadding"))));
            this.textBoxEntrepriseWeb.Name = "textBoxEntrepriseWeb";
            // 
            // textBoxEntrepriseFax
            // 
            resources.ApplyResources(this.textBoxEntrepriseFax, "textBoxEntrepriseFax");
            this.errorProvider.SetError(this.textBoxEntrepriseFax, resources.GetString("textBoxEntrepriseFax.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxEntrepriseFax, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxEntrepriseFax.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxEntrepriseFax, ((int)(resources.GetObject("textBoxEntrepriseFax.IconPadding"))));
            this.textBoxEntrepriseFax.Name = "textBoxEntrepriseFax";
            // 
            // textBoxEntrepriseTél
            // 
            resources.ApplyResources(this.textBoxEntrepriseTél, "textBoxEntrepriseTél");
            this.errorProvider.SetError(this.textBoxEntrepriseTél, resources.GetString("textBoxEntrepriseTél.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxEntrepriseTél, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxEntrepriseTél.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxEntrepriseTél, ((int)(resources.GetObject("textBoxEntrepriseTél.IconPadding"))));
            this.textBoxEntrepriseTél.Name = "textBoxEntrepriseTél";
            // 
            // textBoxEntrepriseNPA
            // 
            resources.ApplyResources(this.textBoxEntrepriseNPA, "textBoxEntrepriseNPA");
            this.errorProvider.SetError(this.textBoxEntrepriseNPA, resources.GetString("textBoxEntrepriseNPA.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxEntrepriseNPA, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxEntrepriseNPA.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxEntrepriseNPA, ((int)(resources.GetObject("textBoxEntrepriseNPA.IconPadding"))));
            this.textBoxEntrepriseNPA.Name = "textBoxEntrepriseNPA";
            // 
            // textBoxEntrepriseAdresse
            // 
            resources.ApplyResources(this.textBoxEntrepriseAdresse, "textBoxEntrepriseAdresse");
            this.errorProvider.SetError(this.textBoxEntrepriseAdresse, resources.GetString("textBoxEntrepriseAdresse.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxEntrepriseAdresse, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxEntrepriseAdresse.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxEntrepriseAdresse, ((int)(resources.GetObject("textBoxEntrepriseAdresse.IconPadding"))));
            this.textBoxEntrepriseAdresse.Name = "textBoxEntrepriseAdresse";
            // 
            // textBoxEntrepriseNom
            // 
            resources.ApplyResources(this.textBoxEntrepriseNom, "textBoxEntrepriseNom");
            this.errorProvider.SetError(this.textBoxEntrepriseNom, resources.GetString("textBoxEntrepriseNom.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxEntrepriseNom, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxEntrepriseNom.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxEntrepriseNom, ((int)(resources.GetObject("textBoxEntrepriseNom.IconPadding"))));
            this.textBoxEntrepriseNom.Name = "textBoxEntrepriseNom";
            // 
            // labelEntrepriseEntêteDroite
            // 
            resources.ApplyResources(this.labelEntrepriseEntêteDroite, "labelEntrepriseEntêteDroite");
            this.errorProvider.SetError(this.labelEntrepriseEntêteDroite, resources.GetString("labelEntrepriseEntêteDroite.Error"));
            this.errorProvider.SetIconAlignment(this.labelEntrepriseEntêteDroite, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelEntrepriseEntêteDroite.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelEntrepriseEntêteDroite, ((int)(resources.GetObject("labelEntrepriseEntêteDroite.IconPadding"))));
            this.labelEntrepriseEntêteDroite.Name = "labelEntrepriseEntêteDroite";
            // 
            // labelEntrepriseEntêteGauche
            // 
            resources.ApplyResources(this.labelEntrepriseEntêteGauche, "labelEntrepriseEntêteGauche");
            this.errorProvider.SetError(this.labelEntrepriseEntêteGauche, resources.GetString("labelEntrepriseEntêteGauche.Error"));
            this.errorProvider.SetIconAlignment(this.labelEntrepriseEntêteGauche, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelEntrepriseEntêteGauche.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelEntrepriseEntêteGauche, ((int)(resources.GetObject("labelEntrepriseEntêteGauche.IconPadding"))));
            this.labelEntrepriseEntêteGauche.Name = "labelEntrepriseEntêteGauche";
            // 
            // checkBoxEntrepriseEntête
            // 
            resources.ApplyResources(this.checkBoxEntrepriseEntête, "checkBoxEntrepriseEntête");
            this.errorProvider.SetError(this.checkBoxEntrepriseEntête, resources.GetString("checkBoxEntrepriseEntête.Error"));
            this.errorProvider.SetIconAlignment(this.checkBoxEntrepriseEntête, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkBoxEntrepriseEntête.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.checkBoxEntrepriseEntête, ((int)(resources.GetObject("checkBoxEntrepriseEntête.IconPadding"))));
            this.checkBoxEntrepriseEntête.Name = "checkBoxEntrepriseEntête";
            this.checkBoxEntrepriseEntête.UseVisualStyleBackColor = true;
            // 
            // buttonEntrepriseLogo
            // 
            resources.ApplyResources(this.buttonEntrepriseLogo, "buttonEntrepriseLogo");
            this.errorProvider.SetError(this.buttonEntrepriseLogo, resources.GetString("buttonEntrepriseLogo.Error"));
            this.errorProvider.SetIconAlignment(this.buttonEntrepriseLogo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonEntrepriseLogo.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.buttonEntrepriseLogo, ((int)(resources.GetObject("buttonEntrepriseLogo.IconPadding"))));
            this.buttonEntrepriseLogo.Name = "buttonEntrepriseLogo";
            this.buttonEntrepriseLogo.UseVisualStyleBackColor = true;
            this.buttonEntrepriseLogo.Click += new System.EventHandler(this.buttonEntrepriseLogo_Click);
            // 
            // comboBoxEntrepriseCanton
            // 
            resources.ApplyResources(this.comboBoxEntrepriseCanton, "comboBoxEntrepriseCanton");
            this.comboBoxEntrepriseCanton.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider.SetError(this.comboBoxEntrepriseCanton, resources.GetString("comboBoxEntrepriseCanton.Error"));
            this.comboBoxEntrepriseCanton.FormattingEnabled = true;
            this.errorProvider.SetIconAlignment(this.comboBoxEntrepriseCanton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboBoxEntrepriseCanton.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.comboBoxEntrepriseCanton, ((int)(resources.GetObject("comboBoxEntrepriseCanton.IconPadding"))));
            this.comboBoxEntrepriseCanton.Name = "comboBoxEntrepriseCanton";
            // 
            // labelEntrepriseCanton
            // 
            resources.ApplyResources(this.labelEntrepriseCanton, "labelEntrepriseCanton");
            this.errorProvider.SetError(this.labelEntrepriseCanton, resources.GetString("labelEntrepriseCanton.Error"));
            this.errorProvider.SetIconAlignment(this.labelEntrepriseCanton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelEntrepriseCanton.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelEntrepriseCanton, ((int)(resources.GetObject("labelEntrepriseCanton.IconPadding"))));
            this.labelEntrepriseCanton.Name = "labelEntrepriseCanton";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.errorProvider.SetError(this.label16, resources.GetString("label16.Error"));
            this.errorProvider.SetIconAlignment(this.label16, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label16.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label16, ((int)(resources.GetObject("label16.IconPadding"))));
            this.label16.Name = "label16";
            // 
            // labelEntrepriseTVANuméro
            // 
            resources.ApplyResources(this.labelEntrepriseTVANuméro, "labelEntrepriseTVANuméro");
            this.errorProvider.SetError(this.labelEntrepriseTVANuméro, resources.GetString("labelEntrepriseTVANuméro.Error"));
            this.errorProvider.SetIconAlignment(this.labelEntrepriseTVANuméro, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelEntrepriseTVANuméro.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelEntrepriseTVANuméro, ((int)(resources.GetObject("labelEntrepriseTVANuméro.IconPadding"))));
            this.labelEntrepriseTVANuméro.Name = "labelEntrepriseTVANuméro";
            // 
            // labelEntrepriseEmail
            // 
            resources.ApplyResources(this.labelEntrepriseEmail, "labelEntrepriseEmail");
            this.errorProvider.SetError(this.labelEntrepriseEmail, resources.GetString("labelEntrepriseEmail.Error"));
            this.errorProvider.SetIconAlignment(this.labelEntrepriseEmail, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelEntrepriseEmail.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelEntrepriseEmail, ((int)(resources.GetObject("labelEntrepriseEmail.IconPadding"))));
            this.labelEntrepriseEmail.Name = "labelEntrepriseEmail";
            // 
            // labelEntrepriseCompteJaune
            // 
            resources.ApplyResources(this.labelEntrepriseCompteJaune, "labelEntrepriseCompteJaune");
            this.errorProvider.SetError(this.labelEntrepriseCompteJaune, resources.GetString("labelEntrepriseCompteJaune.Error"));
            this.errorProvider.SetIconAlignment(this.labelEntrepriseCompteJaune, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelEntrepriseCompteJaune.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelEntrepriseCompteJaune, ((int)(resources.GetObject("labelEntrepriseCompteJaune.IconPadding"))));
            this.labelEntrepriseCompteJaune.Name = "labelEntrepriseCompteJaune";
            // 
            // labelEntrepriseWeb
            // 
            resources.ApplyResources(this.labelEntrepriseWeb, "labelEntrepriseWeb");
            this.errorProvider.SetError(this.labelEntrepriseWeb, resources.GetString("labelEntrepriseWeb.Error"));
            this.errorProvider.SetIconAlignment(this.labelEntrepriseWeb, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelEntrepriseWeb.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelEntrepriseWeb, ((int)(resources.GetObject("labelEntrepriseWeb.IconPadding"))));
            this.labelEntrepriseWeb.Name = "labelEntrepriseWeb";
            // 
            // labelEntrepriseFax
            // 
            resources.ApplyResources(this.labelEntrepriseFax, "labelEntrepriseFax");
            this.errorProvider.SetError(this.labelEntrepriseFax, resources.GetString("labelEntrepriseFax.Error"));
            this.errorProvider.SetIconAlignment(this.labelEntrepriseFax, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelEntrepriseFax.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelEntrepriseFax, ((int)(resources.GetObject("labelEntrepriseFax.IconPadding"))));
            this.labelEntrepriseFax.Name = "labelEntrepriseFax";
            // 
            // labelEntrepriseTél
            // 
            resources.ApplyResources(this.labelEntrepriseTél, "labelEntrepriseTél");
            this.errorProvider.SetError(this.labelEntrepriseTél, resources.GetString("labelEntrepriseTél.Error"));
            this.errorProvider.SetIconAlignment(this.labelEntrepriseTél, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelEntrepriseTél.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelEntrepriseTél, ((int)(resources.GetObject("labelEntrepriseTél.IconPadding"))));
            this.labelEntrepriseTél.Name = "labelEntrepriseTél";
            // 
            // labelEntrepriseLocalité
            // 
            resources.ApplyResources(this.labelEntrepriseLocalité, "labelEntrepriseLocalité");
            this.errorProvider.SetError(this.labelEntrepriseLocalité, resources.GetString("labelEntrepriseLocalité.Error"));
            this.errorProvider.SetIconAlignment(this.labelEntrepriseLocalité, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelEntrepriseLocalité.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelEntrepriseLocalité, ((int)(resources.GetObject("labelEntrepriseLocalité.IconPadding"))));
            this.labelEntrepriseLocalité.Name = "labelEntrepriseLocalité";
            // 
            // labelEntrepriseAdresse
            // 
            resources.ApplyResources(this.labelEntrepriseAdresse, "labelEntrepriseAdresse");
            this.errorProvider.SetError(this.labelEntrepriseAdresse, resources.GetString("labelEntrepriseAdresse.Error"));
            this.errorProvider.SetIconAlignment(this.labelEntrepriseAdresse, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelEntrepriseAdresse.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelEntrepriseAdresse, ((int)(resources.GetObject("labelEntrepriseAdresse.IconPadding"))));
            this.labelEntrepriseAdresse.Name = "labelEntrepriseAdresse";
            // 
            // labelEntrepriseNom
            // 
            resources.ApplyResources(this.labelEntrepriseNom, "labelEntrepriseNom");
            this.errorProvider.SetError(this.labelEntrepriseNom, resources.GetString("labelEntrepriseNom.Error"));
            this.errorProvider.SetIconAlignment(this.labelEntrepriseNom, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelEntrepriseNom.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelEntrepriseNom, ((int)(resources.GetObject("labelEntrepriseNom.IconPadding"))));
            this.labelEntrepriseNom.Name = "labelEntrepriseNom";
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPageEntreprise);
            this.tabControl1.Controls.Add(this.tabPageFinances);
            this.tabControl1.Controls.Add(this.tabPageYb);
            this.tabControl1.Controls.Add(this.tabPageDTA);
            this.tabControl1.Controls.Add(this.tabPageBVR);
            this.tabControl1.Controls.Add(this.tabPageBV);
            this.tabControl1.Controls.Add(this.tabPageComptes);
            this.tabControl1.Controls.Add(this.tabPageTwixTel);
            this.errorProvider.SetError(this.tabControl1, resources.GetString("tabControl1.Error"));
            this.errorProvider.SetIconAlignment(this.tabControl1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabControl1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabControl1, ((int)(resources.GetObject("tabControl1.IconPadding"))));
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPageTwixTel
            // 
            resources.ApplyResources(this.tabPageTwixTel, "tabPageTwixTel");
            this.tabPageTwixTel.Controls.Add(this.checkBoxTwixTelOnOff);
            this.tabPageTwixTel.Controls.Add(this.checkBoxTwixTelMessage);
            this.tabPageTwixTel.Controls.Add(this.checkBoxTwixTelAuto);
            this.tabPageTwixTel.Controls.Add(this.buttonTwixTelChemin);
            this.tabPageTwixTel.Controls.Add(this.textBoxTwixTelChemin);
            this.tabPageTwixTel.Controls.Add(this.labelTwixTelChemin);
            this.tabPageTwixTel.Controls.Add(this.label1);
            this.errorProvider.SetError(this.tabPageTwixTel, resources.GetString("tabPageTwixTel.Error"));
            this.errorProvider.SetIconAlignment(this.tabPageTwixTel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageTwixTel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabPageTwixTel, ((int)(resources.GetObject("tabPageTwixTel.IconPadding"))));
            this.tabPageTwixTel.Name = "tabPageTwixTel";
            this.tabPageTwixTel.UseVisualStyleBackColor = true;
            // 
            // checkBoxTwixTelOnOff
            // 
            resources.ApplyResources(this.checkBoxTwixTelOnOff, "checkBoxTwixTelOnOff");
            this.errorProvider.SetError(this.checkBoxTwixTelOnOff, resources.GetString("checkBoxTwixTelOnOff.Error"));
            this.errorProvider.SetIconAlignment(this.checkBoxTwixTelOnOff, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkBoxTwixTelOnOff.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.checkBoxTwixTelOnOff, ((int)(resources.GetObject("checkBoxTwixTelOnOff.IconPadding"))));
            this.checkBoxTwixTelOnOff.Name = "checkBoxTwixTelOnOff";
            this.checkBoxTwixTelOnOff.UseVisualStyleBackColor = true;
            this.checkBoxTwixTelOnOff.CheckedChanged += new System.EventHandler(this.checkBoxTwixTelOnOff_CheckedChanged);
            // 
            // checkBoxTwixTelMessage
            // 
            resources.ApplyResources(this.checkBoxTwixTelMessage, "checkBoxTwixTelMessage");
            this.errorProvider.SetError(this.checkBoxTwixTelMessage, resources.GetString("checkBoxTwixTelMessage.Error"));
            this.errorProvider.SetIconAlignment(this.checkBoxTwixTelMessage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkBoxTwixTelMessage.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.checkBoxTwixTelMessage, ((int)(resources.GetObject("checkBoxTwixTelMessage.IconPadding"))));
            this.checkBoxTwixTelMessage.Name = "checkBoxTwixTelMessage";
            this.checkBoxTwixTelMessage.UseVisualStyleBackColor = true;
            // 
            // checkBoxTwixTelAuto
            // 
            resources.ApplyResources(this.checkBoxTwixTelAuto, "checkBoxTwixTelAuto");
            this.errorProvider.SetError(this.checkBoxTwixTelAuto, resources.GetString("checkBoxTwixTelAuto.Error"));
            this.errorProvider.SetIconAlignment(this.checkBoxTwixTelAuto, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkBoxTwixTelAuto.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.checkBoxTwixTelAuto, ((int)(resources.GetObject("checkBoxTwixTelAuto.IconPadding"))));
            this.checkBoxTwixTelAuto.Name = "checkBoxTwixTelAuto";
            this.checkBoxTwixTelAuto.UseVisualStyleBackColor = true;
            // 
            // buttonTwixTelChemin
            // 
            resources.ApplyResources(this.buttonTwixTelChemin, "buttonTwixTelChemin");
            this.errorProvider.SetError(this.buttonTwixTelChemin, resources.GetString("buttonTwixTelChemin.Error"));
            this.errorProvider.SetIconAlignment(this.buttonTwixTelChemin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonTwixTelChemin.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.buttonTwixTelChemin, ((int)(resources.GetObject("buttonTwixTelChemin.IconPadding"))));
            this.buttonTwixTelChemin.Name = "buttonTwixTelChemin";
            this.buttonTwixTelChemin.UseVisualStyleBackColor = true;
            this.buttonTwixTelChemin.Click += new System.EventHandler(this.buttonTwixTelChemin_Click);
            // 
            // textBoxTwixTelChemin
            // 
            resources.ApplyResources(this.textBoxTwixTelChemin, "textBoxTwixTelChemin");
            this.errorProvider.SetError(this.textBoxTwixTelChemin, resources.GetString("textBoxTwixTelChemin.Error"));
            this.errorProvider.SetIconAlignment(this.textBoxTwixTelChemin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxTwixTelChemin.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBoxTwixTelChemin, ((int)(resources.GetObject("textBoxTwixTelChemin.IconPadding"))));
            this.textBoxTwixTelChemin.Name = "textBoxTwixTelChemin";
            this.textBoxTwixTelChemin.ReadOnly = true;
            // 
            // labelTwixTelChemin
            // 
            resources.ApplyResources(this.labelTwixTelChemin, "labelTwixTelChemin");
            this.errorProvider.SetError(this.labelTwixTelChemin, resources.GetString("labelTwixTelChemin.Error"));
            this.errorProvider.SetIconAlignment(this.labelTwixTelChemin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelTwixTelChemin.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labelTwixTelChemin, ((int)(resources.GetObject("labelTwixTelChemin.IconPadding"))));
            this.labelTwixTelChemin.Name = "labelTwixTelChemin";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.errorProvider.SetError(this.label1, resources.GetString("label1.Error"));
            this.errorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            // 
            // separator2
            // 
            resources.ApplyResources(this.separator2, "separator2");
            this.errorProvider.SetError(this.separator2, resources.GetString("separator2.Error"));
            this.errorProvider.SetIconAlignment(this.separator2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("separator2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.separator2, ((int)(resources.GetObject("separator2.IconPadding"))));
            this.separator2.Name = "separator2";
            this.separator2.TabStop = false;
            // 
            // separator1
            // 
            resources.ApplyResources(this.separator1, "separator1");
            this.errorProvider.SetError(this.separator1, resources.GetString("separator1.Error"));
            this.errorProvider.SetIconAlignment(this.separator1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("separator1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.separator1, ((int)(resources.GetObject("separator1.IconPadding"))));
            this.separator1.Name = "separator1";
            this.separator1.TabStop = false;
            // 
            // SettingsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.richTextDescription);
            this.Controls.Add(this.acceptButton);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tabPageComptes.ResumeLayout(false);
            this.tabPageComptes.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPageComptesAV1.ResumeLayout(false);
            this.tabPageComptesAV1.PerformLayout();
            this.panelComptesAV1.ResumeLayout(false);
            this.tabPageComptesAV2.ResumeLayout(false);
            this.tabPageComptesAV2.PerformLayout();
            this.panelComptesAV2.ResumeLayout(false);
            this.tabPageComptesSal1.ResumeLayout(false);
            this.tabPageComptesSal1.PerformLayout();
            this.panelComptesSal1.ResumeLayout(false);
            this.tabPageComptesSal2.ResumeLayout(false);
            this.tabPageComptesSal2.PerformLayout();
            this.panelComptesSal2.ResumeLayout(false);
            this.tabPageComptesSal3.ResumeLayout(false);
            this.tabPageComptesSal3.PerformLayout();
            this.panelComptesSal3.ResumeLayout(false);
            this.tabPageComptesSal4.ResumeLayout(false);
            this.tabPageComptesSal4.PerformLayout();
            this.panelComptesSal4.ResumeLayout(false);
            this.tabPageComptesSal5.ResumeLayout(false);
            this.tabPageComptesSal5.PerformLayout();
            this.panelComptesSal5.ResumeLayout(false);
            this.tabPageComptesMisc.ResumeLayout(false);
            this.tabPageComptesMisc.PerformLayout();
            this.panelComptesMisc.ResumeLayout(false);
            this.tabPageBV.ResumeLayout(false);
            this.tabPageBV.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.tabPageBVR.ResumeLayout(false);
            this.tabPageBVR.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.tabPageDTA.ResumeLayout(false);
            this.tabPageDTA.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.tabPageYb.ResumeLayout(false);
            this.tabPageYb.PerformLayout();
            this.groupBoxYbBiller.ResumeLayout(false);
            this.groupBoxYbBiller.PerformLayout();
            this.tabPageFinances.ResumeLayout(false);
            this.tabPageFinances.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPageEntreprise.ResumeLayout(false);
            this.tabPageEntreprise.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageTwixTel.ResumeLayout(false);
            this.tabPageTwixTel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.separator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separator1)).EndInit();
            this.ResumeLayout(false);

        }


    }
}
