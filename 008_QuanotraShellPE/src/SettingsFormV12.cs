/*
 * Modal WinForms dialog that edits the company fields of a GlobalSettingsV12 object. The
 * constructor builds a canton-code dictionary, fills the canton combo from it, copies the settings
 * into the controls, then checks the required fields so their error icons show at once. Edits go
 * straight back into the settings object on each TextChanged or SelectedIndexChanged, through
 * WriteData, not when the dialog is accepted. ValidatingWidget records its last result in
 * validationError, and the focus and hover handlers read that field so a pending error stays
 * visible in the description panel. Multi-line text is stored with "|" in place of CRLF, and a
 * canton is stored as its code alone.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using Quanotra.CresusToolkit;
using Quanotra.ShellPE.Resources;

namespace Quanotra.ShellPE
{
    /// <summary>
    /// Résumé de SettingsFormV12.
    /// </summary>
    internal class SettingsFormV12 : System.Windows.Forms.Form
    {
        public SettingsFormV12(CresusGestionPEDocument document, AppSettings.GlobalSettingsV12 settings)
        {
            this.document = document;
            this.settings = settings;

            this.dicoCanton = new Dictionary<string, string>();
            // Starts at identity before InitializeComponent, so any scaling applied while the form
            // is built multiplies from 1×1.
            this.scaleFactor = new SizeF(1f, 1f);

            //
            // Requis pour la prise en charge du concepteur Windows Forms
            //
            this.InitializeComponent();

            MainForm.SetFontRecursively(this, SystemFonts.MessageBoxFont);
            // Runs after InitializeComponent because the controls must exist. It also runs before
            // ReadData, so handlers are already attached when ReadData fills the controls, which
            // is why ReadData sets isIgnore.
            this.ConnectHandles(this.Controls);

            this.CantonsInitialize();
            // The combo items must be filled before ReadData assigns the canton text, or that text
            // has no entry to match.
            this.CantonsInitialize(this.comboBoxEntrepriseCanton);
            this.ReadData();

            //	Pour obtenir les messages d'erreurs obligatoires immédiatement.
            foreach (var widgetName in SettingsFormV12.LockedWidgets)
            {
                // GetWidget returns null for a name it does not know, and such names are skipped.
                // The two lists must be kept in step.
                var control = this.GetWidget(widgetName);
                if (control != null)
                {
                    // A null CancelEventArgs sets only the error icon and validationError, without
                    // cancelling or colouring. Each call overwrites validationError, so after this
                    // loop it holds the result of the last listed widget, the canton combo.
                    this.ValidatingWidget(control, null);
                }
            }
        }


        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            // Accumulates the factors of every scaling pass. For example, two passes of 1.25 give
            // 1.5625 on each axis.
            this.scaleFactor = new SizeF(this.scaleFactor.Width * factor.Width, this.scaleFactor.Height * factor.Height);
        }


        public AppSettings.GlobalSettingsV12 Settings
        {
            get
            {
                // The same object that WriteData updates in place, so the caller sees every edit
                // made while the dialog was open.
                return this.settings;
            }
        }


        public CresusGestionPEDocument Document
        {
            get
            {
                return this.document;
            }
        }


        #region Events handler

        private void acceptButton_Click(object sender, System.EventArgs e)
        {
            // Only reports OK. The field values were already written into settings as they were
            // typed. The cancel button gets its Cancel result from the designer.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion

        #region Data management

        private void ReadData()
        {
            // Setting Text below raises TextChanged and SelectedIndexChanged. With the flag up,
            // WriteData returns at once instead of writing trimmed or converted values back into
            // settings.
            this.isIgnore = true;

            this.textBoxEntrepriseNom.Text = this.TextRead(this.settings.Entreprise.Nom);
            this.textBoxEntrepriseAdresse.Text = this.TextRead(this.settings.Entreprise.Adresse);
            this.textBoxEntrepriseCP.Text = this.TextRead(this.settings.Entreprise.CP);
            // Turns a stored code such as "VD" into the combo's "VD • name" form so it can match
            // an item.
            this.comboBoxEntrepriseCanton.Text = this.CantonRead(this.settings.Entreprise.Canton);
            this.textBoxEntrepriseNPA.Text = this.TextRead(this.settings.Entreprise.NPA);
            this.textBoxEntrepriseLocalité.Text = this.TextRead(this.settings.Entreprise.Localité);
            this.textBoxEntrepriseTél.Text = this.TextRead(this.settings.Entreprise.Tél);
            this.textBoxEntrepriseFax.Text = this.TextRead(this.settings.Entreprise.Fax);
            this.textBoxEntrepriseEmail.Text = this.TextRead(this.settings.Entreprise.Email);
            this.textBoxEntrepriseWeb.Text = this.TextRead(this.settings.Entreprise.Web);

            this.isIgnore = false;
        }

        private void WriteData(Control control)
        {
            // Guard against the writes that ReadData itself triggers.
            if (this.isIgnore)
            {
                return;
            }

            // Dispatches on the control's Name. Any name not listed, including every label, check
            // box or radio button, is ignored.
            switch (control.Name)
            {
                case "textBoxEntrepriseNom":
                    this.settings.Entreprise.Nom = this.TextWrite(this.textBoxEntrepriseNom.Text);
                    this.ExtraInvalidate();
                    break;

                case "textBoxEntrepriseAdresse":
                    this.settings.Entreprise.Adresse = this.TextWrite(this.textBoxEntrepriseAdresse.Text);
                    break;

                case "textBoxEntrepriseCP":
                    this.settings.Entreprise.CP = this.TextWrite(this.textBoxEntrepriseCP.Text);
                    break;

                case "comboBoxEntrepriseCanton":
                    // Keeps only the code in front of the separator, so settings never hold the
                    // localised canton name.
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
            }
        }

        //	Retourne l'adresse de l'entreprise (définition par défaut).
        public string GetDefAdresse
        {
            get
            {
                // Each part goes through TextRead, so a stored address "Rue 1|Case 2" becomes two
                // lines. With Nom "A", NPA "1000" and Localité "X", the result is "A\r\nRue
                // 1\r\nCase 2\r\n1000 X". If every field is empty, the result is "\r\n\r\n " (two
                // line breaks and a space).
                var nom = this.TextRead(this.settings.Entreprise.Nom);
                var adresse = this.TextRead(this.settings.Entreprise.Adresse);
                var npa = this.TextRead(this.settings.Entreprise.NPA);
                var localité = this.TextRead(this.settings.Entreprise.Localité);

                return string.Format("{0}\r\n{1}\r\n{2} {3}", nom, adresse, npa, localité);
            }
        }
        #endregion

        #region Data help functions
        private string TextRead(string text)
        {
            // Null and empty both give "", so the controls never receive null.
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            else
            {
                // Every "|" becomes a line break. A "|" typed by the user is therefore read back
                // as a line break on the next ReadData.
                return text.Replace("|", "\r\n");
            }
        }

        private string TextWrite(string text)
        {
            // Trims first so trailing line breaks are removed rather than turned into a trailing
            // "|". A lone "\n" without "\r" is left unchanged.
            text = text.Trim();
            text = text.Replace("\r\n", "|");
            return text;
        }
        #endregion

        #region Combo box canton
        private void CantonsInitialize()
        {
            // Each entry is "CODE/localised name". The text after the slash comes from the
            // resources.
            string[] cantons = new string[]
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

            foreach (var canton in cantons)
            {
                // Debug.Assert only fires in debug builds. If a resource name contained '/', a
                // release build would silently keep just its first segment.
                string[] parts = canton.Split('/');
                System.Diagnostics.Debug.Assert(parts.Length == 2);
                // Dictionary.Add throws on a duplicate key, so this overload must run only once
                // per form instance.
                this.dicoCanton.Add(parts[0], parts[1]);
            }
        }

        private void CantonsInitialize(ComboBox combo)
        {
            combo.Items.Clear();
            // Index 0 is the blank entry that means no canton, and ValidatingWidget treats it as a
            // missing required value.
            combo.Items.Add("");

            foreach (var pair in this.dicoCanton)
            {
                // Items follow the dictionary's enumeration, one "CODE • name" string per pair.
                combo.Items.Add(pair.Key + SettingsFormV12.listSeparator + pair.Value);
            }
        }

        private string CantonRead(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }

            string value;
            // An unknown code, e.g. "XX", is returned unchanged without a separator. Empty input
            // gives "", the blank item.
            if (this.dicoCanton.TryGetValue(text, out value))
            {
                return text + SettingsFormV12.listSeparator + value;
            }
            else
            {
                return text;
            }
        }

        private string CantonWrite(string text)
        {
            // The blank item "" and text without the separator have no match (-1) and are stored
            // as they are. "GE • name" cuts at position 2 and gives "GE".
            var i = text.IndexOf(SettingsFormV12.listSeparator);
            if (i == -1)
            {
                return text;
            }

            return text.Substring(0, i);
        }
        #endregion

        #region Validating
        private void ValidatingWidget(Control control, CancelEventArgs e)
        {
            //	Vérifie si le textBox a un texte invalide (retourne null si tout va bien).
            string errorMessage = null;
            // Format checks run only on non-empty text. An empty optional field is always valid,
            // and an empty required one is caught by the second phase.
            string text = control.Text;
            string name = control.Name;
            bool isNotifyCancel = false;

            if (text.Length > 0)
            {
                //	Le texte est-il valide ?
                if (name == "textBoxEntrepriseAdresse")  // adresse de l'entreprise ?
                {
                    // Each ValidatingProcedure call returns null when valid or an error text
                    // otherwise. Format errors mark the event for cancelling, which keeps focus in
                    // the field.
                    errorMessage = ValidatingProcedure.IsMultiLine(text, 3);
                    isNotifyCancel = true;
                }

                if (name == "textBoxEntrepriseNPA")  // code postal de l'entreprise ?
                {
                    errorMessage = ValidatingProcedure.IsNPA(text);
                    isNotifyCancel = true;
                }

                if (name == "textBoxEntrepriseEmail")  // On vérifie le courriel ?
                {
                    errorMessage = ValidatingProcedure.IsMail(text);
                    isNotifyCancel = true;
                }
            }

            // The required check runs only when the format check passed, so a format message is
            // never replaced by the "required" one.
            if (errorMessage == null && LockedWidgets.Where(x => x == name).Any())
            {
                //	Le texte n'est pas vide ?
                if (control is ComboBox)
                {
                    var combo = control as ComboBox;
                    // Only the blank item at index 0 counts as missing. An index of -1, with
                    // nothing selected, passes this check.
                    if (combo.SelectedIndex == 0)
                    {
                        errorMessage = Resources.ValidationProcedureResources.Required;
                        isNotifyCancel = false;  // utilise quand même un ErrorIcon jaune
                    }
                }
                else
                {
                    errorMessage = ValidatingProcedure.IsRequired(text);
                    isNotifyCancel = false;  // utilise quand même un ErrorIcon jaune
                }
            }

            // Cancels only for format errors during a real Validating event. Missing required
            // values leave focus free to move and only show the icon.
            if (errorMessage != null && e != null && isNotifyCancel)
            {
                e.Cancel = true;
            }

            // A null message clears the icon. This happens even when e is null.
            this.errorProvider.SetError(control, errorMessage);

            // One field shared by all controls, so it reflects only the most recently validated
            // one. The focus, leave and hover handlers test it before touching the description
            // panel.
            this.validationError = errorMessage;

            // Colours and the description panel change only during a Validating event. A gold
            // control therefore stays gold after a text-change re-check clears its error, until
            // its next Validating event.
            if (e != null)
            {
                //	Met une description en bas de fenêtre.
                this.richTextDescription.Text = errorMessage;

                if (errorMessage == null)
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
        }

        //	Liste des widgets obligatoires.
        private static IEnumerable<string> LockedWidgets
        {
            get
            {
                // The iterator is re-run on each enumeration. The order matters to the
                // constructor's loop, whose last item decides the initial validationError.
                yield return "textBoxEntrepriseNom";
                yield return "textBoxEntrepriseAdresse";
                yield return "textBoxEntrepriseNPA";
                yield return "textBoxEntrepriseLocalité";
                yield return "comboBoxEntrepriseCanton";
            }
        }

        //	Retourne le widget ayant une validation selon le nom.
        private Control GetWidget(string name)
        {
            // Returns null for any name outside the required list, so the constructor skips it.
            switch (name)
            {
                case "textBoxEntrepriseNom":
                    return this.textBoxEntrepriseNom;

                case "textBoxEntrepriseAdresse":
                    return this.textBoxEntrepriseAdresse;

                case "textBoxEntrepriseNPA":
                    return this.textBoxEntrepriseNPA;

                case "textBoxEntrepriseLocalité":
                    return this.textBoxEntrepriseLocalité;

                case "comboBoxEntrepriseCanton":
                    return this.comboBoxEntrepriseCanton;
            }

            return null;
        }
        #endregion

        #region Gestion descriptions
        //	Retourne la description d'un widget en fonction de son nom.
        private string GetDescription(Control control)
        {
            // Strips the prefixes so a label and its input share one description. For example,
            // "labelEntrepriseNPA" and "textBoxEntrepriseNPA" both become "EntrepriseNPA". Replace
            // removes every occurrence, not only a leading one.
            var name = control.Name;
            name = name.Replace("textBox", "");
            name = name.Replace("comboBox", "");
            name = name.Replace("label", "");
            switch (name)
            {
                case "EntrepriseNom":
                    return SettingsFormResources.DescriptionEntrepriseNom;

                case "EntrepriseAdresse":
                    return SettingsFormResources.DescriptionEntrepriseAdresse;

                case "EntrepriseCP":
                    return SettingsFormResources.DescriptionEntrepriseCP;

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
            }

            // Controls with no description, such as the buttons, clear the panel when hovered or
            // focused.
            return "";
        }
        #endregion

        #region Events management
        private void ExtraInvalidate()
        {
        }

        //	Connecte les handles pour les événements.
        private void ConnectHandles(Control.ControlCollection collection)
        {
            foreach (Control control in collection)
            {
                // Every control, labels and buttons included, gets focus and hover handlers so the
                // description panel follows the user.
                control.Enter += new System.EventHandler(this.HandleFocusEnter);
                control.Leave += new System.EventHandler(this.HandleFocusLeave);
                control.MouseHover += new System.EventHandler(this.HandleMouseHover);

                if (control is TextBox)
                {
                    // Only text boxes write on each keystroke. The canton combo is a DropDownList
                    // and writes through SelectedIndexChanged instead.
                    control.TextChanged += new System.EventHandler(this.HandleTextChanged);
                }

                if (control is TextBox || control is ComboBox)
                {
                    control.Validating += new System.ComponentModel.CancelEventHandler(this.HandleValidating);
                }

                if (control is ComboBox)
                {
                    ComboBox cb = (ComboBox)control;
                    cb.SelectedIndexChanged += new System.EventHandler(this.HandleComboSelectedIndexChanged);
                }

                if (control is CheckBox)
                {
                    CheckBox cb = (CheckBox)control;
                    cb.CheckedChanged += new System.EventHandler(this.HandleCheckedChanged);
                }

                if (control is RadioButton)
                {
                    RadioButton rb = (RadioButton)control;
                    rb.CheckedChanged += new System.EventHandler(this.HandleRadioChanged);
                }

                // Recurses into containers so nested controls are wired too. Calling this twice on
                // the same collection would attach every handler twice.
                if (control.Controls.Count > 0)  // récursif ?
                {
                    this.ConnectHandles(control.Controls);
                }
            }
        }

        //	Obtention du focus par un widget.
        private void HandleFocusEnter(object sender, System.EventArgs e)
        {
            // A tab page taking focus reloads all fields from settings.
            if (sender is TabPage)
            {
                this.ReadData();
            }

            // While an error is pending, the panel keeps showing the error instead of the
            // description.
            if (this.validationError == null)
            {
                Control control = (Control)sender;
                var description = this.GetDescription(control);
                this.richTextDescription.Text = description;
            }
        }

        //	Perte du focus par un widget.
        private void HandleFocusLeave(object sender, System.EventArgs e)
        {
            // Leaving a field clears its description unless an error is being shown.
            if (this.validationError == null)
            {
                this.richTextDescription.Text = "";
            }
        }

        //	Souris immobile sur un widget.
        private void HandleMouseHover(object sender, System.EventArgs e)
        {
            if (this.validationError == null)
            {
                Control control = (Control)sender;
                var description = this.GetDescription(control);
                this.richTextDescription.Text = description;
            }
        }

        //	Changement du texte d'un textBox.
        private void HandleTextChanged(object sender, System.EventArgs e)
        {
            Control control = (Control)sender;
            // Each keystroke is written into settings immediately, while invalid text is being
            // typed as well.
            this.WriteData(control);

            // While an error is pending, the field is re-checked as it changes, so its icon and
            // validationError clear as soon as the text becomes valid. Passing null prevents
            // cancelling and colouring here.
            if (this.validationError != null && control is TextBox)
            {
                var tb = control as TextBox;
                this.ValidatingWidget(tb, null);
            }

            this.ExtraInvalidate();
        }

        //	Changement de la sélection d'un comboBox.
        private void HandleComboSelectedIndexChanged(object sender, System.EventArgs e)
        {
            Control control = (Control)sender;
            // No re-validation happens here. The canton's required icon updates only on its
            // Validating event.
            this.WriteData(control);
            this.ExtraInvalidate();
        }

        //	Changement de l'état d'un checkBox.
        private void HandleCheckedChanged(object sender, System.EventArgs e)
        {
            CheckBox control = (CheckBox)sender;
            // WriteData has no case for check box names, so this reaches only ExtraInvalidate.
            this.WriteData(control);
            this.ExtraInvalidate();
        }

        //	Changement de l'état d'un radioButton.
        private void HandleRadioChanged(object sender, System.EventArgs e)
        {
            RadioButton control = (RadioButton)sender;
            // As with check boxes, WriteData matches no radio button name.
            this.WriteData(control);
            this.ExtraInvalidate();
        }

        //	Validation en cours.
        private void HandleValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Control control = sender as Control;
            // Runs the full check with the event, so format errors can cancel and colours are
            // updated.
            this.ValidatingWidget(control, e);
        }
        #endregion

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                // components owns the ErrorProvider, which was created with it as container.
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Forms
        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsFormV12));
            this.cancelButton = new System.Windows.Forms.Button();
            this.acceptButton = new System.Windows.Forms.Button();
            this.richTextDescription = new System.Windows.Forms.RichTextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.textBoxEntrepriseEmail = new System.Windows.Forms.TextBox();
            this.textBoxEntrepriseLocalité = new System.Windows.Forms.TextBox();
            this.textBoxEntrepriseWeb = new System.Windows.Forms.TextBox();
            this.textBoxEntrepriseFax = new System.Windows.Forms.TextBox();
            this.textBoxEntrepriseTél = new System.Windows.Forms.TextBox();
            this.textBoxEntrepriseNPA = new System.Windows.Forms.TextBox();
            this.textBoxEntrepriseAdresse = new System.Windows.Forms.TextBox();
            this.textBoxEntrepriseNom = new System.Windows.Forms.TextBox();
            this.comboBoxEntrepriseCanton = new System.Windows.Forms.ComboBox();
            this.labelEntrepriseCanton = new System.Windows.Forms.Label();
            this.labelEntrepriseEmail = new System.Windows.Forms.Label();
            this.labelEntrepriseWeb = new System.Windows.Forms.Label();
            this.labelEntrepriseFax = new System.Windows.Forms.Label();
            this.labelEntrepriseTél = new System.Windows.Forms.Label();
            this.labelEntrepriseLocalité = new System.Windows.Forms.Label();
            this.labelEntrepriseAdresse = new System.Windows.Forms.Label();
            this.labelEntrepriseNom = new System.Windows.Forms.Label();
            this.textBoxEntrepriseCP = new System.Windows.Forms.TextBox();
            this.labelEntrepriseCP = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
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
            // labelEntrepriseEmail
            // 
            resources.ApplyResources(this.labelEntrepriseEmail, "labelEntrepriseEmail");
            this.labelEntrepriseEmail.Name = "labelEntrepriseEmail";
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
            // textBoxEntrepriseCP
            // 
            resources.ApplyResources(this.textBoxEntrepriseCP, "textBoxEntrepriseCP");
            this.textBoxEntrepriseCP.Name = "textBoxEntrepriseCP";
            // 
            // labelEntrepriseCP
            // 
            resources.ApplyResources(this.labelEntrepriseCP, "labelEntrepriseCP");
            this.labelEntrepriseCP.Name = "labelEntrepriseCP";
            // 
            // SettingsFormV12
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.textBoxEntrepriseCP);
            this.Controls.Add(this.labelEntrepriseCP);
            this.Controls.Add(this.textBoxEntrepriseEmail);
            this.Controls.Add(this.textBoxEntrepriseLocalité);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.textBoxEntrepriseWeb);
            this.Controls.Add(this.richTextDescription);
            this.Controls.Add(this.textBoxEntrepriseFax);
            this.Controls.Add(this.acceptButton);
            this.Controls.Add(this.textBoxEntrepriseTél);
            this.Controls.Add(this.textBoxEntrepriseNPA);
            this.Controls.Add(this.labelEntrepriseNom);
            this.Controls.Add(this.textBoxEntrepriseAdresse);
            this.Controls.Add(this.labelEntrepriseAdresse);
            this.Controls.Add(this.textBoxEntrepriseNom);
            this.Controls.Add(this.labelEntrepriseLocalité);
            this.Controls.Add(this.comboBoxEntrepriseCanton);
            this.Controls.Add(this.labelEntrepriseTél);
            this.Controls.Add(this.labelEntrepriseCanton);
            this.Controls.Add(this.labelEntrepriseFax);
            this.Controls.Add(this.labelEntrepriseWeb);
            this.Controls.Add(this.labelEntrepriseEmail);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsFormV12";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Shared by the combo items, CantonRead and CantonWrite. All three must use the same
        /// string, or stored codes will stop matching items.
        /// </summary>
        private static readonly string listSeparator = " • ";  // séparateur liste libellé Canton
        /// <summary>
        /// The reference is readonly but the object is changed in place by WriteData.
        /// </summary>
        private readonly AppSettings.GlobalSettingsV12 settings;
        private readonly CresusGestionPEDocument document;
        /// <summary>
        /// True only while ReadData copies settings into the controls.
        /// </summary>
        private bool isIgnore;
        /// <summary>
        /// Null means no error is pending. Otherwise it holds the message of the last validated
        /// control.
        /// </summary>
        private string validationError;
        /// <summary>
        /// Maps a canton code to its localised name. It is filled once in the constructor.
        /// </summary>
        private readonly Dictionary<string, string> dicoCanton;
        private SizeF scaleFactor;

        #region Controls
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button acceptButton;
        /// <summary>
        /// Its CausesValidation is false, so clicking it raises no Validating event and the dialog
        /// can close even while a field has a format error.
        /// </summary>
        private System.Windows.Forms.Button cancelButton;
        /// <summary>
        /// Read-only, with no tab stop and no validation. It shows either the focused control's
        /// description or the current error.
        /// </summary>
        private System.Windows.Forms.RichTextBox richTextDescription;
        /// <summary>
        /// Set to never blink. ValidatingWidget drives its icons with null or a message.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.TextBox textBoxEntrepriseEmail;
        private System.Windows.Forms.TextBox textBoxEntrepriseLocalité;
        private System.Windows.Forms.TextBox textBoxEntrepriseWeb;
        private System.Windows.Forms.TextBox textBoxEntrepriseFax;
        private System.Windows.Forms.TextBox textBoxEntrepriseTél;
        private System.Windows.Forms.TextBox textBoxEntrepriseNPA;
        private System.Windows.Forms.TextBox textBoxEntrepriseAdresse;
        private System.Windows.Forms.TextBox textBoxEntrepriseNom;
        private System.Windows.Forms.ComboBox comboBoxEntrepriseCanton;
        private System.Windows.Forms.Label labelEntrepriseCanton;
        private System.Windows.Forms.Label labelEntrepriseEmail;
        private System.Windows.Forms.Label labelEntrepriseWeb;
        private System.Windows.Forms.Label labelEntrepriseFax;
        private System.Windows.Forms.Label labelEntrepriseTél;
        private System.Windows.Forms.Label labelEntrepriseLocalité;
        private System.Windows.Forms.Label labelEntrepriseAdresse;
        private System.Windows.Forms.Label labelEntrepriseNom;
        private System.Windows.Forms.TextBox textBoxEntrepriseCP;
        private System.Windows.Forms.Label labelEntrepriseCP;
        #endregion
    }
}
