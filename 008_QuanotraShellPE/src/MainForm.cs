/*
 * Runs the main launcher window: it loads a document folder by name, picks a year, and starts the
 * Av, Fact, Compta or Salaires module for that year as separate processes tracked in a set.
 * LoadDocument resets the year to 0, so callers follow it with SelectYear, which saves the choice
 * and refreshes the buttons, title and year list. Each button's availability and tooltip come from
 * one WidgetState per button, which layers fatal, normal and warning messages; every change
 * recomputes all buttons. While any started process runs, settings, folder selection, backup and
 * year change are blocked, and a timed label explains why. A background version check, and a wait
 * dialog that runs jobs on a worker thread, complete the form.
 */
using Quanotra.CresusToolkit;
using Quanotra.ShellPE.AppSettings;
using Quanotra.ShellPE.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Quanotra.ShellPE
{
    public class MainForm : Form
    {
        /// <summary>
        /// Every module instance started from this form. It is a HashSet so the ProcessExited
        /// handler is attached only once per instance, even across several starts. Entries are
        /// never removed; UpdateRunningList filters them by process state instead.
        /// </summary>
        private readonly HashSet<CresusInstance> instances;
        /// <summary>
        /// Folder name of the current document. It can stay set while document is null, when the
        /// folder exists but has no settings file.
        /// </summary>
        private string documentName;
        /// <summary>
        /// Set per document by CresusEnvironment.IsV11. It selects the settings classes (V11 or
        /// V12), whether the Av or the Fact button is shown, and which set of coin pictures is
        /// used.
        /// </summary>
        private bool isV11;
        private string formTitleName;
        private string defaultLabelFolderName;
        /// <summary>
        /// Null when no usable document is loaded; most actions check it before use.
        /// </summary>
        private CresusGestionPEDocument document;
        /// <summary>
        /// Non-null only while a settings dialog waits modally for running modules to quit.
        /// UpdateRunningList feeds it and OnRunningInstancesChanged closes it.
        /// </summary>
        private QuitRunningInstancesForm quitRunningInstancesForm;
        private DefaultSettings defaultSettings;
        /// <summary>
        /// Backing field of HasRunningInstances. Handlers that read it directly see the same value
        /// without raising the change event.
        /// </summary>
        private bool hasRunningInstances;
        private bool hasCheckErrors;
        /// <summary>
        /// Selected year, where 0 means none yet. LoadDocument resets it to 0 so that the next
        /// SelectYear call always applies.
        /// </summary>
        private int year;
        /// <summary>
        /// Last coin number reported by a CoinsPicture under the mouse, so repeated moves over the
        /// same coin do nothing.
        /// </summary>
        private int detectedCoin;
        /// <summary>
        /// Created once by StartAsyncVersionCheck and reused for every later check.
        /// </summary>
        private VersionChecker checker;
        /// <summary>
        /// Hides the warning labels 8 seconds after TimerStart shows one. It stays null until the
        /// end of the constructor, and TimerStop guards against that.
        /// </summary>
        private System.Windows.Forms.Timer closeModulesTimer;
        /// <summary>
        /// One entry per button that ever received a state, filled lazily by WidgetStateGet.
        /// </summary>
        private readonly List<MainForm.WidgetState> widgetStates;
        /// <summary>
        /// Product of every factor passed to ScaleControl, starting at 1 x 1. It is pushed into
        /// each CoinsPicture by CoinsPictureShow.
        /// </summary>
        private SizeF scaleFactor;
        /// <summary>
        /// A single instance created in the constructor and shown again on each Ctrl+Alt+L.
        /// </summary>
        private GodModeForm godModeForm;
        private Button startAvButton;
        private Button startComptaButton;
        private Button startSalairesButton;
        private Button showSettingsButton;
        private Button selectDocButton;
        private ComboBox yearComboBox;
        private Label labelFolderName;
        private ErrorProvider errorProviderRed;
        private Button startInternetAssistantButton;
        private Button showBackupRestoreFormButton;
        private Button checkForUpdatesButton;
        private Label labelVersion;
        private LinkLabel linkLabelQuanotra;
        private Label closeModulesFirstLabel;
        /// <summary>
        /// Coin pictures come in two sets of four: the unsuffixed ones for V11 documents and the
        /// 'b' ones for the others. The digit in each name is the piece number that
        /// CoinsPictureShow and CoinsPictureMove use.
        /// </summary>
        private Widgets.CoinsPicture coinsPicturePE5;
        private Widgets.CoinsPicture coinsPicturePE2;
        private Widgets.CoinsPicture coinsPicturePE1;
        private Widgets.CoinsPicture coinsPicturePE0;
        private PictureBox pictureBoxSal;
        private PictureBox pictureBoxCompta;
        private PictureBox pictureBoxAV;
        private Label labelWarning;
        private ErrorProvider errorProviderOrange;
        private ErrorProvider errorProviderGreen;
        private Widgets.CoinsPicture eduPictureIfp;
        private Widgets.CoinsPicture eduPictureGeneric;
        private PictureBox pictureBoxFact;
        private Button startFactButton;
        private Widgets.CoinsPicture coinsPicturePE2b;
        private Widgets.CoinsPicture coinsPicturePE1b;
        private Widgets.CoinsPicture coinsPicturePE5b;
        private Widgets.CoinsPicture coinsPicturePE0b;
        /// <summary>
        /// Holds the three ErrorProviders created in InitializeComponent; Dispose releases it.
        /// </summary>
        private IContainer components = null;

        public MainForm()
        {
            // The steps below depend on their order. Settings load before the fallback document
            // name is chosen, and InitializeComponent runs before anything touches controls. The
            // base title is captured before LoadDocument rewrites it.
            this.instances = new HashSet<CresusInstance>();
            this.widgetStates = new List<MainForm.WidgetState>();
            this.defaultSettings = DefaultSettings.Load();
            this.scaleFactor = new SizeF(1, 1);

            // With no saved name, the first folder found is used. FirstOrDefault gives null when
            // there are no folders, and LoadDocument then clears the document.
            if (string.IsNullOrEmpty(this.defaultSettings.DocumentName))
            {
                this.defaultSettings.DocumentName = CresusEnvironment.GetGestionPEFolderNames().FirstOrDefault();
            }

            // The global context is set up here, before any document is loaded or module started,
            // because those later calls go through CresusContext.
            CresusEnvironment.FixTcc();
            CresusContext.DefineMainWindow(this);
            CresusContext.EnablePE = true;
            CresusContext.AutoBackup = new AutoBackup();
            CresusContext.WorkingDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

            // Creates all controls. The DPI auto scaling it sets up feeds ScaleControl, and
            // through it scaleFactor.
            this.InitializeComponent();

            // The check's events later lift the Disable set just below, because every
            // WidgetStateAdd call clears that flag.
            this.StartAsyncVersionCheck();

            // Sans cet appel, la mise à jour de la language (résumé dans le status bar) fonctionne à peu près,
            // mais les différents boutons continuent de s'afficher en DemiBold sous XP. C'est une option possible,
            // mais franchement pas terrible. Je préfère la version qui va chercher la police utilisée actuellement
            // sous Windows. Evidemment, ça ne résout pas tous les problèmes car lorsque Windows utilise une police
            // en Bold, ce n'est pas forcément ce qu'on souhaite. Ce sera à traiter au cas par cas.
            MainForm.SetFontRecursively(this, SystemFonts.MessageBoxFont);

            // Both buttons stay disabled until the version checker reports a network or version
            // result for them.
            this.WidgetStateDisable(this.checkForUpdatesButton);
            this.WidgetStateDisable(this.startInternetAssistantButton);

            // With document still null, this puts the fatal missing-document error on the settings
            // button.
            this.UpdateAfterLoadDocument();

            // Captured after InitializeComponent and before LoadDocument, because
            // UpdateFormTitleUsingDocumentAndYear builds every title from this base text.
            this.formTitleName = this.Text;
            this.defaultLabelFolderName = this.labelFolderName.Text;

            string path = Path.Combine(CresusEnvironment.GetExecutableDirectory(), "app.ico");
            this.Icon = new Icon(path, new Size(48, 48));

            // LoadDocument leaves year at 0, so SelectYear with the saved year (or 0 for an
            // automatic choice) always applies and saves it.
            this.LoadDocument(this.defaultSettings.DocumentName);
            this.SelectYear(this.defaultSettings.ActiveYear);
            // Rebuilt again because SelectYear does nothing when no document is loaded.
            this.UpdateYearList();

            this.UpdateButtonEnable();
            this.SetFormVersionLabel();
            // Shows the resting coin picture from the set matching isV11, now that the document is
            // known.
            this.CoinsPictureShow(0);

            this.godModeForm = new GodModeForm();
    
            // Done last, so the TimerStop calls made earlier during construction find a null timer
            // and skip.
            this.TimerInitialize();
        }

        /// <summary>
        /// Ecrit dans le formulaire la version du programme
        /// </summary>
        private void SetFormVersionLabel()
        {
            string gpeVersion = MainForm.GetGestionPEVersionBasedOnSetupInformation(true);
            string setupId = CresusEnvironment.GetGestionPESetupID() ?? "";

            // Demo builds show the evaluation text and hide the update button. Only other builds
            // show a setup id.
            if (MainForm.IsDemoVersion)
            {
                this.labelVersion.Text = string.Format(MainFormResources.VersionEvaluation, gpeVersion);
                this.checkForUpdatesButton.Hide();
            }
            else
            {
                // A setup id is accepted only with four dash-separated parts of 5, 6, 4 and 6
                // characters, and a second part that starts with neither 95 nor 96. Anything else
                // is shown masked.
                string[] parts = setupId.Split('-');

                if (parts.Length == 4 && parts[0].Length == 5 && parts[1].Length == 6 && parts[2].Length == 4 && parts[3].Length == 6
                    && !parts[1].StartsWith("95") && !parts[1].StartsWith("96"))
                {
                    // When the second part starts with 94, the last part gives an expiry month,
                    // and the education picture is chosen from the code.
                    if (parts[1].StartsWith("94"))
                    {
                        string pattern = parts[3];
                        int p = int.Parse(pattern, NumberStyles.Integer, CultureInfo.InvariantCulture);
                        // Dropping the last two digits and keeping three gives a month count:
                        // '030512' parses to 30512, and 30512 / 100 % 1000 is 305. The year is
                        // then 2000 + 305 / 12 = 2025 and the month is 1 + 305 % 12 = 6.
                        int year = p / 100 % 1000;
                        int yearEcheance = 2000 + (year / 12);
                        int monthEcheance = 1 + (year % 12);

                        DateTime echeance = new DateTime(yearEcheance, monthEcheance, 1);
                        DateTime now = System.DateTime.Now;

                        // From the first day of that month onward, the expired-version text is
                        // appended to the version.
                        if (now >= echeance)
                        {
                            gpeVersion += ", " + Resources.MainFormResources.VersionEduEchue;
                        }

                        // IFP gets its own picture; any other code, including an empty one, shows
                        // the generic picture.
                        string education = GetEduCode(parts[1]);
                        switch (education)
                        {
                            case "IFP":
                                this.eduPictureIfp.Visible = true;
                                this.eduPictureGeneric.Visible = false;
                                break;

                            default:
                                this.eduPictureIfp.Visible = false;
                                this.eduPictureGeneric.Visible = true;
                                break;
                        }
                    }
                }
                else
                {
                    setupId = "xxxxx-xxxxxx-xxxx-xxxxxx";
                }

                this.labelVersion.Text = string.Format(MainFormResources.VersionNormale, gpeVersion, setupId);
            }
        }

        /// <summary>
        /// Retourne le code éducation rentré dans le setup.
        /// Si le code n'a pas été rentré, un simple calcul permet de déterminer s'il s'agit d'un code de l'IFP.
        /// </summary>
        private static string GetEduCode(string idPart)
        {
            // A code stored by setup wins. Only when it is empty does the numeric part of the id
            // decide.
            string education = CresusEnvironment.GetGestionPEEduCode() ?? "";

            if (string.IsNullOrEmpty(education))
            {
                // Skips the first two characters of the six-character part and parses the other
                // four. Values below 268 or from 631 up give IFP: '940100' gives 100, so IFP,
                // while '940300' gives 300 and falls through to the empty stored code.
                int code = int.Parse(idPart.Substring(2), CultureInfo.InvariantCulture);
                if (code < 268 || code >= 631)
                {
                    return "IFP";
                }              
            }

            return education;
        }

        #region Fonctions pour elements visuels
        /// <summary>
        /// WinForms auto scaling can call this more than once, so the factors are multiplied: 1.25
        /// and then 1.2 give a total of 1.5.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            this.scaleFactor = new SizeF(this.scaleFactor.Width * factor.Width, this.scaleFactor.Height * factor.Height);
        }

        /// <summary>
        /// Remplace la font utilisée par défaut par la form (y compris enfants) par une police au choix de l'utilisateur dans Windows
        /// </summary>
        internal static void SetFontRecursively(Control control, Font font)
        {
            // Children are handled before the control itself.
            foreach (object c in control.Controls)
            {
                Control child = c as Control;
                if (child != null)
                {
                    MainForm.SetFontRecursively(child, font);
                }
            }

            // Only controls still using Microsoft Sans Serif Regular are changed, so bold or other
            // fonts set in the designer stay as they are.
            if (control.Font.Name == "Microsoft Sans Serif"
                && control.Font.Style == FontStyle.Regular)
            {
                // Keeps sizes relative to 8.25 pt. With a 9 pt system font, an 8.25 pt control
                // gets 9 pt and a 16.5 pt control gets 18 pt.
                float newSize = font.Size * control.Font.Size / 8.25f;
                control.Font = new Font(font.FontFamily, newSize, font.Style);
            }
        }
        #endregion

        /// <summary>
        /// Charge un nouveau document s'il existe.
        /// </summary>
        public bool LoadDocument(string name)
        {
           
            try
            {
                // Three outcomes. No folder: everything is cleared and false is returned. Folder
                // with a settings file: the document loads and true is returned. Folder without
                // one: the name is kept, the document is null, and false is returned.
                if (string.IsNullOrEmpty(name) || !Directory.Exists(Path.Combine(CresusEnvironment.GetGestionPERootDataDirectory(), name)))
                {
                    this.documentName = null;
                    this.document = null;
                    this.isV11 = false;
                    this.UpdateAfterLoadDocument();
                    return false;
                }
                else
                {
                    string settingsFilePath = CresusEnvironment.GetGestionPESettingsFilePath(name);

                    if (File.Exists(settingsFilePath))
                    {
                        this.documentName = name;
                        this.document = new CresusGestionPEDocument(settingsFilePath);
                        this.isV11 = CresusEnvironment.IsV11(name);
                        // When settings exist, the TVA mode is copied from the matching settings
                        // version onto document.TaxMode.
                        if (this.document.ContainsSettings)
                        {
                            if (this.isV11)
                            {
                                TvaMode tvaMode = GlobalSettingsV11.Deserialize(this.document).TVA.Mode;
                                this.document.TaxMode = (int)tvaMode;
                            }
                            else
                            {
                                TvaMode tvaMode = GlobalSettingsV12.Deserialize(this.document).TVA.Mode;
                                this.document.TaxMode = (int)tvaMode;
                            }
                        }

                        // Resetting the year makes the caller's next SelectYear apply, even when
                        // the year number is the same as before.
                        this.year = 0;
                        this.UpdateFormTitleUsingDocumentAndYear();
                        this.UpdateYearList();

                        // Only a successful load is saved as the default document for the next
                        // start.
                        this.defaultSettings.DocumentName = name;
                        this.defaultSettings.Save();

                        this.UpdateAfterLoadDocument();
                        return true;
                    }
                    else
                    {
                        // The name is kept so the title, label and selection dialog still show the
                        // folder, while every action that needs a document stays off.
                        this.documentName = name;
                        this.document = null;
                        this.isV11 = false;
                        this.UpdateAfterLoadDocument();
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception is reported through Program.ReportCrash and the load counts as
                // failed.
                Program.ReportCrash(e);
                return false;
            }
        }

        /// <summary>
        /// A fatal error outranks every other message and keeps the settings button disabled until
        /// a document loads. The coin pictures are redrawn because isV11 may have changed.
        /// </summary>
        private void UpdateAfterLoadDocument()
        {
            string fatal = this.document == null ? MainFormResources.ErrorPasDeMandat : null;
            this.WidgetStateAddFatalError(this.showSettingsButton, fatal, ProviderColor.Red);

            this.CoinsPictureShow(0);
        }

        public bool HasRunningInstances
        {
            get
            {
                return this.hasRunningInstances;
            }
            private set
            {
                // The change handler runs only on a real change, so assigning the same value again
                // costs nothing.
                if (this.hasRunningInstances != value)
                {
                    this.hasRunningInstances = value;
                    this.OnRunningInstancesChanged(new EventArgs());
                }
            }
        }

        public CresusGestionPEDocument Document
        {
            get
            {
                return this.document;
            }
        }

        public void ExecuteWithWaitDialog(Action job)
        {
            this.ExecuteWithWaitDialog(job, this);
        }

        /// <summary>
        /// Runs job on a new thread while a modal WaitForm blocks the given form. The worker closes
        /// the dialog through CresusContext.Invoke whether it succeeds or not. The UI thread then
        /// joins it and reports any exception itself.
        /// </summary>
        public void ExecuteWithWaitDialog(Action job, Form form)
        {
            WaitForm dialog = new WaitForm();

            // Written by the worker and read only after Join, so the read sees the final value.
            Exception exception = null;

            Action notify = () => { dialog.Close(); };

            Thread thread = new Thread(() =>
            {   // Ceci s'exécute dans le thread ajouté
                try
                {
                    job.Invoke();
                }
                catch (Exception e)
                {
                    exception = e;
                }
                finally
                {
                    // Dans tous les cas (exception ou succès), il ne faut pas oublier de fermer la WaitForm
                    // pour que le dialog principal ne soit pas bloqué à l'infini.
                    CresusContext.Invoke(notify);
                }
            })
            // Pour aider le debugger à identifier les threads
            { Name = "AsyncWork" };

            // Started before ShowDialog, which does not return until notify has closed the dialog.
            thread.Start();

            // Affiche le dialog modal et bloque le code pour tout ce qui est interactif
            dialog.ShowDialog(form);

            // join attend la fin du thread (qd on arrive ici, la WaitForm a déjà fermée)
            thread.Join();

            // The exception is reported, not rethrown, and the caller goes on as if the job had
            // finished.
            if (exception != null)
            {
                Program.ReportCrash(exception);
            }
        }

        public void SelectYear(int year)
        {
            
            int yearNow = System.DateTime.Now.Year;

            // Year 0 means pick automatically: the current calendar year if the document has it,
            // else the last year that GetYears returns.
            if (year == 0 && this.document != null)
            {
                HashSet<int> years = new HashSet<int>(this.document.GetYears());

                // Sélectionne l'année en cours, ou la plus récente si l'année en cours n'est pas disponible.
                if (years.Contains(DateTime.Now.Year))
                {
                    year = yearNow;
                }
                else
                {
                    // For example, when GetYears returns 2019 then 2020 and the calendar year is
                    // absent, 2020 is chosen.
                    year = this.document.GetYears().LastOrDefault();
                }
            }

            // Covers both a missing document and a document that has no years.
            if (year == 0)
            {
                year = yearNow;
            }

            // Nothing happens without a document or when the year is unchanged. This also stops
            // the re-entry caused by setting SelectedItem below.
            if (this.year != year && this.document != null)
            {
                this.year = year;

                this.defaultSettings.ActiveYear = year;
                this.defaultSettings.Save();

                this.UpdateButtonEnable();
                this.UpdateFormTitleUsingDocumentAndYear();
                // The list is refreshed before SelectedItem is set, so the padded year string
                // exists as an item.
                this.UpdateYearList();

                // Setting SelectedItem raises SelectedIndexChanged, which calls SelectYear with
                // the same year and so does nothing. The spaces prefix must match the one
                // UpdateYearList uses, or no item matches.
                this.yearComboBox.SelectedItem = string.Format("{0}{1}", MainForm.spaces, this.year);

                // NotifyYearReady is passed as a callback, so the buttons are refreshed again once
                // the document has prepared the year.
                this.document.SelectYear(year, this.NotifyYearReady);

                CresusContext.Log("Selected year {0} and folder {1}", this.year.ToString(), this.documentName);
            }
        }

        private void NotifyYearReady()
        {
            this.UpdateButtonEnable();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+Alt+L opens the log file and its folder with their associated programs and
            // shows the god-mode form. Returning true stops further handling of the keys.
            if (keyData == (Keys.L | Keys.Control | Keys.Alt))
            {
                var logFilePath = CresusEnvironment.GetLogFilePath();

                Process.Start(logFilePath);
                Process.Start(Path.GetDirectoryName(logFilePath));

                this.godModeForm.Owner = this;
                this.godModeForm.Show();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void UpdateButtonEnable()
        {
            // Refreshes the settings-button warning first. Then, for each of the four module
            // buttons, the first failing check sets a red normal error, which disables the button
            // and shows the message. Passing every check clears it.
            this.UpdateCheck();

            bool hasSettings = (this.document != null && this.document.ContainsSettings);
            int yearsCount = this.document == null ? 0 : this.document.GetYears().Count();
            // True when there is at least one year and the selected year equals the first one
            // GetYears returns.
            bool isFirstYears = ((yearsCount != 0) && (this.year == this.document.GetYears().FirstOrDefault()));

            // V11 settings need their Compta accounts defined; the other version uses IsDefined.
            bool settingsDefined = false;
            if (this.document != null)
            {
                if (this.isV11)
                {
                    GlobalSettingsV11 settings = GlobalSettingsV11.Deserialize(this.document);
                    settingsDefined = settings.IsComptaComptesDefined();
                }
                else
                {
                    GlobalSettingsV12 settings = GlobalSettingsV12.Deserialize(this.document); 
                    settingsDefined = settings.IsDefined();
                }
            }

            // Only one of Av and Fact is visible, depending on the document version.
            this.startAvButton.Visible = this.isV11;
            this.startFactButton.Visible = !this.isV11;

            string error;
            ProviderColor color;

            error = null;
            color = ProviderColor.Undefined;
            if (!hasSettings)
            {
                error = MainFormResources.ErrorMandatManque;
                color = ProviderColor.Red;
            }
            else if (!settingsDefined)
            {
                error = MainFormResources.ErrorReglageManque;
                color = ProviderColor.Red;
            }
            else if (this.document.AvDocument == null)
            {
                error = MainFormResources.ErrorDocumentManque;
                color = ProviderColor.Red;
            }
            this.WidgetStateAddNormalError(this.startAvButton, error, color);

            error = null;
            color = ProviderColor.Undefined;
            if (!hasSettings)
            {
                error = MainFormResources.ErrorMandatManque;
                color = ProviderColor.Red;
            }
            else if (!settingsDefined)
            {
                error = MainFormResources.ErrorReglageManque;
                color = ProviderColor.Red;
            }
            else if (this.document.FactDocument == null)
            {
                error = MainFormResources.ErrorDocumentManque;
                color = ProviderColor.Red;
            }
            this.WidgetStateAddNormalError(this.startFactButton, error, color);

            error = null;
            color = ProviderColor.Undefined;
            if (!hasSettings)
            {
                error = MainFormResources.ErrorMandatManque;
                color = ProviderColor.Red;
            }
            else if (!settingsDefined)
            {
                error = MainFormResources.ErrorReglageManque;
                color = ProviderColor.Red;
            }
            else if (this.document.ComptaDocument == null && yearsCount <= 1 && isFirstYears)
            {
                error = MainFormResources.ErrorDocumentManque;
                color = ProviderColor.Red;
            }
            this.WidgetStateAddNormalError(this.startComptaButton, error, color);

            error = null;
            color = ProviderColor.Undefined;
            if (!hasSettings)
            {
                error = MainFormResources.ErrorMandatManque;
                color = ProviderColor.Red;
            }
            else if (!settingsDefined)
            {
                error = MainFormResources.ErrorReglageManque;
                color = ProviderColor.Red;
            }
            else if (this.document.SalairesDocument == null && yearsCount <= 1 && isFirstYears)
            {
                error = MainFormResources.ErrorDocumentManque;
                color = ProviderColor.Red;
            }
            this.WidgetStateAddNormalError(this.startSalairesButton, error, color);
        }

        private void OnRunningInstancesChanged(EventArgs e)
        {
            // Subscribers hear first. Then the buttons refresh, and once nothing runs, the waiting
            // QuitRunningInstancesForm closes and any warning label is hidden.
            if (this.RunningInstancesChanged != null)
            {
                this.RunningInstancesChanged(this, e);
            }

            this.UpdateButtonEnable();

            if (!this.hasRunningInstances &&
                this.quitRunningInstancesForm != null)
            {
                this.quitRunningInstancesForm.Close();
            }

            if (!this.hasRunningInstances)
            {
                this.TimerStop();
            }
        }

        private void StartInstance(CresusSoftware software)
        {
            CresusDocument document = null;
            bool cancelled = false;

            // Two passes. The first reads the module document for the year; if it is missing, the
            // user may create it, and the second pass reads it again. Refusal, a document still
            // missing, a cancelled period choice or no instance returns without starting anything.
            for (int pass = 0; pass < 2; pass++)
            {
                string question = null;

                switch (software)
                {
                    case CresusSoftware.Av:
                        // The year-preparation calls on the document run on each pass before the
                        // module document is read.
                        this.document.FixAchatsVentesEcf(this.year);
                        document = this.document.AvDocument;
                        break;

                    case CresusSoftware.Fact:
                        this.document.FixFacturationEcf(this.year);
                        document = this.document.FactDocument;
                        break;

                    case CresusSoftware.Compta:
                        // The ?? keeps the document chosen on the first pass, so the period dialog
                        // is not shown twice.
                        document = document ?? this.GetCresusComptaDocument(out cancelled);
                        // Only Compta and Salaires set a question; for Av and Fact it stays null.
                        question = string.Format(Resources.MainFormResources.CreationNouvelleAnneeCompta, this.year, this.year - 1);
                        break;

                    case CresusSoftware.Salaires:
                        this.document.FixEcs(this.year);
                        document = this.document.SalairesDocument;
                        question = string.Format(Resources.MainFormResources.CreationNouvelleAnneeSalaires, this.year, this.year - 1);
                        break;
                }

                if (cancelled)
                {
                    // L'utilisateur a annulé le choix de période
                    return;
                }

                if (document == null)
                {
                    if (pass == 0)  // Premier passage sans module pour l'année suivante?
                    {
                        DialogResult result = MessageBox.Show(this, question, Resources.MainFormResources.CreationNouvelleAnneTitre,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (result == DialogResult.Yes)
                        {
                            // L'utilisateur a demandé de créer un nouveau module
                            this.document.CreateMissingDocument(software, this.year);
                        }
                        else
                        {
                            // L'utilisateur n'a pas accepté de créer un nouveau module
                            return;
                        }
                    }
                    else
                    {
                        // Impossible de démarrer le module; a normalement déjà été vérifié
                        return;
                    }
                }
            }

            // A null instance ends the start without a message.
            var instance = CresusInstance.GetCresusInstance(document);
            
            if (instance == null)
            {
                return;
            }

            // Attaches the exit handler only once per instance, because the set keeps instances
            // between starts.
            if (!this.instances.Contains(instance))
            {
                this.instances.Add(instance);
                instance.ProcessExited += this.HandleProcessExited;
            }

            // Set before Start so the controls blocked by running modules react at once.
            // UpdateRunningList then corrects it from the real process state.
            this.HasRunningInstances = true;

            instance.Start(document);
            this.UpdateRunningList();
        }

        private CresusDocument GetCresusComptaDocument(out bool cancelled)
        {
            cancelled = false;

            // Returns the current Compta document, unless the selected year touches more than one
            // defined period; then the user chooses the period.
            CresusComptaDocument cresusComptaDocument = this.document.ComptaDocument;

            if (cresusComptaDocument != null)
            {
                List<DateTime> dates = new List<DateTime>();

                foreach (PeriodDefinition periodDefinition in this.document.GetDefinedPeriods())
                {
                    // A period whose start or end falls in the year adds both bounds, so dates
                    // always holds pairs.
                    if (periodDefinition.Begin.Year == this.year ||
                        periodDefinition.End.Year == this.year)
                    {
                        dates.Add(periodDefinition.Begin);
                        dates.Add(periodDefinition.End);
                    }
                }

                // More than 2 dates means at least two periods, so indexes 0 to 3 exist. The
                // dialog gets the bounds of the first two periods.
                if (dates.Count > 2)
                {
                    ComptaPeriodForm form = new ComptaPeriodForm(this.year, dates[0], dates[1], dates[2], dates[3]);
                    form.Owner = this;
                    form.ShowDialog();
                    
                    if (form.DialogResult == DialogResult.OK)
                    {
                        // Switches the document to the chosen Compta period and reads its Compta
                        // document again.
                        this.document.SelectPeriodCompta(form.SelectedYear);
                        cresusComptaDocument = this.document.ComptaDocument;
                    }
                    else
                    {
                        // Any other way of closing the dialog sets cancelled, and StartInstance
                        // then returns.
                        cancelled = true;
                    }
                }
            }

            return cresusComptaDocument;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            
            // Applies the saved year again once the form loads. SelectYear does nothing if the
            // constructor already selected that year.
            if (this.document != null)
            {
                if (this.document.ContainsSettings)
                {
                    this.SelectYear(this.defaultSettings.ActiveYear);
                }
            }
        }

        private void labelFolderName_Click(object sender, EventArgs e)
        {
            // While a module runs, the label only shows a warning. Otherwise it opens the folder
            // selection when no document with settings is loaded, or the settings when one is.
            if (this.hasRunningInstances)
            {
                this.TimerStart(this.labelWarning, MainFormResources.ErrorAccesReglageModuleOuvert);
            }
            else
            {
                this.TimerStop();

                if (this.document == null || !this.document.ContainsSettings)
                {
                    this.DocButtonClicked();
                }
                else
                {
                    this.ShowSettingsDialog();
                }
            }
        }

        private void labelFolderName_MouseEnter(object sender, EventArgs e)
        {
            // The highlight color on hover, restored on leave, marks the label as clickable.
            this.labelFolderName.ForeColor = SystemColors.Highlight;
        }

        private void labelFolderName_MouseLeave(object sender, EventArgs e)
        {
            this.labelFolderName.ForeColor = SystemColors.ControlText;
        }

        private void startComptaButton_Click(object sender, EventArgs e)
        {
            // The four start handlers share one pattern: ignore the click without a document, hide
            // pending warnings, then call StartInstance. The picture box handlers forward to them.
            if (this.document == null)
            {
                return;
            }

            this.TimerStop();
            this.StartInstance(CresusSoftware.Compta);
        }

        private void startAvButton_Click(object sender, EventArgs e)
        {
            if (this.document == null)
            {
                return;
            }

            this.TimerStop();
            this.StartInstance(CresusSoftware.Av);
        }

        private void startFactButton_Click(object sender, EventArgs e)
        {
            if (this.document == null)
            {
                return;
            }

            this.TimerStop();
            this.StartInstance(CresusSoftware.Fact);
        }

        private void startSalaires_Click(object sender, EventArgs e)
        {
            if (this.document == null)
            {
                return;
            }

            this.TimerStop();
            this.StartInstance(CresusSoftware.Salaires);
        }

        private void pictureBoxCompta_Click(object sender, EventArgs e)
        {
            this.startComptaButton_Click(sender, e);
        }

        private void pictureBoxAV_Click(object sender, EventArgs e)
        {
            this.startAvButton_Click(sender, e);
        }

        private void pictureBoxFact_Click(object sender, EventArgs e)
        {
            this.startFactButton_Click(sender, e);
        }

        private void pictureBoxSal_Click(object sender, EventArgs e)
        {
            this.startSalaires_Click(sender, e);
        }

        private void startAvButton_MouseEnter(object sender, EventArgs e)
        {
            // Hovering a module button shows that module's coin picture: 2 for Av or Fact, 5 for
            // Compta, 1 for Salaires. Leaving returns to 0.
            this.CoinsPictureShow(2);
        }

        private void startAvButton_MouseLeave(object sender, EventArgs e)
        {
            this.CoinsPictureShow(0);
        }

        private void startFactButton_MouseEnter(object sender, EventArgs e)
        {
            this.CoinsPictureShow(2);
        }

        private void startFactButton_MouseLeave(object sender, EventArgs e)
        {
            this.CoinsPictureShow(0);
        }

        private void startComptaButton_MouseEnter(object sender, EventArgs e)
        {
            this.CoinsPictureShow(5);
        }

        private void startComptaButton_MouseLeave(object sender, EventArgs e)
        {
            this.CoinsPictureShow(0);
        }

        private void startSalairesButton_MouseEnter(object sender, EventArgs e)
        {
            this.CoinsPictureShow(1);
        }

        private void startSalairesButton_MouseLeave(object sender, EventArgs e)
        {
            this.CoinsPictureShow(0);
        }


        private void coinsPicturePE0_MouseMove(object sender, MouseEventArgs e)
        {
            // Every coin picture in both sets forwards its mouse moves to CoinsPictureMove.
            this.CoinsPictureMove(sender);
        }

        private void coinsPicturePE1_MouseMove(object sender, MouseEventArgs e)
        {
            this.CoinsPictureMove(sender);
        }

        private void coinsPicturePE2_MouseMove(object sender, MouseEventArgs e)
        {
            this.CoinsPictureMove(sender);
        }

        private void coinsPicturePE5_MouseMove(object sender, MouseEventArgs e)
        {
            this.CoinsPictureMove(sender);
        }

        private void coinsPicturePE0_MouseLeave(object sender, EventArgs e)
        {
            
        }

        private void coinsPicturePE1_MouseLeave(object sender, EventArgs e)
        {
            
        }

        private void coinsPicturePE2_MouseLeave(object sender, EventArgs e)
        {
            
        }

        private void coinsPicturePE5_MouseLeave(object sender, EventArgs e)
        {
            
        }

        private void CoinsPictureMove(object sender)
        {
            // Reads the coin under the mouse from the hovered CoinsPicture. When it changes, that
            // picture is shown and the matching module button gets focus; coins other than 1, 2
            // and 5 only change the picture.
            Widgets.CoinsPicture coinsPicture = (Widgets.CoinsPicture)sender;
            int coin = coinsPicture.DetectedCoin;

            if (coin != this.detectedCoin)
            {
                this.detectedCoin = coin;

                this.CoinsPictureShow(coin);

                switch (coin)
                {
                    case 1: this.startSalairesButton.Focus(); break;
                    case 2:
                        // Coin 2 focuses Av for V11 documents and Fact otherwise, matching
                        // whichever button is visible.
                        if (this.isV11)
                        {
                            this.startAvButton.Focus();
                        }
                        else
                        {
                            this.startFactButton.Focus();
                        }
                        break;
                    case 5: this.startComptaButton.Focus(); break;
                }
            }
        }

        private void CoinsPictureShow(int piece)
        {
            // Refreshes the scale factor on all eight pictures, then shows at most one. It comes
            // from the unsuffixed set for V11 or the 'b' set otherwise, and a piece outside 0, 1,
            // 2 and 5 hides them all.
            this.coinsPicturePE0.ScaleFactor = this.scaleFactor;
            this.coinsPicturePE1.ScaleFactor = this.scaleFactor;
            this.coinsPicturePE2.ScaleFactor = this.scaleFactor;
            this.coinsPicturePE5.ScaleFactor = this.scaleFactor;
            this.coinsPicturePE0b.ScaleFactor = this.scaleFactor;
            this.coinsPicturePE1b.ScaleFactor = this.scaleFactor;
            this.coinsPicturePE2b.ScaleFactor = this.scaleFactor;
            this.coinsPicturePE5b.ScaleFactor = this.scaleFactor;
           
            this.coinsPicturePE0.Visible = piece == 0 && this.isV11; 
            this.coinsPicturePE1.Visible = piece == 1 && this.isV11;
            this.coinsPicturePE2.Visible = piece == 2 && this.isV11;
            this.coinsPicturePE5.Visible = piece == 5 && this.isV11;
            this.coinsPicturePE0b.Visible = piece == 0 && !this.isV11;
            this.coinsPicturePE1b.Visible = piece == 1 && !this.isV11;
            this.coinsPicturePE2b.Visible = piece == 2 && !this.isV11;
            this.coinsPicturePE5b.Visible = piece == 5 && !this.isV11;
        }

        private void showSettings_Click(object sender, EventArgs e)
        {
            // Checked in order: a missing document or settings first, then running modules. Each
            // shows the timed warning label instead of opening the dialog.
            if (this.document == null || !this.document.ContainsSettings)
            {
                this.TimerStart(this.labelWarning, MainFormResources.ErrorAccesReglagePasDeMandat);
            }
            else if (this.hasRunningInstances)
            {
                this.TimerStart(this.labelWarning, MainFormResources.ErrorAccesReglageModuleOuvert);
            }
            else
            {
                this.TimerStop();
                this.ShowSettingsDialog();
            }
        }

        private void selectDocButton_Click(object sender, EventArgs e)
        {
            // Refused with a timed warning while a module runs; otherwise the selection flow
            // opens.
            if (this.hasRunningInstances)
            {
                this.TimerStart(this.labelWarning, MainFormResources.ErrorAccesMandatModuleOuvert);
            }
            else
            {
                this.TimerStop();
                this.DocButtonClicked();
            }
        }

        private void DocButtonClicked()
        {
            

            // Si il n'y a pas de document, on crée un document vide sans ouvrir le selector
            List<string> names = CresusEnvironment.GetGestionPEFolderNames().ToList();
            // With no folders at all, creation starts directly. Otherwise the selection dialog's
            // result decides what follows, and the buttons are refreshed after it in every case.
            if (names.Count == 0)
            {
                this.CreateNewDocumentInteraction();
            }
            else
            {
                DocumentSelectionForm form = new DocumentSelectionForm(this, this.defaultSettings);
                form.DocumentName = this.documentName;
                form.ShowDialog(this);

                switch (form.DialogResult)
                {
                    case DialogResult.OK:
                        string toLoad = form.DocumentName;
                        // OK with a null name means the user asked for a new document.
                        if (toLoad == null)
                        {
                            this.CreateNewDocumentInteraction();
                        }
                        else
                        {
                            this.LoadDocument(toLoad);
                            // SelectYear(0) picks the year automatically for the newly loaded
                            // document.
                            this.SelectYear(0);
                        }
                        break;

                    // Retry restores the example backup through CreateExample.
                    case DialogResult.Retry:   // bouton "démo"
                        this.CreateExample();
                        break;

                    case DialogResult.Cancel:
                        break;

                    // Any other result reloads the chosen folder, or the current one when none was
                    // chosen. It then restores the previous year, because LoadDocument reset it to
                    // 0.
                    default:
                        int year = this.year;
                        this.LoadDocument(form.DocumentName ?? this.documentName);
                        this.SelectYear(year);
                        break;
                }

                this.UpdateButtonEnable();
            }
        }

        private void CreateExample()
        {
            // Retourne un fichier zip d'exemple, selon la langue courante si c'est possible
            string examplePath, exampleFolderName;
            // A German UI culture gets the German example backup and folder name; every other
            // language gets the default ones.
            switch (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName)
            {
                case "de": examplePath = "beispiel.pe-backup"; exampleFolderName = "Beispiel SB"; break;
                default: examplePath = "exemple.pe-backup"; exampleFolderName = "Exemple PE"; break;
            }

            string templatesDirectory = CresusEnvironment.GetGestionPETemplatesDirectory();
            examplePath = Path.Combine(templatesDirectory, examplePath);

            BackupRestoreMandatForm form = new BackupRestoreMandatForm(this, examplePath, exampleFolderName);

            DialogResult result = form.ShowDialog(this);

            if (result == DialogResult.OK)
            {
                if (form.IsCurrent)
                {
                    // Remplace le contenu du dossier actif avec le contenu d'un fichier zip.
                    this.UnzipDocument(form.SourcePath, Path.GetFileName(this.Document.GetDocumentDirectoryPath()));
                }
                else
                {
                    // Crée un nouveau dossier avec le contenu d'un fichier .zip.
                    this.UnzipDocument(form.SourcePath, form.RealDocumentName);
                }
            }
        }

        public void UnzipDocument(string zipFilePath, string newFolderName)
        {
           
            // The target is loaded first so that its current files can be backed up before the
            // worker job deletes and refills the folder. The folder is loaded again afterwards.
            this.LoadDocument(newFolderName);

            Action action = () =>
            {
                AutoBackup backup = new AutoBackup();
                if (this.Document != null)
                {
                    // A backup is made only when the target loaded as a document.
                    backup.BackupFiles(this.Document);
                }

                // On efface le répertoire dont le contenu va être remplacé.
                // (Plus solide qu'une simple suppression de quelques fichiers choisis)
                try
                {
                    // Errors while deleting are ignored, so uncompressing is still attempted.
                    Misc.DeleteDirectory(CresusEnvironment.GetGestionPEDataDirectory(newFolderName), true);
                }
                catch
                {
                }

                //Désarchive les fichiers du mandat
                backup.UncompressFiles(zipFilePath, CresusEnvironment.GetGestionPERootDataDirectory(), newFolderName);
            };

            // A failure inside the job is reported by the wait dialog, and the folder is still
            // reloaded below.
            this.ExecuteWithWaitDialog(action);

            this.LoadDocument(newFolderName);
            // LoadDocument reset the year to 0, so the current calendar year is always applied
            // here.
            this.SelectYear(DateTime.Now.Year);
        }

        private void CreateNewDocumentInteraction()
        {
            // L'utilisateur a demandé de créer un nouveau document
            // On recoit un oui/non en retour
            bool created = this.ShowDocumentCreationDialog();

            // On cancel, the previous document and year are loaded again. LoadDocument alone would
            // leave the year at 0.
            if (!created)
            {
                int year = this.year;
                this.LoadDocument(this.documentName);
                this.SelectYear(year);
                this.UpdateFormTitleUsingDocumentAndYear();
                this.UpdateYearList();
            }
        }

        private void startInternetAssistantButton_Click(object sender, EventArgs e)
        {
            this.TimerStop();
            CresusContext.ExecuteInternetAssistant();
        }

        private void yearComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.TimerStop();
            // Parses the padded item text; int.Parse accepts leading spaces with its default
            // number style.
            this.SelectYear(int.Parse((string)this.yearComboBox.SelectedItem));
        }

        private void linkLabelQuanotra_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Misc.OpenUrl("http://www.vendor.example");
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled, with the close-modules label shown, while any tracked process
            // still counts as running. Otherwise every changed document is backed up behind the
            // wait dialog before the form closes.
            if (this.HasRunningInstances)
            {
                // Refreshed first so instances whose process has already ended no longer block
                // closing.
                this.UpdateRunningList();

                foreach (var instance in this.instances)
                {
                    if (MainForm.IsProcessRunning(instance.Process))
                    {
                        this.TimerStart(this.closeModulesFirstLabel, null);
                        e.Cancel = true;
                        break;
                    }
                }
            }

            if (e.Cancel)
            {
                return;
            }

            this.ExecuteWithWaitDialog(AutoBackup.BackupAllChangedDocuments);
        }

        private static bool IsProcessRunning(Process process)
        {
            // A null, exited or non-responding process counts as not running. If querying the
            // process throws, it counts as running.
            try
            {
                if (process == null)
                {
                    return false;
                }

                if (process.HasExited)
                {
                    return false;
                }

                if (!process.Responding)
                {
                    return false;
                }
            }
            catch
            {
            }

            return true;
        }
      
        private void showBackupRestoreFormButton_Click(object sender, EventArgs e)
        {
            // Refused while a module runs. After the dialog closes, the buttons are refreshed.
            if (this.hasRunningInstances)
            {
                this.TimerStart(this.labelWarning, MainFormResources.ErrorAccesSauvegardeModuleOuvert);
            }
            else
            {
                this.TimerStop();

                BackupRestoreForm form = new BackupRestoreForm(this);
                form.ShowDialog(this);

                this.UpdateButtonEnable();
            }
        }

        private void checkForUpdatesButton_Click(object sender, EventArgs e)
        {
            this.TimerStop();
            this.ShowVersionDialog();
        }

        
        private void TimerInitialize()
        {
            this.closeModulesTimer = new System.Windows.Forms.Timer();
            // 8000 ms is how long a warning label stays before the tick hides it.
            this.closeModulesTimer.Interval = 8000;
            this.closeModulesTimer.Tick += new System.EventHandler(this.closeModulesTimer_Tick);
        }

        private void closeModulesTimer_Tick(object sender, EventArgs e)
        {
            
            // Stopping also hides both warning labels, so a single tick ends the display.
            this.TimerStop();
        }

        private void TimerStart(Label label, string text)
        {
           

            // Stopping first restarts the full interval and hides the other label, so only one
            // warning is visible at a time.
            this.TimerStop();

            // A null or empty text keeps the label's current text; the close-modules label is
            // shown this way with its designer text.
            if (!string.IsNullOrEmpty(text))
            {
                label.Text = text;
            }
            label.Visible = true;

            this.closeModulesTimer.Start();
        }

        private void TimerStop()
        {
           
            // Guard for calls made before TimerInitialize, which runs at the end of the
            // constructor.
            if (this.closeModulesTimer != null)
            {
                this.closeModulesTimer.Stop();

                this.closeModulesFirstLabel.Visible = false;
                this.labelWarning.Visible = false;
            }
        }

        private void StartAsyncVersionCheck()
        {
            
            // Handlers are attached only when the checker is first created. Later calls, such as
            // the retry when the network returns, only start a new check.
            if (this.checker == null)
            {
                // The full version, not the short one, is sent with the check.
                string gpeVersion = MainForm.GetGestionPEVersionBasedOnSetupInformation(false);

                this.checker = new VersionChecker(gpeVersion);
                this.checker.NetworkAvailabilityChanged += (object sender, EventArgs e) =>
                {
                    // A network that becomes available after a failed check triggers a new check.
                    if (this.checker.IsNetworkAvailable == true && !this.checker.IsCheckSuccessful)
                    {
                        this.StartAsyncVersionCheck();
                    }

                    // IsNetworkAvailable is a nullable bool; while it is null, the assistant
                    // button keeps its current state.
                    if (this.checker.IsNetworkAvailable != null)
                    {
                        if ((bool)this.checker.IsNetworkAvailable)
                        {
                            this.WidgetStateAddNormalError(this.startInternetAssistantButton, null, ProviderColor.Undefined);
                        }
                        else
                        {
                            string error = MainFormResources.ErrorAccesAssistance;
                            this.WidgetStateAddNormalError(this.startInternetAssistantButton, error, ProviderColor.Red);
                        }
                    }
                };
                this.checker.VersionInformationChanged += (object sender, EventArgs e) =>
                {
                    // A failed check is a red normal error, which disables the update button.
                    if (!this.checker.IsCheckSuccessful)
                    {
                        string error = MainFormResources.ErrorNouvelleVersionConnection;
                        this.WidgetStateAddNormalError(this.checkForUpdatesButton, error, ProviderColor.Red);
                    }
                    else
                    {
                        if (this.checker.FoundNewerVersion)
                        {
                            string foundVersion = this.checker.NewerVersion;
                            string error = string.Format(MainFormResources.ErrorNouvelleVersionExiste, MainForm.GetShortVersion(foundVersion));
                            // A newer version is a green warning, which leaves the button enabled
                            // so the user can open the update dialog.
                            this.WidgetStateAddWarning(this.checkForUpdatesButton, error, ProviderColor.Green);
                        }
                        else
                        {
                            this.WidgetStateAddNormalError(this.checkForUpdatesButton, null, ProviderColor.Undefined);
                        }
                    }
                };
            }

            string url = "https://www.vendor.example/dynamics/check.php?software=Cresus_PE&version=";
            this.checker.StartCheck(url + this.checker.CurrentVersion);
        }

        private void ShowVersionDialog()
        {
            // With a newer version, the update dialog gets a download address built from the setup
            // id and the short version, and the green hint text is refreshed. Otherwise an
            // up-to-date dialog without an address is shown.
            if (this.checker.FoundNewerVersion)
            {
                string gpeVersion = MainForm.GetGestionPEVersionBasedOnSetupInformation(true);
                string setupId = CresusEnvironment.GetGestionPESetupID() ?? "";
                string url = string.Format("https://www.vendor.example/support/download/update/?url_key={0}&url_vers={1}", setupId, gpeVersion);

                string newerVersion = this.checker.NewerVersion;
                string error = string.Format(MainFormResources.MessageNouvelleVersionExiste, MainForm.GetShortVersion(newerVersion));
                this.WidgetStateAddWarning(this.checkForUpdatesButton, error, ProviderColor.Green);

                string title = MainFormResources.MessageNouvelleVersionDisponible;
                string text1 = string.Format(MainFormResources.MessageVersionActuelle, MainForm.GetGestionPEVersionBasedOnSetupInformation(true));
                string text2 = string.Format(MainFormResources.MessageVersionPlusRecente, MainForm.GetShortVersion(newerVersion));
                UpdateForm form = new UpdateForm(title, text1, text2, url);
                form.ShowDialog(this);
            }
            else
            {
                string title = MainFormResources.MessageLogicielAJour;
                string text = string.Format(MainFormResources.MessageVersionActuelle, MainForm.GetGestionPEVersionBasedOnSetupInformation(true));
                string foot = MainFormResources.MessagePasDeNouvelleVersion;
                UpdateForm form = new UpdateForm(title, text, foot, null);
                form.ShowDialog(this);
            }
        }

        private static bool IsDemoVersion
        {
            get
            {
                string version = CresusEnvironment.GetCresusSoftwareInfo(CresusSoftware.GestionPE).Version ?? "1.0.0.0";
                return version.EndsWith("demo");
            }
        }

        /// <summary>
        /// Retourne GPE avec le numéro de version du setup,
        /// <para>sans le dernier segment s'il vaut 0 (version courte)</para>
        /// </summary>
        private static string GetGestionPEVersionBasedOnSetupInformation(bool useShortVersion)
        {
            var version = CresusEnvironment.GetCresusSoftwareInfo(CresusSoftware.GestionPE).Version ?? "1.0.0.0";

            // Au cas où un espace est inclus dans le setup Win.cfg,
            // le setup serait installé avec une autre version que là du pe.exe GPE
            // (exemple: 5.9.8.0 demo (hors ligne))
            version = version.Split(' ')[0];

            if (useShortVersion)
            {
                return GetShortVersion(version);
            }
            else
            {
                return version;
            }
        }

        private static string GetShortVersion(string version)
        {
            var segments = version.Split('.');
            if (segments.Length == 4 && segments[3] == "0")
            {
                return version.Substring(0, version.Length - 2);
            }
            else
            {
                return version;
            }
        }

        private bool ShowDocumentCreationDialog()
        {
            // Returns true only when the dialog ends with OK. The folder is then created if needed
            // and loaded, and the chosen tax mode and first year are applied.
            DocumentCreationForm form = new DocumentCreationForm();
            DialogResult result = form.ShowDialog(this);

            if (result == DialogResult.OK)
            {
                // Crée le répertoire pour l'exercice
                string directory = Path.Combine(CresusEnvironment.GetGestionPERootDataDirectory(), form.RealDocumentName);
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                this.LoadDocument(form.RealDocumentName);

                if (this.isV11)
                {
                    GlobalSettingsV11 settings = GlobalSettingsV11.Deserialize(this.document);
                    // The tax mode goes onto both the document and the settings, so they agree
                    // when the settings are saved below.
                    this.document.TaxMode = (int)form.TaxMode;
                    settings.TVA.Mode = form.TaxMode;

                    this.SelectYear(form.FirstYear);
                    GlobalSettingsV11.Serialize(this.document, settings);
                }
                else
                {
                    GlobalSettingsV12 settings = GlobalSettingsV12.Deserialize(this.document);
                    this.document.TaxMode = (int)form.TaxMode;
                    settings.TVA.Mode = form.TaxMode;

                    this.SelectYear(form.FirstYear);
                    GlobalSettingsV12.Serialize(this.document, settings);
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Ajoute les comptes ainsi que le chemin des fichiers les plus récents dans les settings si elles sont vides
        /// et affiche le formulaire des settings.
        /// </summary>
        private void ShowSettingsDialog()
        {
            if (this.isV11)
            {
                this.ShowSettingsDialogV11();
            }
            else
            {
                this.ShowSettingsDialogV12();
            }
        }

        /// <summary>
        /// Ajoute les comptes ainsi que le chemin des fichiers les plus récents dans les settings si elles sont vides
        /// et affiche le formulaire des settings v11
        /// </summary>
        private void ShowSettingsDialogV11()
        {
            // Callers open this only with a loaded document that has settings; otherwise it throws
            // InvalidOperationException.
            GlobalSettingsV11 settings = GlobalSettingsV11.Deserialize(this.document);

            if (this.document == null || !this.document.ContainsSettings)
            {
                throw new InvalidOperationException("No document and/or no settings");
            }

            // Defaults fill empty paths and accounts before the dialog opens, so they become part
            // of what OK saves.
            SetupDefaultSettingsV11(this.document.FolderName, settings, new List<CresusComptaCompte>(this.document.GetAccounts()));

            if (this.document != null)
            {
                SettingsFormV11 form = new SettingsFormV11(this.document, settings);

                DialogResult result = form.ShowDialog(this);

                if (result == DialogResult.OK)
                {
                    // Settings are written only on OK; Cancel also discards the defaults filled in
                    // above.
                    GlobalSettingsV11.Serialize(this.document, settings);

                    // If modules run, a modal QuitRunningInstancesForm waits for them.
                    // OnRunningInstancesChanged closes it once none remain, and the field is
                    // cleared afterwards.
                    if (this.hasRunningInstances)
                    {
                        // On lance un QuitRunningInstancesForm en mode modal avec une
                        // boucle locale qui attend la fin de l'instance qui tourne
                        this.quitRunningInstancesForm = new QuitRunningInstancesForm();
                        this.UpdateRunningList();
                        this.quitRunningInstancesForm.ShowDialog(this);
                        this.quitRunningInstancesForm = null;
                    }

                    if (this.year == 0)
                    {
                        this.SelectYear(this.defaultSettings.ActiveYear);
                    }
                }

                // Runs after either result, so the button states reflect the settings as they now
                // stand.
                this.UpdateButtonEnable();
            }
        }

        /// <summary>
        /// Ajoute les comptes ainsi que le chemin des fichiers les plus récents dans les settings si elles sont vides v11
        /// </summary>
        /// <param name="settings"></param>
        private static void SetupDefaultSettingsV11(string folderName, GlobalSettingsV11 settings, IEnumerable<CresusComptaCompte> accounts)
        {
            //Dossier "Documents Crésus" par défaut
            string drive = Path.GetPathRoot(typeof(object).Assembly.Location);  // lecteur du système, où se trouve le framework
            // Default folders go under a fixed subfolder on the drive that holds the framework
            // assembly. Each empty path becomes root, then kind, then document folder, for example
            // root\BVR\folderName.
            string rootPath = Path.Combine(drive, "Documents Crésus\\Gestion PE");

            //Chemin de fichier ou de dossier à remplir dans les settings définis par défaut (pour ceux qui ne sont pas vides)
            {
                settings.BVR0.Chemin = MainForm.SetupDefaultPath(settings.BVR0.Chemin, rootPath, folderName, "BVR");
                settings.BVR1.Chemin = MainForm.SetupDefaultPath(settings.BVR1.Chemin, rootPath, folderName, "BVR");
                settings.BVR2.Chemin = MainForm.SetupDefaultPath(settings.BVR2.Chemin, rootPath, folderName, "BVR");
                settings.DTA0.Chemin = MainForm.SetupDefaultPath(settings.DTA0.Chemin, rootPath, folderName, "OPAE & DTA");
                settings.DTA1.Chemin = MainForm.SetupDefaultPath(settings.DTA1.Chemin, rootPath, folderName, "OPAE & DTA");
                settings.DTA2.Chemin = MainForm.SetupDefaultPath(settings.DTA2.Chemin, rootPath, folderName, "OPAE & DTA");
                settings.DTA3.Chemin = MainForm.SetupDefaultPath(settings.DTA3.Chemin, rootPath, folderName, "OPAE & DTA");
                settings.DTA4.Chemin = MainForm.SetupDefaultPath(settings.DTA4.Chemin, rootPath, folderName, "OPAE & DTA");
                settings.Yb.Chemin = MainForm.SetupDefaultPath(settings.Yb.Chemin, rootPath, folderName, "yellowbill");
                // An empty printer name gets a default printer value.
                settings.Yb.Imprimante = string.IsNullOrEmpty(settings.Yb.Imprimante) ? "PostScript" : settings.Yb.Imprimante;
                settings.Doc.Chemin = MainForm.SetupDefaultPath(settings.Doc.Chemin, rootPath, folderName, "Documents");

                // Creates the folder behind each file path (the first '|' entry only) and each
                // directory path. Creation failures are ignored.
                EnsureFilePath(settings.BVR0.Chemin);
                EnsureFilePath(settings.BVR1.Chemin);
                EnsureFilePath(settings.BVR2.Chemin);
                EnsureFilePath(settings.DTA0.Chemin);
                EnsureFilePath(settings.DTA1.Chemin);
                EnsureFilePath(settings.DTA2.Chemin);
                EnsureFilePath(settings.DTA3.Chemin);
                EnsureFilePath(settings.DTA4.Chemin);
                EnsureDirPath(settings.Yb.Chemin);
                EnsureDirPath(settings.Doc.Chemin);
            }

            //Skype
            if (string.IsNullOrEmpty(settings.Skype.Chemin))
            {
                // Filled only when empty, so a path chosen by the user survives each opening of
                // the dialog.
                MainForm.SetupSkypeSettings(settings);
            }

            //TwixTel
            if (string.IsNullOrEmpty(settings.TwixTel.Chemin))
            {
                MainForm.SetupTwixTelSettings(settings);
            }

            //Comptes
            {
                // The block runs only when SetupDefaultComptes reports that all five main account
                // fields were empty. It then sets default company, TVA, finance and BVR/DTA
                // values.
                if (MainForm.SetupDefaultComptes(settings.Compte, accounts))
                {
                    settings.Entreprise.EntêteVisible = HeaderDisplayMode.Visible;
                    settings.Entreprise.EntrepriseVisible = HeaderDisplayMode.Visible;
                    settings.Entreprise.Fax = MainFormResources.DefautFax;
                    settings.Entreprise.Tél = MainFormResources.DefautTel;

                    // Normal and Decompte modes get an empty TVA number; every other mode gets the
                    // default number text.
                    switch (settings.TVA.Mode)
                    {
                        case TvaMode.Normal:
                        case TvaMode.Decompte:
                            settings.TVA.Numéro = "";
                            break;

                        default:
                            settings.TVA.Numéro = MainFormResources.DefautTVA;
                            break;
                    }

                    settings.Finance.ArrondiGlobal = 0.05m;
                    settings.Finance.ArticleSoumisCodeAnalytique = FinanceSettingsArticleSoumisCodeAnalytique.NonSoumis;
                    settings.Finance.EscompteDateValeur = FinanceSettingsEscompteDateValeur.VJdtAjdt;
                    // Currencies and rates are parallel '|'-separated lists: CHF 1.000, EUR 1.600,
                    // GBP 1.700, USD 1.200.
                    settings.Finance.Monnaies = "CHF|EUR|GBP|USD";
                    settings.Finance.MonnaieBase = "CHF";
                    settings.Finance.TauxDeChangeMonnaies = "1.000|1.600|1.700|1.200";
                    settings.Finance.VentileEscompteAchat = FinanceSettingsVentileEscompte.Ventilé;
                    settings.Finance.VentileEscompteVente = FinanceSettingsVentileEscompte.Ventilé;

                    settings.TVA.PrixAchat = TvaPrix.Ttc;
                    settings.TVA.PrixVente = TvaPrix.Ttc;

                    settings.BVR0.IsBanque = false;
                    settings.BVR0.IsForAV = true;

                    settings.BVR1.IsBanque = true;
                    settings.BVR1.LigneEnFaveurDe = "Zugunsten von / En faveur de / A favore di";

                    settings.DTA0.IsBanque = false;
                    settings.DTA0.IsForAV = true;
                    settings.DTA0.IsForSalaires = true;

                    settings.DTA1.IsBanque = true;
                }
            }
        }

        /// <summary>
        /// Ajoute les comptes ainsi que le chemin des fichiers les plus récents dans les settings si elles sont vides
        /// et affiche le formulaire des settings v12.
        /// </summary>
        private void ShowSettingsDialogV12()
        {
            // Callers open this only with a loaded document that has settings; otherwise it throws
            // InvalidOperationException.
            GlobalSettingsV12 settings = GlobalSettingsV12.Deserialize(this.document);

            if (this.document == null || !this.document.ContainsSettings)
            {
                throw new InvalidOperationException("No document and/or no settings");
            }

            // For this settings version, only the documents path gets a default.
            SetupDefaultSettingsV12(this.document.FolderName, settings);

            if (this.document != null)
            {
                SettingsFormV12 form = new SettingsFormV12(this.document, settings);

                DialogResult result = form.ShowDialog(this);

                if (result == DialogResult.OK)
                {
                    // Written only on OK.
                    GlobalSettingsV12.Serialize(this.document, settings);

                    if (this.hasRunningInstances)
                    {
                        // On lance un QuitRunningInstancesForm en mode modal avec une
                        // boucle locale qui attend la fin de l'instance qui tourne
                        this.quitRunningInstancesForm = new QuitRunningInstancesForm();
                        this.UpdateRunningList();
                        this.quitRunningInstancesForm.ShowDialog(this);
                        this.quitRunningInstancesForm = null;
                    }

                    if (this.year == 0)
                    {
                        this.SelectYear(this.defaultSettings.ActiveYear);
                    }
                }

                // Runs after either result, so the button states reflect the settings as they now
                // stand.
                this.UpdateButtonEnable();
            }
        }

        /// <summary>
        /// Ajoute le chemin des documents dans les settings s'il est vide v12
        /// </summary>
        /// <param name="settings"></param>
        private static void SetupDefaultSettingsV12(string folderName,GlobalSettingsV12 settings)
        {
            //Dossier "Documents Crésus" par défaut
            string drive = Path.GetPathRoot(typeof(object).Assembly.Location);  // lecteur du système, où se trouve le framework
            string rootPath = Path.Combine(drive, "Documents Crésus\\Gestion PE");

            // Same rule as for V11: an empty path becomes root\Documents\folderName, and that
            // folder is created.
            settings.Doc.Chemin = MainForm.SetupDefaultPath(settings.Doc.Chemin, rootPath, folderName, "Documents");
            EnsureDirPath(settings.Doc.Chemin);
        }


        /// <summary>
        /// Remplit avec les comptes listés ci-dessous s'ils ne sont pas renseignés dans les setting.
        /// </summary>
        /// <param name="settings"></param>
        /// <returns>Retourne vrai s'il y avait au moins un compte vide (= le doc ne pouvait pas être ouvert auparavant)</returns>
        private static bool SetupDefaultComptes(CompteSettings settings, IEnumerable<CresusComptaCompte> accounts)
        {
            //Valeurs par défaut si les comptes sont pas définis
            if (string.IsNullOrEmpty(settings.BVR0) && string.IsNullOrEmpty(settings.BVR1) && string.IsNullOrEmpty(settings.DTA0) && string.IsNullOrEmpty(settings.DTA1) && string.IsNullOrEmpty(settings.Yellowbill))
            {
                // Runs only when the BVR0, BVR1, DTA0, DTA1 and Yellowbill accounts are all empty.
                // Each listed account that has a default and no current value gets the one
                // DefaultCompteIn picks from the document's accounts.
                List<SettingsFormV11.Compte> comptes = SettingsFormV11.ComptesList;

                foreach (var c in comptes)
                {
                    if (!string.IsNullOrEmpty(c.DefaultCompte))
                    {
                        string compte = settings.GetCompte(c.Name);
                        string account = MainForm.SetupDefaultComptes(compte, SettingsFormV11.DefaultCompteIn(c.DefaultCompte, accounts));
                        settings.SetCompte(c.Name, account);
                    }
                }

                // True whenever the five fields were empty, even if no account ended up filled.
                return true;
            }

            return false;
        }

        private static string SetupDefaultComptes(string currentCompte, string defaultCompte)
        {
            // Keeps a non-empty current account; otherwise takes the default.
            if (string.IsNullOrEmpty(currentCompte))
            {
                return defaultCompte;
            }
            else
            {
                return currentCompte;
            }
        }

        private static void SetupSkypeSettings(GlobalSettingsV11 settings)
        {
            // Stores the directory only if it exists on disk; otherwise the path becomes null.
            var directory = CresusEnvironment.GetSkypeDirectory();

            if (Directory.Exists(directory))
            {
                settings.Skype.Chemin = directory;
            }
            else
            {
                settings.Skype.Chemin = null;
            }
        }

        private static void SetupTwixTelSettings(GlobalSettingsV11 settings)
        {
        }

        internal static void EnsureFilePath(string path)
        {
            if (!string.IsNullOrEmpty(path))
            {
                // Only the part before the first '|' counts as the path: 'C:\A\b.txt|x' creates
                // 'C:\A'.
                string directory = Path.GetDirectoryName(path.Split('|')[0]);
                MainForm.EnsureDirPath(directory);
            }
        }

        internal static void EnsureDirPath(string path)
        {
            try
            {
                // An empty path does nothing, and any error while creating the folder is ignored.
                if (!string.IsNullOrEmpty(path) && !Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }
            catch
            {
            }
        }

        private static string SetupDefaultPath(string path, string rootPath, string folderName, string dataDirectory)
        {
            // A non-empty path is returned unchanged. An empty one with root 'D:\R', kind 'BVR'
            // and folder 'X' gives 'D:\R\BVR\X'.
            if (string.IsNullOrEmpty(path))
            {
                return Path.Combine(Path.Combine(rootPath, dataDirectory), folderName);
            }
            else
            {
                return path;
            }
        }

        #region Instances

        private void HandleProcessExited(object sender, EventArgs e)
        {
            // The instance raises this when its process exits. Refreshing the list may clear
            // HasRunningInstances and unblock the form.
            this.UpdateRunningList();
        }

        private void UpdateRunningList()
        {
            // Narrows the tracked instances to those still running, and derives everything shown
            // from that list.
            List<CresusInstance> runningInstances = new List<CresusInstance>();

            foreach (var instance in this.instances)
            {
                if (instance.IsProcessRunning)
                {
                    runningInstances.Add(instance);
                }
            }

            if (this.quitRunningInstancesForm != null)
            {
                this.quitRunningInstancesForm.SetRunningInstances(runningInstances);
            }

            this.UpdateCheck();
            // Assigning this may raise OnRunningInstancesChanged, which refreshes the buttons and
            // closes the waiting form when nothing runs.
            this.HasRunningInstances = (runningInstances.Count > 0);
            // The year cannot change while a module runs.
            this.yearComboBox.Enabled = !this.HasRunningInstances;

            //Ajoute du texte en tant qu'erreur sur les boutons désactivés pour qu'une info-bulle s'affiche
            //Pour cette erreur, les boutons apparaissent en orange
            string error = this.hasRunningInstances ? MainFormResources.ErrorFonctionIndisponibleModuleOuvert : null;
            // While modules run, an orange normal error disables these three buttons and gives
            // them the tooltip. A null message clears it.
            this.WidgetStateAddNormalError(this.showSettingsButton, error, ProviderColor.Orange);
            this.WidgetStateAddNormalError(this.selectDocButton, error, ProviderColor.Orange);
            this.WidgetStateAddNormalError(this.showBackupRestoreFormButton, error, ProviderColor.Orange);


            bool hasCompta = false;
            bool hasAv = false;
            bool hasFact = false;
            bool hasSal = false;

            foreach (CresusInstance instance in runningInstances)
            {
                switch (instance.SoftwareInfo.Software)
                {
                    case CresusSoftware.Compta:
                        hasCompta = true;
                        break;

                    case CresusSoftware.Av:
                        hasAv = true;
                        break;

                    case CresusSoftware.Fact:
                        hasFact = true;
                        break;

                    // Pay and Salaires both show the salaries picture.
                    case CresusSoftware.Pay:
                    case CresusSoftware.Salaires:
                        hasSal = true;
                        break;
                }
            }

            // Picture boxes mark running modules. The Av and Fact ones show only for the matching
            // document version.
            this.pictureBoxCompta.Visible = hasCompta;
            this.pictureBoxAV.Visible = hasAv && this.isV11;
            this.pictureBoxFact.Visible = hasFact && !this.isV11;
            this.pictureBoxSal.Visible = hasSal;
        }

        #endregion

        /// <summary>
        /// Vérifie que les comptes du document sont bien des comptes connus par l'application.
        /// Dans le cas contraire, le bouton de réglages est marqué en rouge.
        /// </summary>
        private void UpdateCheck()
        {
           
            if (this.isV11)
            {
                this.UpdateCheckV11();
            }
            else
            {
                this.UpdateCheckV12();
            }
        }

        /// <summary>
        /// Vérifie que les comptes du document sont bien des comptes connus par l'application.
        /// Dans le cas contraire, le bouton de réglages est marqué en rouge
        /// </summary>
        private void UpdateCheckV11()
        {
            string error = null;

            if (this.document != null)
            {
                string path = this.document.GetDocumentDirectoryPath();

                // Accounts are checked only if the document folder holds at least one .crp file;
                // otherwise the warning is cleared.
                if (Directory.GetFiles(path, "*.crp").Length != 0)
                {
                    GlobalSettingsV11 settings = GlobalSettingsV11.Deserialize(this.document);
                    List<CresusComptaCompte> accounts = new List<CresusComptaCompte>(this.document.GetAccounts());

                    if (settings.CheckComptaComptes(accounts))
                    {
                        error = "";
                    }
                    else
                    {
                        error = MainFormResources.ErrorComptes;
                    }
                }
            }

            // A red warning marks the settings button without disabling it.
            this.WidgetStateAddWarning(this.showSettingsButton, error, ProviderColor.Red);
            // hasCheckErrors follows whether a message was set.
            this.hasCheckErrors = !string.IsNullOrEmpty(error);
        }

        /// <summary>
        /// Vérifie que les réglages du document sont bien définis.
        /// Dans le cas contraire, le bouton de réglages est marqué en rouge
        /// </summary>
        private void UpdateCheckV12()
        {
            string error = null;

            if (this.document != null)
            {
                GlobalSettingsV12 settings = GlobalSettingsV12.Deserialize(this.document);
                if (!settings.IsDefined())
                {
                    error = Resources.MainFormResources.ErrorReglageManque;
                }
            }

            // Same red warning as in V11, here driven only by whether the settings are defined.
            this.WidgetStateAddWarning(this.showSettingsButton, error, ProviderColor.Red);
            this.hasCheckErrors = !string.IsNullOrEmpty(error);
        }

        private void UpdateFormTitleUsingDocumentAndYear()
        {
            string text;

            // The title is the base text alone without a document, the base plus the folder name
            // while no year is chosen, and the base, name and year otherwise. A null name shows as
            // '?'.
            if (this.document == null)
            {
                text = this.formTitleName;
            }
            else if (this.year == 0)
            {
                text = string.Format("{0} - {1}", this.formTitleName, this.documentName ?? "?");
            }
            else
            {
                text = string.Format("{0} - {1} - {2}", this.formTitleName, this.documentName ?? "?", this.year);
            }

            this.Text = text;
            // The clickable label falls back to its designer text when no folder name is set.
            this.labelFolderName.Text = this.documentName == null ? this.defaultLabelFolderName : this.documentName;
        }

        /// <summary>
        /// Met à jour la ComboBox pour l'année.
        /// </summary>
        private void UpdateYearList()
        {
            
            int currentYear = System.DateTime.Now.Year;
            // The base year is the latest document year not after the current calendar year, or
            // the calendar year when there is none. The list holds the base year, the year after
            // it and every document year.
            int derniereAnneeOk = this.document == null ? 0 : this.document.GetYears().Where(x => x <= currentYear).OrderByDescending(x => x).FirstOrDefault();
            if(derniereAnneeOk>0)
            {
                currentYear = derniereAnneeOk;
            }

            // For example, document years 2019 and 2020 in calendar year 2024 give base 2020 and
            // the list 2019, 2020, 2021.
            List<int> years = new List<int>()
            {
                currentYear,
                currentYear+1,
                
            };

            if (this.document != null)
            {
                foreach (int year in this.document.GetYears())
                {                   
                    if (!years.Contains(year))
                    {
                        years.Add(year);
                    }
                }
            }
            else
            {
                // Without a document the list is emptied, so the combo box is disabled below.
                years.Clear();
            }               
            
            // Sorted and prefixed with spaces, which SelectYear and
            // yearComboBox_SelectedIndexChanged rely on.
            List<string> list = years.OrderBy(year => year).Select(year => string.Format(CultureInfo.InvariantCulture, "{0}{1}", MainForm.spaces, year)).ToList();

            this.yearComboBox.Enabled = list.Count > 0;

            var yearValues = this.yearComboBox.Items.Cast<string>();

            // Rebuilding clears the selection, so it is skipped when the items are already
            // identical.
            if (this.yearComboBox.Items.Count == list.Count &&
                ValueEnumerator<string>.AreEqual(yearValues, list))
            {
                // Pas besoin de remettre à jour la liste s'il n'y a pas eu de modification
                return;
            }

            this.yearComboBox.BeginUpdate();
            this.yearComboBox.Items.Clear();
            this.yearComboBox.Items.AddRange(list.ToArray());
            this.yearComboBox.EndUpdate();
        }

        #region Error Manager

        /// <summary>
        /// Chooses which of the three ErrorProviders shows a button's message; Undefined shows
        /// none.
        /// </summary>
        private enum ProviderColor
        {
            Undefined,
            Red,
            Orange,
            Green
        }

        /// <summary>
        /// The button stays disabled until the next WidgetStateAdd call on it, which clears the
        /// flag.
        /// </summary>
        private void WidgetStateDisable(Button button)
        {
            if (button == null)
            {
                return;
            }

            var state = this.WidgetStateGet(button);
            state.Disable = true;
            button.Enabled = false;
        }

        private void WidgetStateAddFatalError(Button button, string error, ProviderColor color)
        {
            if (button == null)
            {
                return;
            }

            var state = this.WidgetStateGet(button);

            // Only a real change, or a button still marked Disable, triggers a recompute of all
            // buttons. The fatal, normal and warning methods share this rule.
            if (state.Disable || state.FatalError != error)
            {
                state.Disable = false;
                state.FatalError = error;
                state.FatalColor = color;
                this.WidgetStateUpdateButtons();
            }
        }

        private void WidgetStateAddNormalError(Button button, string error, ProviderColor color)
        {
            if (button == null)
            {
                return;
            }

            var state = this.WidgetStateGet(button);

            if (state.Disable || state.NormalError != error)
            {
                state.Disable = false;
                state.NormalError = error;
                state.NormalColor = color;
                this.WidgetStateUpdateButtons();
            }
        }

        private void WidgetStateAddWarning(Button button, string warning, ProviderColor color)
        {
            if (button == null)
            {
                return;
            }

            var state = this.WidgetStateGet(button);

            // Warnings show a message without disabling the button.
            if (state.Disable || state.WarningError != warning)
            {
                state.Disable = false;
                state.WarningError = warning;
                state.WarningColor = color;
                this.WidgetStateUpdateButtons();
            }
        }

        private void WidgetStateUpdateButtons()
        {
            // Recomputes every known button. The message shown is fatal over normal over warning,
            // and a button is enabled only with no Disable, fatal or normal error. Only the
            // provider matching the chosen color gets the message; the others are cleared.
            foreach (var state in this.widgetStates)
            {
                string error = null;
                ProviderColor color = ProviderColor.Undefined;

                if (!string.IsNullOrEmpty(state.WarningError))
                {
                    error = state.WarningError;
                    color = state.WarningColor;
                }

                if (!string.IsNullOrEmpty(state.NormalError))
                {
                    error = state.NormalError;
                    color = state.NormalColor;
                }

                if (!string.IsNullOrEmpty(state.FatalError))
                {
                    error = state.FatalError;
                    color = state.FatalColor;
                }

                if (state.Button == null)
                {
                    continue;
                }

                state.Button.Enabled = !state.Disable
                    && string.IsNullOrEmpty(state.FatalError)
                    && string.IsNullOrEmpty(state.NormalError);

                // Guard for calls made before InitializeComponent created the providers.
                if (this.errorProviderRed != null
                    && this.errorProviderOrange != null
                    && this.errorProviderGreen != null)
                {
                    this.errorProviderRed.SetError(state.Button, color == ProviderColor.Red ? error : null);
                    this.errorProviderOrange.SetError(state.Button, color == ProviderColor.Orange ? error : null);
                    this.errorProviderGreen.SetError(state.Button, color == ProviderColor.Green ? error : null);
                }
            }
        }

        /// <summary>
        /// Looks up the button by reference, and creates and stores a state the first time a button
        /// is seen.
        /// </summary>
        private MainForm.WidgetState WidgetStateGet(Button button)
        {
            System.Diagnostics.Debug.Assert(button != null);
            foreach (var state in this.widgetStates)
            {
                if (state.Button == button)
                {
                    return state;
                }
            }

            var newState = new WidgetState(button);
            this.widgetStates.Add(newState);
            return newState;
        }

        /// <summary>
        /// Per-button record of three independent message layers, each with its color, plus the
        /// Disable flag.
        /// </summary>
        private sealed class WidgetState
        {
            public WidgetState(Button button)
            {
                this.Button = button;
            }

            public readonly Button Button;

            public bool Disable;

            public string FatalError;

            public string NormalError;

            public string WarningError;

            public ProviderColor FatalColor;

            public ProviderColor NormalColor;

            public ProviderColor WarningColor;
        }

        #endregion

        /// <summary>
        /// Raised by OnRunningInstancesChanged each time HasRunningInstances changes.
        /// </summary>
        public event EventHandler RunningInstancesChanged;

        protected override void Dispose(bool disposing)
        {
            // Disposing components releases the three ErrorProviders.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds all controls and wires their events. Layout comes from resources, and
        /// AutoScaleMode Dpi drives ScaleControl. Coin pictures of both sets share one pair of
        /// handlers per piece number.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.startAvButton = new System.Windows.Forms.Button();
            this.startComptaButton = new System.Windows.Forms.Button();
            this.startSalairesButton = new System.Windows.Forms.Button();
            this.showSettingsButton = new System.Windows.Forms.Button();
            this.selectDocButton = new System.Windows.Forms.Button();
            this.yearComboBox = new System.Windows.Forms.ComboBox();
            this.labelFolderName = new System.Windows.Forms.Label();
            this.errorProviderRed = new System.Windows.Forms.ErrorProvider(this.components);
            this.startInternetAssistantButton = new System.Windows.Forms.Button();
            this.checkForUpdatesButton = new System.Windows.Forms.Button();
            this.showBackupRestoreFormButton = new System.Windows.Forms.Button();
            this.labelVersion = new System.Windows.Forms.Label();
            this.linkLabelQuanotra = new System.Windows.Forms.LinkLabel();
            this.closeModulesFirstLabel = new System.Windows.Forms.Label();
            this.pictureBoxAV = new System.Windows.Forms.PictureBox();
            this.pictureBoxCompta = new System.Windows.Forms.PictureBox();
            this.pictureBoxSal = new System.Windows.Forms.PictureBox();
            this.labelWarning = new System.Windows.Forms.Label();
            this.errorProviderOrange = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProviderGreen = new System.Windows.Forms.ErrorProvider(this.components);
            this.pictureBoxFact = new System.Windows.Forms.PictureBox();
            this.startFactButton = new System.Windows.Forms.Button();
            this.coinsPicturePE2b = new Quanotra.ShellPE.Widgets.CoinsPicture();
            this.coinsPicturePE1b = new Quanotra.ShellPE.Widgets.CoinsPicture();
            this.coinsPicturePE5b = new Quanotra.ShellPE.Widgets.CoinsPicture();
            this.coinsPicturePE0b = new Quanotra.ShellPE.Widgets.CoinsPicture();
            this.coinsPicturePE5 = new Quanotra.ShellPE.Widgets.CoinsPicture();
            this.coinsPicturePE2 = new Quanotra.ShellPE.Widgets.CoinsPicture();
            this.coinsPicturePE1 = new Quanotra.ShellPE.Widgets.CoinsPicture();
            this.coinsPicturePE0 = new Quanotra.ShellPE.Widgets.CoinsPicture();
            this.eduPictureGeneric = new Quanotra.ShellPE.Widgets.CoinsPicture();
            this.eduPictureIfp = new Quanotra.ShellPE.Widgets.CoinsPicture();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCompta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderOrange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.coinsPicturePE2b)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.coinsPicturePE1b)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.coinsPicturePE5b)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.coinsPicturePE0b)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.coinsPicturePE5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.coinsPicturePE2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.coinsPicturePE1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.coinsPicturePE0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eduPictureGeneric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eduPictureIfp)).BeginInit();
            this.SuspendLayout();
            // 
            // startAvButton
            // 
            resources.ApplyResources(this.startAvButton, "startAvButton");
            this.startAvButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.startAvButton.Name = "startAvButton";
            this.startAvButton.Click += new System.EventHandler(this.startAvButton_Click);
            this.startAvButton.MouseEnter += new System.EventHandler(this.startAvButton_MouseEnter);
            this.startAvButton.MouseLeave += new System.EventHandler(this.startAvButton_MouseLeave);
            // 
            // startComptaButton
            // 
            resources.ApplyResources(this.startComptaButton, "startComptaButton");
            this.startComptaButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.startComptaButton.Name = "startComptaButton";
            this.startComptaButton.Click += new System.EventHandler(this.startComptaButton_Click);
            this.startComptaButton.MouseEnter += new System.EventHandler(this.startComptaButton_MouseEnter);
            this.startComptaButton.MouseLeave += new System.EventHandler(this.startComptaButton_MouseLeave);
            // 
            // startSalairesButton
            // 
            resources.ApplyResources(this.startSalairesButton, "startSalairesButton");
            this.startSalairesButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.startSalairesButton.Name = "startSalairesButton";
            this.startSalairesButton.Click += new System.EventHandler(this.startSalaires_Click);
            this.startSalairesButton.MouseEnter += new System.EventHandler(this.startSalairesButton_MouseEnter);
            this.startSalairesButton.MouseLeave += new System.EventHandler(this.startSalairesButton_MouseLeave);
            // 
            // showSettingsButton
            // 
            resources.ApplyResources(this.showSettingsButton, "showSettingsButton");
            this.showSettingsButton.Name = "showSettingsButton";
            this.showSettingsButton.Click += new System.EventHandler(this.showSettings_Click);
            // 
            // selectDocButton
            // 
            resources.ApplyResources(this.selectDocButton, "selectDocButton");
            this.selectDocButton.Name = "selectDocButton";
            this.selectDocButton.Click += new System.EventHandler(this.selectDocButton_Click);
            // 
            // yearComboBox
            // 
            this.yearComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.yearComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.yearComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.yearComboBox, "yearComboBox");
            this.yearComboBox.Name = "yearComboBox";
            this.yearComboBox.SelectedIndexChanged += new System.EventHandler(this.yearComboBox_SelectedIndexChanged);
            // 
            // labelFolderName
            // 
            this.labelFolderName.BackColor = System.Drawing.Color.Transparent;
            this.labelFolderName.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelFolderName, "labelFolderName");
            this.labelFolderName.Name = "labelFolderName";
            this.labelFolderName.UseMnemonic = false;
            this.labelFolderName.Click += new System.EventHandler(this.labelFolderName_Click);
            this.labelFolderName.MouseEnter += new System.EventHandler(this.labelFolderName_MouseEnter);
            this.labelFolderName.MouseLeave += new System.EventHandler(this.labelFolderName_MouseLeave);
            // 
            // errorProviderRed
            // 
            this.errorProviderRed.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProviderRed.ContainerControl = this;
            resources.ApplyResources(this.errorProviderRed, "errorProviderRed");
            // 
            // startInternetAssistantButton
            // 
            resources.ApplyResources(this.startInternetAssistantButton, "startInternetAssistantButton");
            this.startInternetAssistantButton.Name = "startInternetAssistantButton";
            this.startInternetAssistantButton.Click += new System.EventHandler(this.startInternetAssistantButton_Click);
            // 
            // checkForUpdatesButton
            // 
            resources.ApplyResources(this.checkForUpdatesButton, "checkForUpdatesButton");
            this.checkForUpdatesButton.Name = "checkForUpdatesButton";
            this.checkForUpdatesButton.Click += new System.EventHandler(this.checkForUpdatesButton_Click);
            // 
            // showBackupRestoreFormButton
            // 
            resources.ApplyResources(this.showBackupRestoreFormButton, "showBackupRestoreFormButton");
            this.showBackupRestoreFormButton.Name = "showBackupRestoreFormButton";
            this.showBackupRestoreFormButton.Click += new System.EventHandler(this.showBackupRestoreFormButton_Click);
            // 
            // labelVersion
            // 
            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.BackColor = System.Drawing.Color.Transparent;
            this.labelVersion.Name = "labelVersion";
            // 
            // linkLabelQuanotra
            // 
            resources.ApplyResources(this.linkLabelQuanotra, "linkLabelQuanotra");
            this.linkLabelQuanotra.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelQuanotra.Name = "linkLabelQuanotra";
            this.linkLabelQuanotra.TabStop = true;
            this.linkLabelQuanotra.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelQuanotra_LinkClicked);
            // 
            // closeModulesFirstLabel
            // 
            this.closeModulesFirstLabel.BackColor = System.Drawing.Color.Bisque;
            this.closeModulesFirstLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.closeModulesFirstLabel.CausesValidation = false;
            this.closeModulesFirstLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.closeModulesFirstLabel, "closeModulesFirstLabel");
            this.closeModulesFirstLabel.Name = "closeModulesFirstLabel";
            // 
            // pictureBoxAV
            // 
            this.pictureBoxAV.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBoxAV, "pictureBoxAV");
            this.pictureBoxAV.Name = "pictureBoxAV";
            this.pictureBoxAV.TabStop = false;
            this.pictureBoxAV.Click += new System.EventHandler(this.pictureBoxAV_Click);
            // 
            // pictureBoxCompta
            // 
            this.pictureBoxCompta.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBoxCompta, "pictureBoxCompta");
            this.pictureBoxCompta.Name = "pictureBoxCompta";
            this.pictureBoxCompta.TabStop = false;
            this.pictureBoxCompta.Click += new System.EventHandler(this.pictureBoxCompta_Click);
            // 
            // pictureBoxSal
            // 
            this.pictureBoxSal.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBoxSal, "pictureBoxSal");
            this.pictureBoxSal.Name = "pictureBoxSal";
            this.pictureBoxSal.TabStop = false;
            this.pictureBoxSal.Click += new System.EventHandler(this.pictureBoxSal_Click);
            // 
            // labelWarning
            // 
            this.labelWarning.BackColor = System.Drawing.Color.Bisque;
            this.labelWarning.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelWarning.CausesValidation = false;
            this.labelWarning.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.labelWarning, "labelWarning");
            this.labelWarning.Name = "labelWarning";
            // 
            // errorProviderOrange
            // 
            this.errorProviderOrange.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProviderOrange.ContainerControl = this;
            resources.ApplyResources(this.errorProviderOrange, "errorProviderOrange");
            // 
            // errorProviderGreen
            // 
            this.errorProviderGreen.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProviderGreen.ContainerControl = this;
            resources.ApplyResources(this.errorProviderGreen, "errorProviderGreen");
            // 
            // pictureBoxFact
            // 
            this.pictureBoxFact.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBoxFact, "pictureBoxFact");
            this.pictureBoxFact.Name = "pictureBoxFact";
            this.pictureBoxFact.TabStop = false;
            this.pictureBoxFact.Click += new System.EventHandler(this.pictureBoxFact_Click);
            // 
            // startFactButton
            // 
            resources.ApplyResources(this.startFactButton, "startFactButton");
            this.startFactButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.startFactButton.Name = "startFactButton";
            this.startFactButton.Click += new System.EventHandler(this.startFactButton_Click);
            this.startFactButton.MouseEnter += new System.EventHandler(this.startFactButton_MouseEnter);
            this.startFactButton.MouseLeave += new System.EventHandler(this.startFactButton_MouseLeave);
            // 
            // coinsPicturePE2b
            // 
            this.coinsPicturePE2b.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.coinsPicturePE2b, "coinsPicturePE2b");
            this.coinsPicturePE2b.Name = "coinsPicturePE2b";
            this.coinsPicturePE2b.ScaleFactor = new System.Drawing.SizeF(1F, 1F);
            this.coinsPicturePE2b.TabStop = false;
            this.coinsPicturePE2b.MouseLeave += new System.EventHandler(this.coinsPicturePE2_MouseLeave);
            this.coinsPicturePE2b.MouseMove += new System.Windows.Forms.MouseEventHandler(this.coinsPicturePE2_MouseMove);
            // 
            // coinsPicturePE1b
            // 
            this.coinsPicturePE1b.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.coinsPicturePE1b, "coinsPicturePE1b");
            this.coinsPicturePE1b.Name = "coinsPicturePE1b";
            this.coinsPicturePE1b.ScaleFactor = new System.Drawing.SizeF(1F, 1F);
            this.coinsPicturePE1b.TabStop = false;
            this.coinsPicturePE1b.MouseLeave += new System.EventHandler(this.coinsPicturePE1_MouseLeave);
            this.coinsPicturePE1b.MouseMove += new System.Windows.Forms.MouseEventHandler(this.coinsPicturePE1_MouseMove);
            // 
            // coinsPicturePE5b
            // 
            this.coinsPicturePE5b.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.coinsPicturePE5b, "coinsPicturePE5b");
            this.coinsPicturePE5b.Name = "coinsPicturePE5b";
            this.coinsPicturePE5b.ScaleFactor = new System.Drawing.SizeF(1F, 1F);
            this.coinsPicturePE5b.TabStop = false;
            this.coinsPicturePE5b.MouseLeave += new System.EventHandler(this.coinsPicturePE5_MouseLeave);
            this.coinsPicturePE5b.MouseMove += new System.Windows.Forms.MouseEventHandler(this.coinsPicturePE5_MouseMove);
            // 
            // coinsPicturePE0b
            // 
            this.coinsPicturePE0b.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.coinsPicturePE0b, "coinsPicturePE0b");
            this.coinsPicturePE0b.Name = "coinsPicturePE0b";
            this.coinsPicturePE0b.ScaleFactor = new System.Drawing.SizeF(1F, 1F);
            this.coinsPicturePE0b.TabStop = false;
            this.coinsPicturePE0b.MouseLeave += new System.EventHandler(this.coinsPicturePE0_MouseLeave);
            this.coinsPicturePE0b.MouseMove += new System.Windows.Forms.MouseEventHandler(this.coinsPicturePE0_MouseMove);
            // 
            // coinsPicturePE5
            // 
            this.coinsPicturePE5.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.coinsPicturePE5, "coinsPicturePE5");
            this.coinsPicturePE5.Name = "coinsPicturePE5";
            this.coinsPicturePE5.ScaleFactor = new System.Drawing.SizeF(1F, 1F);
            this.coinsPicturePE5.TabStop = false;
            this.coinsPicturePE5.MouseLeave += new System.EventHandler(this.coinsPicturePE5_MouseLeave);
            this.coinsPicturePE5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.coinsPicturePE5_MouseMove);
            // 
            // coinsPicturePE2
            // 
            this.coinsPicturePE2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.coinsPicturePE2, "coinsPicturePE2");
            this.coinsPicturePE2.Name = "coinsPicturePE2";
            this.coinsPicturePE2.ScaleFactor = new System.Drawing.SizeF(1F, 1F);
            this.coinsPicturePE2.TabStop = false;
            this.coinsPicturePE2.MouseLeave += new System.EventHandler(this.coinsPicturePE2_MouseLeave);
            this.coinsPicturePE2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.coinsPicturePE2_MouseMove);
            // 
            // coinsPicturePE1
            // 
            this.coinsPicturePE1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.coinsPicturePE1, "coinsPicturePE1");
            this.coinsPicturePE1.Name = "coinsPicturePE1";
            this.coinsPicturePE1.ScaleFactor = new System.Drawing.SizeF(1F, 1F);
            this.coinsPicturePE1.TabStop = false;
            this.coinsPicturePE1.MouseLeave += new System.EventHandler(this.coinsPicturePE1_MouseLeave);
            this.coinsPicturePE1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.coinsPicturePE1_MouseMove);
            // 
            // coinsPicturePE0
            // 
            this.coinsPicturePE0.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.coinsPicturePE0, "coinsPicturePE0");
            this.coinsPicturePE0.Name = "coinsPicturePE0";
            this.coinsPicturePE0.ScaleFactor = new System.Drawing.SizeF(1F, 1F);
            this.coinsPicturePE0.TabStop = false;
            this.coinsPicturePE0.MouseLeave += new System.EventHandler(this.coinsPicturePE0_MouseLeave);
            this.coinsPicturePE0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.coinsPicturePE0_MouseMove);
            // 
            // eduPictureGeneric
            // 
            this.eduPictureGeneric.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.eduPictureGeneric, "eduPictureGeneric");
            this.eduPictureGeneric.Name = "eduPictureGeneric";
            this.eduPictureGeneric.ScaleFactor = new System.Drawing.SizeF(1F, 1F);
            this.eduPictureGeneric.TabStop = false;
            // 
            // eduPictureIfp
            // 
            this.eduPictureIfp.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.eduPictureIfp, "eduPictureIfp");
            this.eduPictureIfp.Name = "eduPictureIfp";
            this.eduPictureIfp.ScaleFactor = new System.Drawing.SizeF(1F, 1F);
            this.eduPictureIfp.TabStop = false;
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.coinsPicturePE2b);
            this.Controls.Add(this.coinsPicturePE1b);
            this.Controls.Add(this.coinsPicturePE5b);
            this.Controls.Add(this.coinsPicturePE0b);
            this.Controls.Add(this.pictureBoxFact);
            this.Controls.Add(this.startFactButton);
            this.Controls.Add(this.labelWarning);
            this.Controls.Add(this.pictureBoxSal);
            this.Controls.Add(this.pictureBoxCompta);
            this.Controls.Add(this.pictureBoxAV);
            this.Controls.Add(this.coinsPicturePE5);
            this.Controls.Add(this.coinsPicturePE2);
            this.Controls.Add(this.coinsPicturePE1);
            this.Controls.Add(this.coinsPicturePE0);
            this.Controls.Add(this.closeModulesFirstLabel);
            this.Controls.Add(this.linkLabelQuanotra);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.showBackupRestoreFormButton);
            this.Controls.Add(this.checkForUpdatesButton);
            this.Controls.Add(this.startInternetAssistantButton);
            this.Controls.Add(this.labelFolderName);
            this.Controls.Add(this.yearComboBox);
            this.Controls.Add(this.selectDocButton);
            this.Controls.Add(this.showSettingsButton);
            this.Controls.Add(this.startSalairesButton);
            this.Controls.Add(this.startComptaButton);
            this.Controls.Add(this.startAvButton);
            this.Controls.Add(this.eduPictureGeneric);
            this.Controls.Add(this.eduPictureIfp);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCompta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderOrange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.coinsPicturePE2b)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.coinsPicturePE1b)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.coinsPicturePE5b)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.coinsPicturePE0b)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.coinsPicturePE5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.coinsPicturePE2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.coinsPicturePE1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.coinsPicturePE0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eduPictureGeneric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eduPictureIfp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Prefix put before each year in the combo box. SelectYear and UpdateYearList must use the
        /// same prefix for SelectedItem to match an item.
        /// </summary>
        private static readonly string spaces = "               ";
    }
}
