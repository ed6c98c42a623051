/*
 * Sets up and runs the application's main window, and handles any crash that reaches the top. At
 * startup, the UI culture is picked from a `-lang=` argument, then the registry, then the thread
 * culture. The choice is written back to the registry, so later launches reuse it. Log messages go
 * to the debugger and to a log file, and both unhandled-exception routes end in `ReportCrash`.
 * That method writes a crash report, offers to mail it with the recent log, and then ends the
 * process.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Quanotra.ShellPE.Resources;

namespace Quanotra.ShellPE
{
    static class Program
    {
        /// <summary>
        /// Both paths are resolved before `Main` runs, so the file logger and `ReportCrash` can
        /// rely on them from the first call.
        /// </summary>
        static Program()
        {
            Program.logFilePath = Quanotra.CresusToolkit.CresusEnvironment.GetLogFilePath();
            Program.crashLogPath = Quanotra.CresusToolkit.CresusEnvironment.GetCrashesDirectoryPath();
        }

        [STAThread]
        static void Main()
        {
            // The culture is set before any form exists, so resources loaded by `MainForm` use the
            // chosen language.
            Program.SelectDefaultCulture();

            Quanotra.CresusToolkit.CresusContext.DefineLogger(message => System.Diagnostics.Debug.WriteLine(message));
            // Each message is appended with a newline. `ReportCrash` later reads this same file
            // back line by line.
            Quanotra.CresusToolkit.CresusContext.DefineLogger(message => System.IO.File.AppendAllText(Program.logFilePath, message+System.Environment.NewLine, System.Text.Encoding.Default));

            System.Windows.Forms.Application.ThreadException += Program.HandleApplicationThreadException;
            // This mode must be set before any window is created. It sends UI-thread exceptions to
            // `HandleApplicationThreadException` instead of the default error dialog.
            System.Windows.Forms.Application.SetUnhandledExceptionMode(System.Windows.Forms.UnhandledExceptionMode.CatchException);
            // This covers exceptions from threads other than the UI message loop.
            System.AppDomain.CurrentDomain.UnhandledException += Program.HandleCurrentDomainUnhandledException;

            Quanotra.CresusToolkit.CresusContext.ExecuteMain(
                "CresusGestionPElauncherEP",
                () =>
                {
                    Application.EnableVisualStyles();
                    // This call has to come before the first window is created. The form is built
                    // only after it.
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new MainForm());
                });
        }

        #region Culture selection

        private static void SelectDefaultCulture()
        {
            //  Choisit la langue par défaut en fonction de la culture du thread et des
            //  options passées en argument sur la ligne de commande.

            string[] args = System.Environment.GetCommandLineArgs();
            // The executable path at index 0 is skipped. Arguments are lowercased, so the prefix
            // match ignores case, and the first match wins. For example, `-LANG=DE` becomes
            // `-lang=de`, and `Substring(6)` gives `de`.
            string defaultLang = args
                .Skip(1)
                .Select(x => x.ToLowerInvariant())
                .Where(arg => arg.StartsWith("-lang="))
                .Select(arg => arg.Substring(6))
                .FirstOrDefault();

            if (defaultLang == null)
            {
                // The per-user setting wins. The machine-wide setup value is read only when the
                // user value is null.
                string lang = Quanotra.CresusToolkit.Internal.Win32Registry.ReadStringValue("HKCU/Software/Quanotra/Cresus Gestion PE/Settings", "Language") ??
                              Quanotra.CresusToolkit.Internal.Win32Registry.ReadStringValue("HKLM/Software/Quanotra/Cresus Gestion PE/Setup", "Language");

                if (lang != null)
                {
                    // Numeric or three-letter codes are accepted in any case: `1` or `deu` gives
                    // `de`. Any other value leaves `defaultLang` null, so the thread culture
                    // decides.
                    switch (lang.ToUpperInvariant())
                    {
                        case "0":
                        case "FRA":
                            defaultLang = "fr";
                            break;

                        case "1":
                        case "DEU":
                            defaultLang = "de";
                            break;
                    }
                }

                if (defaultLang == null)
                {
                    defaultLang = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
                }
            }

            // Only `de` selects German. Every other result, such as `en` or `it`, falls through to
            // French.
            if (defaultLang == "de")
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-CH");
                Program.SwitchCrésusDefaultLanguage("de");
                return;
            }

            Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr-CH");
            Program.SwitchCrésusDefaultLanguage("fr");
        }

        /// <summary>
        /// The value written here is the one the registry branch above reads on the next launch
        /// without `-lang`. For example, `de` is stored as `DEU` and maps back to `de`.
        /// </summary>
        private static void SwitchCrésusDefaultLanguage(string language)
        {
            Quanotra.CresusToolkit.CresusGestionPEDocument.DefaultLanguage = language;
            Quanotra.CresusToolkit.Internal.Win32Registry.WriteStringValue("HKCU/Software/Quanotra/Cresus Gestion PE/Settings", "Language", language == "de" ? "DEU" : "FRA");
        }

        #endregion


        #region Global exception handling

        /// <summary>
        /// If `ExceptionObject` is not an `Exception`, the cast gives null, and the report contains
        /// only its header.
        /// </summary>
        private static void HandleCurrentDomainUnhandledException(object sender, System.UnhandledExceptionEventArgs e)
        {
            //  Selon la documentation, cette méthode peut ne jamais retourner, car les
            //  instructions qui suivent l'appel ne sont pas garanties d'être exécutées
            //  si la status de retour n'est pas "StatusContinue" !

            System.Exception exception = e.ExceptionObject as System.Exception;

            Program.ReportCrash(exception);
        }

        private static void HandleApplicationThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            System.Exception exception = e.Exception;

            Program.ReportCrash(exception);
        }

        /// <summary>
        /// This never returns normally. Both dialog answers reach `Environment.Exit(1)`. An I/O
        /// failure inside it, such as a missing log file, would throw out of the handler instead.
        /// </summary>
        internal static void ReportCrash(System.Exception exception)
        {
            //  Ecrit un rapport de plantage dans un fichier, pour analyse future.

            System.DateTime now = System.DateTime.Now;

            // The name has minute precision, so two crashes in the same minute overwrite one file.
            string filename = string.Format("{0:0000}-{1:00}-{2:00} {3:00}-{4:00} crash.log",
                                            now.Year, now.Month, now.Day, now.Hour, now.Minute);

            string path = System.IO.Path.Combine(Program.crashLogPath, filename);

            System.Text.StringBuilder buffer = new System.Text.StringBuilder();
            buffer.AppendFormat("Executable: {0}\r\n", Quanotra.CresusToolkit.CresusContext.GetCallerId());
            buffer.AppendFormat("Directory: {0}\r\n",  Quanotra.CresusToolkit.CresusEnvironment.GetExecutableDirectory());
            buffer.AppendFormat("CLR version: {0}\r\n", System.Environment.Version.ToString());
            buffer.AppendFormat("OS version: {0}\r\n", System.Environment.OSVersion.ToString());
            buffer.AppendLine();

            // The chain is walked outermost first. Each level adds its message between dash
            // rulers, then its source and stack trace.
            while (exception != null)
            {
                buffer.AppendLine(new System.String('-', 70));
                buffer.AppendLine(exception.Message);
                buffer.AppendLine(new System.String('-', 70));
                buffer.AppendLine(exception.Source);
                buffer.AppendLine(exception.StackTrace);
                buffer.AppendLine();

                exception = exception.InnerException;
            }

            System.IO.File.WriteAllText(path, buffer.ToString(), System.Text.Encoding.Default);

            Quanotra.CresusToolkit.CresusContext.Log("Crashed; info saved to {0}", new string[]{path});

            System.Windows.Forms.DialogResult result = MessageBox.Show(ProgramResources.ErrorMessage, ProgramResources.ErrorTitle,
                                                                       MessageBoxButtons.YesNo, MessageBoxIcon.Hand,
                                                                       MessageBoxDefaultButton.Button1);

            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                Quanotra.BatchTool.MapiMailMessage mail = new Quanotra.BatchTool.MapiMailMessage();

                // This rereads the log file that the second logger appends to.
                string[] logLines = System.IO.File.ReadAllLines(Program.logFilePath, System.Text.Encoding.Default);

                int maxLines = 1000;

                //  On tronque le fichier si c'est nécessaire.

                if (logLines.Length > maxLines)
                {
                    // Only the last `maxLines` lines are kept. For example, 1500 lines copy
                    // indices 500 to 1499 into slots 0 to 999.
                    string[] newLogLines = new string[maxLines];
                    int size = logLines.Length;

                    for (int i = 0; i < maxLines; i++)
                    {
                        newLogLines[i] = logLines[size - maxLines + i];
                    }

                    logLines = newLogLines;
                }

                //  Il faut renommer le fichier temporaire en .txt, sinon Outlook ne veut pas
                //  de l'attachement.

                string newLogFilePath = System.IO.Path.GetTempFileName ();
                // The last three characters are replaced, so `tmpAB12.tmp` becomes `tmpAB12.txt`.
                // The content is written under the original name and then moved.
                string attachedFilePath = newLogFilePath.Substring (0, newLogFilePath.Length-3) + "txt";
                System.IO.File.WriteAllLines (newLogFilePath, logLines, System.Text.Encoding.Default);
                System.IO.File.Move (newLogFilePath, attachedFilePath);

                mail.Recipients.Add("automated-crash-report@crashreports.example");
                mail.Subject = "Crash Crésus Gestion PE";
                // The mail body is the same report text that was written to the crash directory.
                mail.Body = buffer.ToString();
                mail.Files.Add(attachedFilePath);

                System.Threading.Thread thread = mail.ShowDialog();
                // `Join` waits for the mail dialog's thread to finish, so the attachment is
                // deleted only after that.
                thread.Join();

                System.IO.File.Delete(attachedFilePath);
            }
            
            System.Environment.Exit(1);
        }

        /// <summary>
        /// Both fields are assigned once, in the static constructor.
        /// </summary>
        static readonly string logFilePath;
        static readonly string crashLogPath;

        #endregion
    }
}
