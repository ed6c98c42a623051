using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Windows.Forms;

using Quanotra.ShellPE.Widgets;


namespace Quanotra.ShellPE
{
	internal partial class SettingsFormV11 : System.Windows.Forms.Form
	{
		#region Initialisation des composants
		/// <summary>
		/// Builds every tab and control; cancelButton skips validation, so closing never triggers
		/// errorProvider checks.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsFormV11));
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
			this.separator2 = new Quanotra.ShellPE.Widgets.Separator();
			this.tabPageDTA = new System.Windows.Forms.TabPage();
			this.separator1 = new Quanotra.ShellPE.Widgets.Separator();
			this.labelDTAResumeSalaires = new System.Windows.Forms.Label();
			this.labelDTAResumeAV = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.checkBoxForceIBAN = new System.Windows.Forms.CheckBox();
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
			((System.ComponentModel.ISupportInitialize)(this.separator2)).BeginInit();
			this.tabPageDTA.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.separator1)).BeginInit();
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
			this.SuspendLayout();
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.CausesValidation = false;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// acceptButton
			// 
			resources.ApplyResources(this.acceptButton, "acceptButton");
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
			this.tabPageComptes.Controls.Add(this.tabControl2);
			this.tabPageComptes.Controls.Add(this.label58);
			resources.ApplyResources(this.tabPageComptes, "tabPageComptes");
			this.tabPageComptes.Name = "tabPageComptes";
			this.tabPageComptes.UseVisualStyleBackColor = true;
			// 
			// tabControl2
			// 
			this.tabControl2.Controls.Add(this.tabPageComptesAV1);
			this.tabControl2.Controls.Add(this.tabPageComptesAV2);
			this.tabControl2.Controls.Add(this.tabPageComptesSal1);
			this.tabControl2.Controls.Add(this.tabPageComptesSal2);
			this.tabControl2.Controls.Add(this.tabPageComptesSal3);
			this.tabControl2.Controls.Add(this.tabPageComptesSal4);
			this.tabControl2.Controls.Add(this.tabPageComptesSal5);
			this.tabControl2.Controls.Add(this.tabPageComptesMisc);
			resources.ApplyResources(this.tabControl2, "tabControl2");
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.SelectedIndex = 0;
			// 
			// tabPageComptesAV1
			// 
			this.tabPageComptesAV1.Controls.Add(this.label24);
			this.tabPageComptesAV1.Controls.Add(this.panelComptesAV1);
			resources.ApplyResources(this.tabPageComptesAV1, "tabPageComptesAV1");
			this.tabPageComptesAV1.Name = "tabPageComptesAV1";
			this.tabPageComptesAV1.UseVisualStyleBackColor = true;
			// 
			// label24
			// 
			resources.ApplyResources(this.label24, "label24");
			this.label24.Name = "label24";
			// 
			// panelComptesAV1
			// 
			resources.ApplyResources(this.panelComptesAV1, "panelComptesAV1");
			this.panelComptesAV1.Controls.Add(this.buttonComptesAV1Reset);
			this.panelComptesAV1.Name = "panelComptesAV1";
			// 
			// buttonComptesAV1Reset
			// 
			resources.ApplyResources(this.buttonComptesAV1Reset, "buttonComptesAV1Reset");
			this.buttonComptesAV1Reset.Name = "buttonComptesAV1Reset";
			this.buttonComptesAV1Reset.UseVisualStyleBackColor = true;
			this.buttonComptesAV1Reset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HandleButtonComptesReset_MouseClick);
			this.buttonComptesAV1Reset.MouseEnter += new System.EventHandler(this.HandleButtonComptesReset_MouseEnter);
			this.buttonComptesAV1Reset.MouseLeave += new System.EventHandler(this.HandleButtonComptesReset_MouseLeave);
			// 
			// tabPageComptesAV2
			// 
			this.tabPageComptesAV2.Controls.Add(this.label25);
			this.tabPageComptesAV2.Controls.Add(this.panelComptesAV2);
			resources.ApplyResources(this.tabPageComptesAV2, "tabPageComptesAV2");
			this.tabPageComptesAV2.Name = "tabPageComptesAV2";
			this.tabPageComptesAV2.UseVisualStyleBackColor = true;
			// 
			// label25
			// 
			resources.ApplyResources(this.label25, "label25");
			this.label25.Name = "label25";
			// 
			// panelComptesAV2
			// 
			resources.ApplyResources(this.panelComptesAV2, "panelComptesAV2");
			this.panelComptesAV2.Controls.Add(this.buttonComptesAV2Reset);
			this.panelComptesAV2.Name = "panelComptesAV2";
			// 
			// buttonComptesAV2Reset
			// 
			resources.ApplyResources(this.buttonComptesAV2Reset, "buttonComptesAV2Reset");
			this.buttonComptesAV2Reset.Name = "buttonComptesAV2Reset";
			this.buttonComptesAV2Reset.UseVisualStyleBackColor = true;
			this.buttonComptesAV2Reset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HandleButtonComptesReset_MouseClick);
			this.buttonComptesAV2Reset.MouseEnter += new System.EventHandler(this.HandleButtonComptesReset_MouseEnter);
			this.buttonComptesAV2Reset.MouseLeave += new System.EventHandler(this.HandleButtonComptesReset_MouseLeave);
			// 
			// tabPageComptesSal1
			// 
			this.tabPageComptesSal1.Controls.Add(this.label28);
			this.tabPageComptesSal1.Controls.Add(this.panelComptesSal1);
			resources.ApplyResources(this.tabPageComptesSal1, "tabPageComptesSal1");
			this.tabPageComptesSal1.Name = "tabPageComptesSal1";
			this.tabPageComptesSal1.UseVisualStyleBackColor = true;
			// 
			// label28
			// 
			resources.ApplyResources(this.label28, "label28");
			this.label28.Name = "label28";
			// 
			// panelComptesSal1
			// 
			resources.ApplyResources(this.panelComptesSal1, "panelComptesSal1");
			this.panelComptesSal1.Controls.Add(this.buttonComptesSal1Reset);
			this.panelComptesSal1.Name = "panelComptesSal1";
			// 
			// buttonComptesSal1Reset
			// 
			resources.ApplyResources(this.buttonComptesSal1Reset, "buttonComptesSal1Reset");
			this.buttonComptesSal1Reset.Name = "buttonComptesSal1Reset";
			this.buttonComptesSal1Reset.UseVisualStyleBackColor = true;
			this.buttonComptesSal1Reset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HandleButtonComptesReset_MouseClick);
			this.buttonComptesSal1Reset.MouseEnter += new System.EventHandler(this.HandleButtonComptesReset_MouseEnter);
			this.buttonComptesSal1Reset.MouseLeave += new System.EventHandler(this.HandleButtonComptesReset_MouseLeave);
			// 
			// tabPageComptesSal2
			// 
			this.tabPageComptesSal2.Controls.Add(this.label31);
			this.tabPageComptesSal2.Controls.Add(this.panelComptesSal2);
			resources.ApplyResources(this.tabPageComptesSal2, "tabPageComptesSal2");
			this.tabPageComptesSal2.Name = "tabPageComptesSal2";
			this.tabPageComptesSal2.UseVisualStyleBackColor = true;
			// 
			// label31
			// 
			resources.ApplyResources(this.label31, "label31");
			this.label31.Name = "label31";
			// 
			// panelComptesSal2
			// 
			resources.ApplyResources(this.panelComptesSal2, "panelComptesSal2");
			this.panelComptesSal2.Controls.Add(this.buttonComptesSal2Reset);
			this.panelComptesSal2.Name = "panelComptesSal2";
			// 
			// buttonComptesSal2Reset
			// 
			resources.ApplyResources(this.buttonComptesSal2Reset, "buttonComptesSal2Reset");
			this.buttonComptesSal2Reset.Name = "buttonComptesSal2Reset";
			this.buttonComptesSal2Reset.UseVisualStyleBackColor = true;
			this.buttonComptesSal2Reset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HandleButtonComptesReset_MouseClick);
			this.buttonComptesSal2Reset.MouseEnter += new System.EventHandler(this.HandleButtonComptesReset_MouseEnter);
			this.buttonComptesSal2Reset.MouseLeave += new System.EventHandler(this.HandleButtonComptesReset_MouseLeave);
			// 
			// tabPageComptesSal3
			// 
			this.tabPageComptesSal3.Controls.Add(this.label32);
			this.tabPageComptesSal3.Controls.Add(this.panelComptesSal3);
			resources.ApplyResources(this.tabPageComptesSal3, "tabPageComptesSal3");
			this.tabPageComptesSal3.Name = "tabPageComptesSal3";
			this.tabPageComptesSal3.UseVisualStyleBackColor = true;
			// 
			// label32
			// 
			resources.ApplyResources(this.label32, "label32");
			this.label32.Name = "label32";
			// 
			// panelComptesSal3
			// 
			resources.ApplyResources(this.panelComptesSal3, "panelComptesSal3");
			this.panelComptesSal3.Controls.Add(this.buttonComptesSal3Reset);
			this.panelComptesSal3.Name = "panelComptesSal3";
			// 
			// buttonComptesSal3Reset
			// 
			resources.ApplyResources(this.buttonComptesSal3Reset, "buttonComptesSal3Reset");
			this.buttonComptesSal3Reset.Name = "buttonComptesSal3Reset";
			this.buttonComptesSal3Reset.UseVisualStyleBackColor = true;
			this.buttonComptesSal3Reset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HandleButtonComptesReset_MouseClick);
			this.buttonComptesSal3Reset.MouseEnter += new System.EventHandler(this.HandleButtonComptesReset_MouseEnter);
			this.buttonComptesSal3Reset.MouseLeave += new System.EventHandler(this.HandleButtonComptesReset_MouseLeave);
			// 
			// tabPageComptesSal4
			// 
			this.tabPageComptesSal4.Controls.Add(this.label33);
			this.tabPageComptesSal4.Controls.Add(this.panelComptesSal4);
			resources.ApplyResources(this.tabPageComptesSal4, "tabPageComptesSal4");
			this.tabPageComptesSal4.Name = "tabPageComptesSal4";
			this.tabPageComptesSal4.UseVisualStyleBackColor = true;
			// 
			// label33
			// 
			resources.ApplyResources(this.label33, "label33");
			this.label33.Name = "label33";
			// 
			// panelComptesSal4
			// 
			resources.ApplyResources(this.panelComptesSal4, "panelComptesSal4");
			this.panelComptesSal4.Controls.Add(this.buttonComptesSal4Reset);
			this.panelComptesSal4.Name = "panelComptesSal4";
			// 
			// buttonComptesSal4Reset
			// 
			resources.ApplyResources(this.buttonComptesSal4Reset, "buttonComptesSal4Reset");
			this.buttonComptesSal4Reset.Name = "buttonComptesSal4Reset";
			this.buttonComptesSal4Reset.UseVisualStyleBackColor = true;
			this.buttonComptesSal4Reset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HandleButtonComptesReset_MouseClick);
			this.buttonComptesSal4Reset.MouseEnter += new System.EventHandler(this.HandleButtonComptesReset_MouseEnter);
			this.buttonComptesSal4Reset.MouseLeave += new System.EventHandler(this.HandleButtonComptesReset_MouseLeave);
			// 
			// tabPageComptesSal5
			// 
			this.tabPageComptesSal5.Controls.Add(this.label34);
			this.tabPageComptesSal5.Controls.Add(this.panelComptesSal5);
			resources.ApplyResources(this.tabPageComptesSal5, "tabPageComptesSal5");
			this.tabPageComptesSal5.Name = "tabPageComptesSal5";
			this.tabPageComptesSal5.UseVisualStyleBackColor = true;
			// 
			// label34
			// 
			resources.ApplyResources(this.label34, "label34");
			this.label34.Name = "label34";
			// 
			// panelComptesSal5
			// 
			resources.ApplyResources(this.panelComptesSal5, "panelComptesSal5");
			this.panelComptesSal5.Controls.Add(this.buttonComptesSal5Reset);
			this.panelComptesSal5.Name = "panelComptesSal5";
			// 
			// buttonComptesSal5Reset
			// 
			resources.ApplyResources(this.buttonComptesSal5Reset, "buttonComptesSal5Reset");
			this.buttonComptesSal5Reset.Name = "buttonComptesSal5Reset";
			this.buttonComptesSal5Reset.UseVisualStyleBackColor = true;
			this.buttonComptesSal5Reset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HandleButtonComptesReset_MouseClick);
			this.buttonComptesSal5Reset.MouseEnter += new System.EventHandler(this.HandleButtonComptesReset_MouseEnter);
			this.buttonComptesSal5Reset.MouseLeave += new System.EventHandler(this.HandleButtonComptesReset_MouseLeave);
			// 
			// tabPageComptesMisc
			// 
			this.tabPageComptesMisc.Controls.Add(this.label35);
			this.tabPageComptesMisc.Controls.Add(this.panelComptesMisc);
			resources.ApplyResources(this.tabPageComptesMisc, "tabPageComptesMisc");
			this.tabPageComptesMisc.Name = "tabPageComptesMisc";
			this.tabPageComptesMisc.UseVisualStyleBackColor = true;
			// 
			// label35
			// 
			resources.ApplyResources(this.label35, "label35");
			this.label35.Name = "label35";
			// 
			// panelComptesMisc
			// 
			resources.ApplyResources(this.panelComptesMisc, "panelComptesMisc");
			this.panelComptesMisc.Controls.Add(this.buttonComptesMiscReset);
			this.panelComptesMisc.Name = "panelComptesMisc";
			// 
			// buttonComptesMiscReset
			// 
			resources.ApplyResources(this.buttonComptesMiscReset, "buttonComptesMiscReset");
			this.buttonComptesMiscReset.Name = "buttonComptesMiscReset";
			this.buttonComptesMiscReset.UseVisualStyleBackColor = true;
			this.buttonComptesMiscReset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HandleButtonComptesReset_MouseClick);
			this.buttonComptesMiscReset.MouseEnter += new System.EventHandler(this.HandleButtonComptesReset_MouseEnter);
			this.buttonComptesMiscReset.MouseLeave += new System.EventHandler(this.HandleButtonComptesReset_MouseLeave);
			// 
			// label58
			// 
			resources.ApplyResources(this.label58, "label58");
			this.label58.Name = "label58";
			// 
			// tabPageBV
			// 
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
			resources.ApplyResources(this.tabPageBV, "tabPageBV");
			this.tabPageBV.Name = "tabPageBV";
			this.tabPageBV.UseVisualStyleBackColor = true;
			// 
			// button3
			// 
			resources.ApplyResources(this.button3, "button3");
			this.button3.Name = "button3";
			this.button3.UseVisualStyleBackColor = true;
			// 
			// labelBVNuméro
			// 
			resources.ApplyResources(this.labelBVNuméro, "labelBVNuméro");
			this.labelBVNuméro.Name = "labelBVNuméro";
			// 
			// textBoxBVNuméro
			// 
			resources.ApplyResources(this.textBoxBVNuméro, "textBoxBVNuméro");
			this.textBoxBVNuméro.Name = "textBoxBVNuméro";
			// 
			// textBoxBVCodage2
			// 
			resources.ApplyResources(this.textBoxBVCodage2, "textBoxBVCodage2");
			this.textBoxBVCodage2.Name = "textBoxBVCodage2";
			// 
			// textBoxBVCodage1
			// 
			resources.ApplyResources(this.textBoxBVCodage1, "textBoxBVCodage1");
			this.textBoxBVCodage1.Name = "textBoxBVCodage1";
			// 
			// textBoxBVLigneCompteBanque
			// 
			resources.ApplyResources(this.textBoxBVLigneCompteBanque, "textBoxBVLigneCompteBanque");
			this.textBoxBVLigneCompteBanque.Name = "textBoxBVLigneCompteBanque";
			// 
			// textBoxBVLignesEntreprise
			// 
			resources.ApplyResources(this.textBoxBVLignesEntreprise, "textBoxBVLignesEntreprise");
			this.textBoxBVLignesEntreprise.Name = "textBoxBVLignesEntreprise";
			// 
			// textBoxBVLigneEnFaveurDe
			// 
			resources.ApplyResources(this.textBoxBVLigneEnFaveurDe, "textBoxBVLigneEnFaveurDe");
			this.textBoxBVLigneEnFaveurDe.Name = "textBoxBVLigneEnFaveurDe";
			// 
			// textBoxBVLigne2
			// 
			resources.ApplyResources(this.textBoxBVLigne2, "textBoxBVLigne2");
			this.textBoxBVLigne2.Name = "textBoxBVLigne2";
			// 
			// textBoxBVLigne1
			// 
			resources.ApplyResources(this.textBoxBVLigne1, "textBoxBVLigne1");
			this.textBoxBVLigne1.Name = "textBoxBVLigne1";
			// 
			// panel10
			// 
			this.panel10.Controls.Add(this.radioButtonBVEntrepriseAutre);
			this.panel10.Controls.Add(this.radioButtonBVEntrepriseDefaut);
			resources.ApplyResources(this.panel10, "panel10");
			this.panel10.Name = "panel10";
			// 
			// radioButtonBVEntrepriseAutre
			// 
			resources.ApplyResources(this.radioButtonBVEntrepriseAutre, "radioButtonBVEntrepriseAutre");
			this.radioButtonBVEntrepriseAutre.Name = "radioButtonBVEntrepriseAutre";
			this.radioButtonBVEntrepriseAutre.TabStop = true;
			this.radioButtonBVEntrepriseAutre.UseVisualStyleBackColor = true;
			// 
			// radioButtonBVEntrepriseDefaut
			// 
			resources.ApplyResources(this.radioButtonBVEntrepriseDefaut, "radioButtonBVEntrepriseDefaut");
			this.radioButtonBVEntrepriseDefaut.Name = "radioButtonBVEntrepriseDefaut";
			this.radioButtonBVEntrepriseDefaut.TabStop = true;
			this.radioButtonBVEntrepriseDefaut.UseVisualStyleBackColor = true;
			// 
			// panel9
			// 
			this.panel9.Controls.Add(this.radioButtonBVPostFinance);
			this.panel9.Controls.Add(this.radioButtonBVBanque);
			resources.ApplyResources(this.panel9, "panel9");
			this.panel9.Name = "panel9";
			// 
			// radioButtonBVPostFinance
			// 
			resources.ApplyResources(this.radioButtonBVPostFinance, "radioButtonBVPostFinance");
			this.radioButtonBVPostFinance.Name = "radioButtonBVPostFinance";
			this.radioButtonBVPostFinance.TabStop = true;
			this.radioButtonBVPostFinance.UseVisualStyleBackColor = true;
			// 
			// radioButtonBVBanque
			// 
			resources.ApplyResources(this.radioButtonBVBanque, "radioButtonBVBanque");
			this.radioButtonBVBanque.Name = "radioButtonBVBanque";
			this.radioButtonBVBanque.TabStop = true;
			this.radioButtonBVBanque.UseVisualStyleBackColor = true;
			// 
			// label27
			// 
			resources.ApplyResources(this.label27, "label27");
			this.label27.Name = "label27";
			// 
			// labelBVCodage2
			// 
			resources.ApplyResources(this.labelBVCodage2, "labelBVCodage2");
			this.labelBVCodage2.Name = "labelBVCodage2";
			// 
			// labelBVCodage1
			// 
			resources.ApplyResources(this.labelBVCodage1, "labelBVCodage1");
			this.labelBVCodage1.Name = "labelBVCodage1";
			// 
			// labelBVLigneCompteBanque
			// 
			resources.ApplyResources(this.labelBVLigneCompteBanque, "labelBVLigneCompteBanque");
			this.labelBVLigneCompteBanque.Name = "labelBVLigneCompteBanque";
			// 
			// labelBVLignesEntreprise
			// 
			resources.ApplyResources(this.labelBVLignesEntreprise, "labelBVLignesEntreprise");
			this.labelBVLignesEntreprise.Name = "labelBVLignesEntreprise";
			// 
			// labelBVLigneEnFaveurDe
			// 
			resources.ApplyResources(this.labelBVLigneEnFaveurDe, "labelBVLigneEnFaveurDe");
			this.labelBVLigneEnFaveurDe.Name = "labelBVLigneEnFaveurDe";
			// 
			// labelBVLigne2
			// 
			resources.ApplyResources(this.labelBVLigne2, "labelBVLigne2");
			this.labelBVLigne2.Name = "labelBVLigne2";
			// 
			// labelBVLigne1
			// 
			resources.ApplyResources(this.labelBVLigne1, "labelBVLigne1");
			this.labelBVLigne1.Name = "labelBVLigne1";
			// 
			// tabPageBVR
			// 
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
			resources.ApplyResources(this.tabPageBVR, "tabPageBVR");
			this.tabPageBVR.Name = "tabPageBVR";
			this.tabPageBVR.UseVisualStyleBackColor = true;
			// 
			// button2
			// 
			resources.ApplyResources(this.button2, "button2");
			this.button2.Name = "button2";
			this.button2.UseVisualStyleBackColor = true;
			// 
			// checkBoxBVRAV
			// 
			resources.ApplyResources(this.checkBoxBVRAV, "checkBoxBVRAV");
			this.checkBoxBVRAV.Name = "checkBoxBVRAV";
			this.checkBoxBVRAV.UseVisualStyleBackColor = true;
			// 
			// labelBVRResumeAV
			// 
			resources.ApplyResources(this.labelBVRResumeAV, "labelBVRResumeAV");
			this.labelBVRResumeAV.Name = "labelBVRResumeAV";
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.radioButtonBVREntrepriseAutre);
			this.panel8.Controls.Add(this.radioButtonBVREntrepriseDefaut);
			resources.ApplyResources(this.panel8, "panel8");
			this.panel8.Name = "panel8";
			// 
			// radioButtonBVREntrepriseAutre
			// 
			resources.ApplyResources(this.radioButtonBVREntrepriseAutre, "radioButtonBVREntrepriseAutre");
			this.radioButtonBVREntrepriseAutre.Name = "radioButtonBVREntrepriseAutre";
			this.radioButtonBVREntrepriseAutre.TabStop = true;
			this.radioButtonBVREntrepriseAutre.UseVisualStyleBackColor = true;
			// 
			// radioButtonBVREntrepriseDefaut
			// 
			resources.ApplyResources(this.radioButtonBVREntrepriseDefaut, "radioButtonBVREntrepriseDefaut");
			this.radioButtonBVREntrepriseDefaut.Name = "radioButtonBVREntrepriseDefaut";
			this.radioButtonBVREntrepriseDefaut.TabStop = true;
			this.radioButtonBVREntrepriseDefaut.UseVisualStyleBackColor = true;
			// 
			// buttonBVRParcourir
			// 
			resources.ApplyResources(this.buttonBVRParcourir, "buttonBVRParcourir");
			this.buttonBVRParcourir.Name = "buttonBVRParcourir";
			this.buttonBVRParcourir.UseVisualStyleBackColor = true;
			this.buttonBVRParcourir.Click += new System.EventHandler(this.buttonBVRParcourir_Click);
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.radioButtonBVRPostFinance);
			this.panel7.Controls.Add(this.radioButtonBVRBanque);
			resources.ApplyResources(this.panel7, "panel7");
			this.panel7.Name = "panel7";
			// 
			// radioButtonBVRPostFinance
			// 
			resources.ApplyResources(this.radioButtonBVRPostFinance, "radioButtonBVRPostFinance");
			this.radioButtonBVRPostFinance.Name = "radioButtonBVRPostFinance";
			this.radioButtonBVRPostFinance.TabStop = true;
			this.radioButtonBVRPostFinance.UseVisualStyleBackColor = true;
			// 
			// radioButtonBVRBanque
			// 
			resources.ApplyResources(this.radioButtonBVRBanque, "radioButtonBVRBanque");
			this.radioButtonBVRBanque.Name = "radioButtonBVRBanque";
			this.radioButtonBVRBanque.TabStop = true;
			this.radioButtonBVRBanque.UseVisualStyleBackColor = true;
			// 
			// label26
			// 
			resources.ApplyResources(this.label26, "label26");
			this.label26.Name = "label26";
			// 
			// labelBVRIndex
			// 
			resources.ApplyResources(this.labelBVRIndex, "labelBVRIndex");
			this.labelBVRIndex.Name = "labelBVRIndex";
			// 
			// labelBVRCompte
			// 
			resources.ApplyResources(this.labelBVRCompte, "labelBVRCompte");
			this.labelBVRCompte.Name = "labelBVRCompte";
			// 
			// comboBoxBVRCompte
			// 
			this.comboBoxBVRCompte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxBVRCompte.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxBVRCompte, "comboBoxBVRCompte");
			this.comboBoxBVRCompte.Name = "comboBoxBVRCompte";
			// 
			// buttonBVR2
			// 
			resources.ApplyResources(this.buttonBVR2, "buttonBVR2");
			this.buttonBVR2.Name = "buttonBVR2";
			this.buttonBVR2.UseVisualStyleBackColor = true;
			this.buttonBVR2.Click += new System.EventHandler(this.buttonBVR2_Click);
			// 
			// buttonBVR1
			// 
			resources.ApplyResources(this.buttonBVR1, "buttonBVR1");
			this.buttonBVR1.Name = "buttonBVR1";
			this.buttonBVR1.UseVisualStyleBackColor = true;
			this.buttonBVR1.Click += new System.EventHandler(this.buttonBVR1_Click);
			// 
			// buttonBVR0
			// 
			this.buttonBVR0.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.buttonBVR0, "buttonBVR0");
			this.buttonBVR0.Name = "buttonBVR0";
			this.buttonBVR0.UseVisualStyleBackColor = false;
			this.buttonBVR0.Click += new System.EventHandler(this.buttonBVR0_Click);
			// 
			// labelBVRLigneCompteBanque
			// 
			resources.ApplyResources(this.labelBVRLigneCompteBanque, "labelBVRLigneCompteBanque");
			this.labelBVRLigneCompteBanque.Name = "labelBVRLigneCompteBanque";
			// 
			// textBoxBVRLigneCompteBanque
			// 
			resources.ApplyResources(this.textBoxBVRLigneCompteBanque, "textBoxBVRLigneCompteBanque");
			this.textBoxBVRLigneCompteBanque.Name = "textBoxBVRLigneCompteBanque";
			// 
			// textBoxBVRLigneEnFaveurDe
			// 
			resources.ApplyResources(this.textBoxBVRLigneEnFaveurDe, "textBoxBVRLigneEnFaveurDe");
			this.textBoxBVRLigneEnFaveurDe.Name = "textBoxBVRLigneEnFaveurDe";
			// 
			// textBoxBVRLigne2
			// 
			resources.ApplyResources(this.textBoxBVRLigne2, "textBoxBVRLigne2");
			this.textBoxBVRLigne2.Name = "textBoxBVRLigne2";
			// 
			// textBoxBVRLigne1
			// 
			resources.ApplyResources(this.textBoxBVRLigne1, "textBoxBVRLigne1");
			this.textBoxBVRLigne1.Name = "textBoxBVRLigne1";
			// 
			// textBoxBVRLignesEntreprise
			// 
			resources.ApplyResources(this.textBoxBVRLignesEntreprise, "textBoxBVRLignesEntreprise");
			this.textBoxBVRLignesEntreprise.Name = "textBoxBVRLignesEntreprise";
			// 
			// textBoxBVRChemin
			// 
			resources.ApplyResources(this.textBoxBVRChemin, "textBoxBVRChemin");
			this.textBoxBVRChemin.Name = "textBoxBVRChemin";
			this.textBoxBVRChemin.ReadOnly = true;
			// 
			// textBoxBVRFixe
			// 
			resources.ApplyResources(this.textBoxBVRFixe, "textBoxBVRFixe");
			this.textBoxBVRFixe.Name = "textBoxBVRFixe";
			// 
			// textBoxBVRNuméro
			// 
			resources.ApplyResources(this.textBoxBVRNuméro, "textBoxBVRNuméro");
			this.textBoxBVRNuméro.Name = "textBoxBVRNuméro";
			// 
			// labelBVRLigneEnFaveurDe
			// 
			resources.ApplyResources(this.labelBVRLigneEnFaveurDe, "labelBVRLigneEnFaveurDe");
			this.labelBVRLigneEnFaveurDe.Name = "labelBVRLigneEnFaveurDe";
			// 
			// labelBVRLigne2
			// 
			resources.ApplyResources(this.labelBVRLigne2, "labelBVRLigne2");
			this.labelBVRLigne2.Name = "labelBVRLigne2";
			// 
			// labelBVRLigne1
			// 
			resources.ApplyResources(this.labelBVRLigne1, "labelBVRLigne1");
			this.labelBVRLigne1.Name = "labelBVRLigne1";
			// 
			// labelBVRLignesEntreprise
			// 
			resources.ApplyResources(this.labelBVRLignesEntreprise, "labelBVRLignesEntreprise");
			this.labelBVRLignesEntreprise.Name = "labelBVRLignesEntreprise";
			// 
			// labelBVRChemin
			// 
			resources.ApplyResources(this.labelBVRChemin, "labelBVRChemin");
			this.labelBVRChemin.Name = "labelBVRChemin";
			// 
			// labelBVRFixe
			// 
			resources.ApplyResources(this.labelBVRFixe, "labelBVRFixe");
			this.labelBVRFixe.Name = "labelBVRFixe";
			// 
			// labelBVRNuméro
			// 
			resources.ApplyResources(this.labelBVRNuméro, "labelBVRNuméro");
			this.labelBVRNuméro.Name = "labelBVRNuméro";
			// 
			// separator2
			// 
			resources.ApplyResources(this.separator2, "separator2");
			this.separator2.Name = "separator2";
			this.separator2.TabStop = false;
			// 
			// tabPageDTA
			// 
			this.tabPageDTA.Controls.Add(this.separator1);
			this.tabPageDTA.Controls.Add(this.labelDTAResumeSalaires);
			this.tabPageDTA.Controls.Add(this.labelDTAResumeAV);
			this.tabPageDTA.Controls.Add(this.label13);
			this.tabPageDTA.Controls.Add(this.checkBoxForceIBAN);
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
			resources.ApplyResources(this.tabPageDTA, "tabPageDTA");
			this.tabPageDTA.Name = "tabPageDTA";
			this.tabPageDTA.UseVisualStyleBackColor = true;
			// 
			// separator1
			// 
			resources.ApplyResources(this.separator1, "separator1");
			this.separator1.Name = "separator1";
			this.separator1.TabStop = false;
			// 
			// labelDTAResumeSalaires
			// 
			resources.ApplyResources(this.labelDTAResumeSalaires, "labelDTAResumeSalaires");
			this.labelDTAResumeSalaires.Name = "labelDTAResumeSalaires";
			// 
			// labelDTAResumeAV
			// 
			resources.ApplyResources(this.labelDTAResumeAV, "labelDTAResumeAV");
			this.labelDTAResumeAV.Name = "labelDTAResumeAV";
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// checkBoxForceIBAN
			// 
			resources.ApplyResources(this.checkBoxForceIBAN, "checkBoxForceIBAN");
			this.checkBoxForceIBAN.Name = "checkBoxForceIBAN";
			this.checkBoxForceIBAN.UseVisualStyleBackColor = true;
			// 
			// checkBoxDTASalaires
			// 
			resources.ApplyResources(this.checkBoxDTASalaires, "checkBoxDTASalaires");
			this.checkBoxDTASalaires.Name = "checkBoxDTASalaires";
			this.checkBoxDTASalaires.UseVisualStyleBackColor = true;
			// 
			// checkBoxDTAAV
			// 
			resources.ApplyResources(this.checkBoxDTAAV, "checkBoxDTAAV");
			this.checkBoxDTAAV.Name = "checkBoxDTAAV";
			this.checkBoxDTAAV.UseVisualStyleBackColor = true;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.radioButtonDTAAdresseAutre);
			this.panel6.Controls.Add(this.radioButtonDTAAdresseDefaut);
			resources.ApplyResources(this.panel6, "panel6");
			this.panel6.Name = "panel6";
			// 
			// radioButtonDTAAdresseAutre
			// 
			resources.ApplyResources(this.radioButtonDTAAdresseAutre, "radioButtonDTAAdresseAutre");
			this.radioButtonDTAAdresseAutre.Name = "radioButtonDTAAdresseAutre";
			this.radioButtonDTAAdresseAutre.TabStop = true;
			this.radioButtonDTAAdresseAutre.UseVisualStyleBackColor = true;
			// 
			// radioButtonDTAAdresseDefaut
			// 
			resources.ApplyResources(this.radioButtonDTAAdresseDefaut, "radioButtonDTAAdresseDefaut");
			this.radioButtonDTAAdresseDefaut.Name = "radioButtonDTAAdresseDefaut";
			this.radioButtonDTAAdresseDefaut.TabStop = true;
			this.radioButtonDTAAdresseDefaut.UseVisualStyleBackColor = true;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.radioButtonDTAPostFinance);
			this.panel5.Controls.Add(this.radioButtonDTABanque);
			resources.ApplyResources(this.panel5, "panel5");
			this.panel5.Name = "panel5";
			// 
			// radioButtonDTAPostFinance
			// 
			resources.ApplyResources(this.radioButtonDTAPostFinance, "radioButtonDTAPostFinance");
			this.radioButtonDTAPostFinance.Name = "radioButtonDTAPostFinance";
			this.radioButtonDTAPostFinance.TabStop = true;
			this.radioButtonDTAPostFinance.UseVisualStyleBackColor = true;
			// 
			// radioButtonDTABanque
			// 
			resources.ApplyResources(this.radioButtonDTABanque, "radioButtonDTABanque");
			this.radioButtonDTABanque.Name = "radioButtonDTABanque";
			this.radioButtonDTABanque.TabStop = true;
			this.radioButtonDTABanque.UseVisualStyleBackColor = true;
			// 
			// buttonDTAParcourir
			// 
			resources.ApplyResources(this.buttonDTAParcourir, "buttonDTAParcourir");
			this.buttonDTAParcourir.Name = "buttonDTAParcourir";
			this.buttonDTAParcourir.UseVisualStyleBackColor = true;
			this.buttonDTAParcourir.Click += new System.EventHandler(this.buttonDTAParcourir_Click);
			// 
			// labelDTAIndex
			// 
			resources.ApplyResources(this.labelDTAIndex, "labelDTAIndex");
			this.labelDTAIndex.Name = "labelDTAIndex";
			// 
			// buttonDTA4
			// 
			resources.ApplyResources(this.buttonDTA4, "buttonDTA4");
			this.buttonDTA4.Name = "buttonDTA4";
			this.buttonDTA4.UseVisualStyleBackColor = true;
			this.buttonDTA4.Click += new System.EventHandler(this.buttonDTA4_Click);
			// 
			// labelDTACompte
			// 
			resources.ApplyResources(this.labelDTACompte, "labelDTACompte");
			this.labelDTACompte.Name = "labelDTACompte";
			// 
			// comboBoxDTACompte
			// 
			this.comboBoxDTACompte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDTACompte.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxDTACompte, "comboBoxDTACompte");
			this.comboBoxDTACompte.Name = "comboBoxDTACompte";
			// 
			// buttonDTA3
			// 
			resources.ApplyResources(this.buttonDTA3, "buttonDTA3");
			this.buttonDTA3.Name = "buttonDTA3";
			this.buttonDTA3.UseVisualStyleBackColor = true;
			this.buttonDTA3.Click += new System.EventHandler(this.buttonDTA3_Click);
			// 
			// buttonDTA2
			// 
			resources.ApplyResources(this.buttonDTA2, "buttonDTA2");
			this.buttonDTA2.Name = "buttonDTA2";
			this.buttonDTA2.UseVisualStyleBackColor = true;
			this.buttonDTA2.Click += new System.EventHandler(this.buttonDTA2_Click);
			// 
			// buttonDTA1
			// 
			resources.ApplyResources(this.buttonDTA1, "buttonDTA1");
			this.buttonDTA1.Name = "buttonDTA1";
			this.buttonDTA1.UseVisualStyleBackColor = true;
			this.buttonDTA1.Click += new System.EventHandler(this.buttonDTA1_Click);
			// 
			// buttonDTA0
			// 
			resources.ApplyResources(this.buttonDTA0, "buttonDTA0");
			this.buttonDTA0.Name = "buttonDTA0";
			this.buttonDTA0.UseVisualStyleBackColor = true;
			this.buttonDTA0.Click += new System.EventHandler(this.buttonDTA0_Click);
			// 
			// labelDTAChemin
			// 
			resources.ApplyResources(this.labelDTAChemin, "labelDTAChemin");
			this.labelDTAChemin.Name = "labelDTAChemin";
			// 
			// textBoxDTAChemin
			// 
			resources.ApplyResources(this.textBoxDTAChemin, "textBoxDTAChemin");
			this.textBoxDTAChemin.Name = "textBoxDTAChemin";
			this.textBoxDTAChemin.ReadOnly = true;
			// 
			// textBoxDTAAdresse
			// 
			resources.ApplyResources(this.textBoxDTAAdresse, "textBoxDTAAdresse");
			this.textBoxDTAAdresse.Name = "textBoxDTAAdresse";
			// 
			// textBoxDTANuméro
			// 
			resources.ApplyResources(this.textBoxDTANuméro, "textBoxDTANuméro");
			this.textBoxDTANuméro.Name = "textBoxDTANuméro";
			// 
			// labelDTAAdresse
			// 
			resources.ApplyResources(this.labelDTAAdresse, "labelDTAAdresse");
			this.labelDTAAdresse.Name = "labelDTAAdresse";
			// 
			// labelDTANuméro
			// 
			resources.ApplyResources(this.labelDTANuméro, "labelDTANuméro");
			this.labelDTANuméro.Name = "labelDTANuméro";
			this.labelDTANuméro.Click += new System.EventHandler(this.labelDTANuméro_Click);
			// 
			// tabPageYb
			// 
			this.tabPageYb.Controls.Add(this.labelYbCompte);
			this.tabPageYb.Controls.Add(this.comboBoxYbCompte);
			this.tabPageYb.Controls.Add(this.label23);
			this.tabPageYb.Controls.Add(this.checkBoxYbUse);
			this.tabPageYb.Controls.Add(this.groupBoxYbBiller);
			resources.ApplyResources(this.tabPageYb, "tabPageYb");
			this.tabPageYb.Name = "tabPageYb";
			this.tabPageYb.UseVisualStyleBackColor = true;
			// 
			// labelYbCompte
			// 
			resources.ApplyResources(this.labelYbCompte, "labelYbCompte");
			this.labelYbCompte.Name = "labelYbCompte";
			// 
			// comboBoxYbCompte
			// 
			this.comboBoxYbCompte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxYbCompte.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxYbCompte, "comboBoxYbCompte");
			this.comboBoxYbCompte.Name = "comboBoxYbCompte";
			// 
			// label23
			// 
			resources.ApplyResources(this.label23, "label23");
			this.label23.Name = "label23";
			// 
			// checkBoxYbUse
			// 
			resources.ApplyResources(this.checkBoxYbUse, "checkBoxYbUse");
			this.checkBoxYbUse.Name = "checkBoxYbUse";
			this.checkBoxYbUse.UseVisualStyleBackColor = true;
			// 
			// groupBoxYbBiller
			// 
			this.groupBoxYbBiller.Controls.Add(this.textBoxYbBiller);
			this.groupBoxYbBiller.Controls.Add(this.labelYbBiller);
			this.groupBoxYbBiller.Controls.Add(this.textBoxYbBillerID);
			this.groupBoxYbBiller.Controls.Add(this.labelYbBillerID);
			this.groupBoxYbBiller.Controls.Add(this.textBoxYbBillerPwd);
			this.groupBoxYbBiller.Controls.Add(this.labelYbBillerPwd);
			resources.ApplyResources(this.groupBoxYbBiller, "groupBoxYbBiller");
			this.groupBoxYbBiller.Name = "groupBoxYbBiller";
			this.groupBoxYbBiller.TabStop = false;
			// 
			// textBoxYbBiller
			// 
			resources.ApplyResources(this.textBoxYbBiller, "textBoxYbBiller");
			this.textBoxYbBiller.Name = "textBoxYbBiller";
			// 
			// labelYbBiller
			// 
			resources.ApplyResources(this.labelYbBiller, "labelYbBiller");
			this.labelYbBiller.Name = "labelYbBiller";
			// 
			// textBoxYbBillerID
			// 
			resources.ApplyResources(this.textBoxYbBillerID, "textBoxYbBillerID");
			this.textBoxYbBillerID.Name = "textBoxYbBillerID";
			// 
			// labelYbBillerID
			// 
			resources.ApplyResources(this.labelYbBillerID, "labelYbBillerID");
			this.labelYbBillerID.Name = "labelYbBillerID";
			// 
			// textBoxYbBillerPwd
			// 
			resources.ApplyResources(this.textBoxYbBillerPwd, "textBoxYbBillerPwd");
			this.textBoxYbBillerPwd.Name = "textBoxYbBillerPwd";
			this.textBoxYbBillerPwd.UseSystemPasswordChar = true;
			// 
			// labelYbBillerPwd
			// 
			resources.ApplyResources(this.labelYbBillerPwd, "labelYbBillerPwd");
			this.labelYbBillerPwd.Name = "labelYbBillerPwd";
			// 
			// tabPageFinances
			// 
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
			resources.ApplyResources(this.tabPageFinances, "tabPageFinances");
			this.tabPageFinances.Name = "tabPageFinances";
			this.tabPageFinances.UseVisualStyleBackColor = true;
			// 
			// panel12
			// 
			this.panel12.Controls.Add(this.radioButtonFinanceTVAReçu);
			this.panel12.Controls.Add(this.radioButtonFinanceTVAConvenu);
			resources.ApplyResources(this.panel12, "panel12");
			this.panel12.Name = "panel12";
			// 
			// radioButtonFinanceTVAReçu
			// 
			resources.ApplyResources(this.radioButtonFinanceTVAReçu, "radioButtonFinanceTVAReçu");
			this.radioButtonFinanceTVAReçu.Name = "radioButtonFinanceTVAReçu";
			this.radioButtonFinanceTVAReçu.TabStop = true;
			this.radioButtonFinanceTVAReçu.UseVisualStyleBackColor = true;
			this.radioButtonFinanceTVAReçu.CheckedChanged += new System.EventHandler(this.radioButtonFinanceTVAReçu_CheckedChanged);
			// 
			// radioButtonFinanceTVAConvenu
			// 
			resources.ApplyResources(this.radioButtonFinanceTVAConvenu, "radioButtonFinanceTVAConvenu");
			this.radioButtonFinanceTVAConvenu.Name = "radioButtonFinanceTVAConvenu";
			this.radioButtonFinanceTVAConvenu.TabStop = true;
			this.radioButtonFinanceTVAConvenu.UseVisualStyleBackColor = true;
			// 
			// panel11
			// 
			this.panel11.Controls.Add(this.radioButtonFinanceTVAForfait);
			this.panel11.Controls.Add(this.radioButtonFinanceTVASoumis);
			this.panel11.Controls.Add(this.radioButtonFinanceTVANonSoumis);
			resources.ApplyResources(this.panel11, "panel11");
			this.panel11.Name = "panel11";
			// 
			// radioButtonFinanceTVAForfait
			// 
			resources.ApplyResources(this.radioButtonFinanceTVAForfait, "radioButtonFinanceTVAForfait");
			this.radioButtonFinanceTVAForfait.Name = "radioButtonFinanceTVAForfait";
			this.radioButtonFinanceTVAForfait.TabStop = true;
			this.radioButtonFinanceTVAForfait.UseVisualStyleBackColor = true;
			// 
			// radioButtonFinanceTVASoumis
			// 
			resources.ApplyResources(this.radioButtonFinanceTVASoumis, "radioButtonFinanceTVASoumis");
			this.radioButtonFinanceTVASoumis.Name = "radioButtonFinanceTVASoumis";
			this.radioButtonFinanceTVASoumis.TabStop = true;
			this.radioButtonFinanceTVASoumis.UseVisualStyleBackColor = true;
			// 
			// radioButtonFinanceTVANonSoumis
			// 
			resources.ApplyResources(this.radioButtonFinanceTVANonSoumis, "radioButtonFinanceTVANonSoumis");
			this.radioButtonFinanceTVANonSoumis.Name = "radioButtonFinanceTVANonSoumis";
			this.radioButtonFinanceTVANonSoumis.TabStop = true;
			this.radioButtonFinanceTVANonSoumis.UseVisualStyleBackColor = true;
			// 
			// label18
			// 
			resources.ApplyResources(this.label18, "label18");
			this.label18.Name = "label18";
			// 
			// checkBoxFinanceTVAAffiche
			// 
			resources.ApplyResources(this.checkBoxFinanceTVAAffiche, "checkBoxFinanceTVAAffiche");
			this.checkBoxFinanceTVAAffiche.Name = "checkBoxFinanceTVAAffiche";
			this.checkBoxFinanceTVAAffiche.UseVisualStyleBackColor = true;
			this.checkBoxFinanceTVAAffiche.CheckedChanged += new System.EventHandler(this.checkBoxFinanceTVAAffiche_CheckedChanged);
			// 
			// panel14
			// 
			this.panel14.Controls.Add(this.radioButtonFinanceTVAAchatHT);
			this.panel14.Controls.Add(this.radioButtonFinanceTVAAchatTTC);
			resources.ApplyResources(this.panel14, "panel14");
			this.panel14.Name = "panel14";
			// 
			// radioButtonFinanceTVAAchatHT
			// 
			resources.ApplyResources(this.radioButtonFinanceTVAAchatHT, "radioButtonFinanceTVAAchatHT");
			this.radioButtonFinanceTVAAchatHT.Name = "radioButtonFinanceTVAAchatHT";
			this.radioButtonFinanceTVAAchatHT.TabStop = true;
			this.radioButtonFinanceTVAAchatHT.UseVisualStyleBackColor = true;
			// 
			// radioButtonFinanceTVAAchatTTC
			// 
			resources.ApplyResources(this.radioButtonFinanceTVAAchatTTC, "radioButtonFinanceTVAAchatTTC");
			this.radioButtonFinanceTVAAchatTTC.Name = "radioButtonFinanceTVAAchatTTC";
			this.radioButtonFinanceTVAAchatTTC.TabStop = true;
			this.radioButtonFinanceTVAAchatTTC.UseVisualStyleBackColor = true;
			// 
			// label30
			// 
			resources.ApplyResources(this.label30, "label30");
			this.label30.Name = "label30";
			// 
			// panel13
			// 
			this.panel13.Controls.Add(this.radioButtonFinanceTVAVenteHT);
			this.panel13.Controls.Add(this.radioButtonFinanceTVAVenteTTC);
			resources.ApplyResources(this.panel13, "panel13");
			this.panel13.Name = "panel13";
			// 
			// radioButtonFinanceTVAVenteHT
			// 
			resources.ApplyResources(this.radioButtonFinanceTVAVenteHT, "radioButtonFinanceTVAVenteHT");
			this.radioButtonFinanceTVAVenteHT.Name = "radioButtonFinanceTVAVenteHT";
			this.radioButtonFinanceTVAVenteHT.TabStop = true;
			this.radioButtonFinanceTVAVenteHT.UseVisualStyleBackColor = true;
			// 
			// radioButtonFinanceTVAVenteTTC
			// 
			resources.ApplyResources(this.radioButtonFinanceTVAVenteTTC, "radioButtonFinanceTVAVenteTTC");
			this.radioButtonFinanceTVAVenteTTC.Name = "radioButtonFinanceTVAVenteTTC";
			this.radioButtonFinanceTVAVenteTTC.TabStop = true;
			this.radioButtonFinanceTVAVenteTTC.UseVisualStyleBackColor = true;
			// 
			// label29
			// 
			resources.ApplyResources(this.label29, "label29");
			this.label29.Name = "label29";
			// 
			// label19
			// 
			resources.ApplyResources(this.label19, "label19");
			this.label19.Name = "label19";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.radioButtonFinanceDateEscompteAchat1);
			this.panel3.Controls.Add(this.radioButtonFinanceDateEscompteAchat0);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// radioButtonFinanceDateEscompteAchat1
			// 
			resources.ApplyResources(this.radioButtonFinanceDateEscompteAchat1, "radioButtonFinanceDateEscompteAchat1");
			this.radioButtonFinanceDateEscompteAchat1.Name = "radioButtonFinanceDateEscompteAchat1";
			this.radioButtonFinanceDateEscompteAchat1.TabStop = true;
			this.radioButtonFinanceDateEscompteAchat1.UseVisualStyleBackColor = true;
			// 
			// radioButtonFinanceDateEscompteAchat0
			// 
			resources.ApplyResources(this.radioButtonFinanceDateEscompteAchat0, "radioButtonFinanceDateEscompteAchat0");
			this.radioButtonFinanceDateEscompteAchat0.Name = "radioButtonFinanceDateEscompteAchat0";
			this.radioButtonFinanceDateEscompteAchat0.TabStop = true;
			this.radioButtonFinanceDateEscompteAchat0.UseVisualStyleBackColor = true;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.radioButtonFinanceDateEscompteVente1);
			this.panel4.Controls.Add(this.radioButtonFinanceDateEscompteVente0);
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Name = "panel4";
			// 
			// radioButtonFinanceDateEscompteVente1
			// 
			resources.ApplyResources(this.radioButtonFinanceDateEscompteVente1, "radioButtonFinanceDateEscompteVente1");
			this.radioButtonFinanceDateEscompteVente1.Name = "radioButtonFinanceDateEscompteVente1";
			this.radioButtonFinanceDateEscompteVente1.TabStop = true;
			this.radioButtonFinanceDateEscompteVente1.UseVisualStyleBackColor = true;
			// 
			// radioButtonFinanceDateEscompteVente0
			// 
			resources.ApplyResources(this.radioButtonFinanceDateEscompteVente0, "radioButtonFinanceDateEscompteVente0");
			this.radioButtonFinanceDateEscompteVente0.Name = "radioButtonFinanceDateEscompteVente0";
			this.radioButtonFinanceDateEscompteVente0.TabStop = true;
			this.radioButtonFinanceDateEscompteVente0.UseVisualStyleBackColor = true;
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.radioButtonFinanceModeEscompteAchat1);
			this.panel2.Controls.Add(this.radioButtonFinanceModeEscompteAchat0);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// radioButtonFinanceModeEscompteAchat1
			// 
			resources.ApplyResources(this.radioButtonFinanceModeEscompteAchat1, "radioButtonFinanceModeEscompteAchat1");
			this.radioButtonFinanceModeEscompteAchat1.Name = "radioButtonFinanceModeEscompteAchat1";
			this.radioButtonFinanceModeEscompteAchat1.TabStop = true;
			this.radioButtonFinanceModeEscompteAchat1.UseVisualStyleBackColor = true;
			// 
			// radioButtonFinanceModeEscompteAchat0
			// 
			resources.ApplyResources(this.radioButtonFinanceModeEscompteAchat0, "radioButtonFinanceModeEscompteAchat0");
			this.radioButtonFinanceModeEscompteAchat0.Name = "radioButtonFinanceModeEscompteAchat0";
			this.radioButtonFinanceModeEscompteAchat0.TabStop = true;
			this.radioButtonFinanceModeEscompteAchat0.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.radioButtonFinanceModeEscompteVente1);
			this.panel1.Controls.Add(this.radioButtonFinanceModeEscompteVente0);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// radioButtonFinanceModeEscompteVente1
			// 
			resources.ApplyResources(this.radioButtonFinanceModeEscompteVente1, "radioButtonFinanceModeEscompteVente1");
			this.radioButtonFinanceModeEscompteVente1.Name = "radioButtonFinanceModeEscompteVente1";
			this.radioButtonFinanceModeEscompteVente1.TabStop = true;
			this.radioButtonFinanceModeEscompteVente1.UseVisualStyleBackColor = true;
			// 
			// radioButtonFinanceModeEscompteVente0
			// 
			resources.ApplyResources(this.radioButtonFinanceModeEscompteVente0, "radioButtonFinanceModeEscompteVente0");
			this.radioButtonFinanceModeEscompteVente0.Name = "radioButtonFinanceModeEscompteVente0";
			this.radioButtonFinanceModeEscompteVente0.TabStop = true;
			this.radioButtonFinanceModeEscompteVente0.UseVisualStyleBackColor = true;
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// labelFinanceMonnaieBase
			// 
			resources.ApplyResources(this.labelFinanceMonnaieBase, "labelFinanceMonnaieBase");
			this.labelFinanceMonnaieBase.Name = "labelFinanceMonnaieBase";
			// 
			// comboBoxFinanceMonnaieBase
			// 
			this.comboBoxFinanceMonnaieBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFinanceMonnaieBase.FormattingEnabled = true;
			this.comboBoxFinanceMonnaieBase.Items.AddRange(new object[] {
            resources.GetString("comboBoxFinanceMonnaieBase.Items"),
            resources.GetString("comboBoxFinanceMonnaieBase.Items1"),
            resources.GetString("comboBoxFinanceMonnaieBase.Items2"),
            resources.GetString("comboBoxFinanceMonnaieBase.Items3")});
			resources.ApplyResources(this.comboBoxFinanceMonnaieBase, "comboBoxFinanceMonnaieBase");
			this.comboBoxFinanceMonnaieBase.Name = "comboBoxFinanceMonnaieBase";
			// 
			// tabPageEntreprise
			// 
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
			resources.ApplyResources(this.tabPageEntreprise, "tabPageEntreprise");
			this.tabPageEntreprise.Name = "tabPageEntreprise";
			this.tabPageEntreprise.UseVisualStyleBackColor = true;
			// 
			// button1
			// 
			resources.ApplyResources(this.button1, "button1");
			this.button1.Name = "button1";
			this.button1.UseVisualStyleBackColor = true;
			// 
			// checkBoxEntrepriseEntreprise
			// 
			resources.ApplyResources(this.checkBoxEntrepriseEntreprise, "checkBoxEntrepriseEntreprise");
			this.checkBoxEntrepriseEntreprise.Name = "checkBoxEntrepriseEntreprise";
			this.checkBoxEntrepriseEntreprise.UseVisualStyleBackColor = true;
			// 
			// textBoxEntrepriseEntêteDroite
			// 
			resources.ApplyResources(this.textBoxEntrepriseEntêteDroite, "textBoxEntrepriseEntêteDroite");
			this.textBoxEntrepriseEntêteDroite.Name = "textBoxEntrepriseEntêteDroite";
			// 
			// textBoxEntrepriseEntêteGauche
			// 
			resources.ApplyResources(this.textBoxEntrepriseEntêteGauche, "textBoxEntrepriseEntêteGauche");
			this.textBoxEntrepriseEntêteGauche.Name = "textBoxEntrepriseEntêteGauche";
			// 
			// textBoxEntrepriseTVANuméro
			// 
			resources.ApplyResources(this.textBoxEntrepriseTVANuméro, "textBoxEntrepriseTVANuméro");
			this.textBoxEntrepriseTVANuméro.Name = "textBoxEntrepriseTVANuméro";
			// 
			// textBoxEntrepriseEmail
			// 
			resources.ApplyResources(this.textBoxEntrepriseEmail, "textBoxEntrepriseEmail");
			this.textBoxEntrepriseEmail.Name = "textBoxEntrepriseEmail";
			// 
			// textBoxEntrepriseLocalité
			// 
			resources.ApplyResources(this.textBoxEntrepriseLocalité, "textBoxEntrepriseLocalité");
			this.textBoxEntrepriseLocalité.Name = "textBoxEntrepriseLocalité";
			// 
			// textBoxEntrepriseCompteJaune
			// 
			resources.ApplyResources(this.textBoxEntrepriseCompteJaune, "textBoxEntrepriseCompteJaune");
			this.textBoxEntrepriseCompteJaune.Name = "textBoxEntrepriseCompteJaune";
			// 
			// textBoxEntrepriseWeb
			// 
			resources.ApplyResources(this.textBoxEntrepriseWeb, "textBoxEntrepriseWeb");
			this.textBoxEntrepriseWeb.Name = "textBoxEntrepriseWeb";
			// 
			// textBoxEntrepriseFax
			// 
			resources.ApplyResources(this.textBoxEntrepriseFax, "textBoxEntrepriseFax");
			this.textBoxEntrepriseFax.Name = "textBoxEntrepriseFax";
			// 
			// textBoxEntrepriseTél
			// 
			resources.ApplyResources(this.textBoxEntrepriseTél, "textBoxEntrepriseTél");
			this.textBoxEntrepriseTél.Name = "textBoxEntrepriseTél";
			// 
			// textBoxEntrepriseNPA
			// 
			resources.ApplyResources(this.textBoxEntrepriseNPA, "textBoxEntrepriseNPA");
			this.textBoxEntrepriseNPA.Name = "textBoxEntrepriseNPA";
			// 
			// textBoxEntrepriseAdresse
			// 
			resources.ApplyResources(this.textBoxEntrepriseAdresse, "textBoxEntrepriseAdresse");
			this.textBoxEntrepriseAdresse.Name = "textBoxEntrepriseAdresse";
			// 
			// textBoxEntrepriseNom
			// 
			resources.ApplyResources(this.textBoxEntrepriseNom, "textBoxEntrepriseNom");
			this.textBoxEntrepriseNom.Name = "textBoxEntrepriseNom";
			// 
			// labelEntrepriseEntêteDroite
			// 
			resources.ApplyResources(this.labelEntrepriseEntêteDroite, "labelEntrepriseEntêteDroite");
			this.labelEntrepriseEntêteDroite.Name = "labelEntrepriseEntêteDroite";
			// 
			// labelEntrepriseEntêteGauche
			// 
			resources.ApplyResources(this.labelEntrepriseEntêteGauche, "labelEntrepriseEntêteGauche");
			this.labelEntrepriseEntêteGauche.Name = "labelEntrepriseEntêteGauche";
			// 
			// checkBoxEntrepriseEntête
			// 
			resources.ApplyResources(this.checkBoxEntrepriseEntête, "checkBoxEntrepriseEntête");
			this.checkBoxEntrepriseEntête.Name = "checkBoxEntrepriseEntête";
			this.checkBoxEntrepriseEntête.UseVisualStyleBackColor = true;
			// 
			// buttonEntrepriseLogo
			// 
			resources.ApplyResources(this.buttonEntrepriseLogo, "buttonEntrepriseLogo");
			this.buttonEntrepriseLogo.Name = "buttonEntrepriseLogo";
			this.buttonEntrepriseLogo.UseVisualStyleBackColor = true;
			this.buttonEntrepriseLogo.Click += new System.EventHandler(this.buttonEntrepriseLogo_Click);
			// 
			// comboBoxEntrepriseCanton
			// 
			this.comboBoxEntrepriseCanton.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxEntrepriseCanton.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxEntrepriseCanton, "comboBoxEntrepriseCanton");
			this.comboBoxEntrepriseCanton.Name = "comboBoxEntrepriseCanton";
			// 
			// labelEntrepriseCanton
			// 
			resources.ApplyResources(this.labelEntrepriseCanton, "labelEntrepriseCanton");
			this.labelEntrepriseCanton.Name = "labelEntrepriseCanton";
			// 
			// label16
			// 
			resources.ApplyResources(this.label16, "label16");
			this.label16.Name = "label16";
			// 
			// labelEntrepriseTVANuméro
			// 
			resources.ApplyResources(this.labelEntrepriseTVANuméro, "labelEntrepriseTVANuméro");
			this.labelEntrepriseTVANuméro.Name = "labelEntrepriseTVANuméro";
			// 
			// labelEntrepriseEmail
			// 
			resources.ApplyResources(this.labelEntrepriseEmail, "labelEntrepriseEmail");
			this.labelEntrepriseEmail.Name = "labelEntrepriseEmail";
			// 
			// labelEntrepriseCompteJaune
			// 
			resources.ApplyResources(this.labelEntrepriseCompteJaune, "labelEntrepriseCompteJaune");
			this.labelEntrepriseCompteJaune.Name = "labelEntrepriseCompteJaune";
			// 
			// labelEntrepriseWeb
			// 
			resources.ApplyResources(this.labelEntrepriseWeb, "labelEntrepriseWeb");
			this.labelEntrepriseWeb.Name = "labelEntrepriseWeb";
			// 
			// labelEntrepriseFax
			// 
			resources.ApplyResources(this.labelEntrepriseFax, "labelEntrepriseFax");
			this.labelEntrepriseFax.Name = "labelEntrepriseFax";
			// 
			// labelEntrepriseTél
			// 
			resources.ApplyResources(this.labelEntrepriseTél, "labelEntrepriseTél");
			this.labelEntrepriseTél.Name = "labelEntrepriseTél";
			// 
			// labelEntrepriseLocalité
			// 
			resources.ApplyResources(this.labelEntrepriseLocalité, "labelEntrepriseLocalité");
			this.labelEntrepriseLocalité.Name = "labelEntrepriseLocalité";
			// 
			// labelEntrepriseAdresse
			// 
			resources.ApplyResources(this.labelEntrepriseAdresse, "labelEntrepriseAdresse");
			this.labelEntrepriseAdresse.Name = "labelEntrepriseAdresse";
			// 
			// labelEntrepriseNom
			// 
			resources.ApplyResources(this.labelEntrepriseNom, "labelEntrepriseNom");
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
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// tabPageTwixTel
			// 
			this.tabPageTwixTel.Controls.Add(this.checkBoxTwixTelOnOff);
			this.tabPageTwixTel.Controls.Add(this.checkBoxTwixTelMessage);
			this.tabPageTwixTel.Controls.Add(this.checkBoxTwixTelAuto);
			this.tabPageTwixTel.Controls.Add(this.buttonTwixTelChemin);
			this.tabPageTwixTel.Controls.Add(this.textBoxTwixTelChemin);
			this.tabPageTwixTel.Controls.Add(this.labelTwixTelChemin);
			this.tabPageTwixTel.Controls.Add(this.label1);
			resources.ApplyResources(this.tabPageTwixTel, "tabPageTwixTel");
			this.tabPageTwixTel.Name = "tabPageTwixTel";
			this.tabPageTwixTel.UseVisualStyleBackColor = true;
			// 
			// checkBoxTwixTelOnOff
			// 
			resources.ApplyResources(this.checkBoxTwixTelOnOff, "checkBoxTwixTelOnOff");
			this.checkBoxTwixTelOnOff.Name = "checkBoxTwixTelOnOff";
			this.checkBoxTwixTelOnOff.UseVisualStyleBackColor = true;
			this.checkBoxTwixTelOnOff.CheckedChanged += new System.EventHandler(this.checkBoxTwixTelOnOff_CheckedChanged);
			// 
			// checkBoxTwixTelMessage
			// 
			resources.ApplyResources(this.checkBoxTwixTelMessage, "checkBoxTwixTelMessage");
			this.checkBoxTwixTelMessage.Name = "checkBoxTwixTelMessage";
			this.checkBoxTwixTelMessage.UseVisualStyleBackColor = true;
			// 
			// checkBoxTwixTelAuto
			// 
			resources.ApplyResources(this.checkBoxTwixTelAuto, "checkBoxTwixTelAuto");
			this.checkBoxTwixTelAuto.Name = "checkBoxTwixTelAuto";
			this.checkBoxTwixTelAuto.UseVisualStyleBackColor = true;
			// 
			// buttonTwixTelChemin
			// 
			resources.ApplyResources(this.buttonTwixTelChemin, "buttonTwixTelChemin");
			this.buttonTwixTelChemin.Name = "buttonTwixTelChemin";
			this.buttonTwixTelChemin.UseVisualStyleBackColor = true;
			this.buttonTwixTelChemin.Click += new System.EventHandler(this.buttonTwixTelChemin_Click);
			// 
			// textBoxTwixTelChemin
			// 
			resources.ApplyResources(this.textBoxTwixTelChemin, "textBoxTwixTelChemin");
			this.textBoxTwixTelChemin.Name = "textBoxTwixTelChemin";
			this.textBoxTwixTelChemin.ReadOnly = true;
			// 
			// labelTwixTelChemin
			// 
			resources.ApplyResources(this.labelTwixTelChemin, "labelTwixTelChemin");
			this.labelTwixTelChemin.Name = "labelTwixTelChemin";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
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
			((System.ComponentModel.ISupportInitialize)(this.separator2)).EndInit();
			this.tabPageDTA.ResumeLayout(false);
			this.tabPageDTA.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.separator1)).EndInit();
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
			this.ResumeLayout(false);

		}
		#endregion
	}
}
