using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Quanotra.CresusToolkit;
using Quanotra.ShellPE;
using Xunit;

// The main window sets the toolkit's process-wide context (main window, PE mode, working folder):
// no other test may run meanwhile.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Quanotra.Tests.GestionPE
{
    /// <summary>The main window's tests share the program's static context: they run one at a time.</summary>
    [CollectionDefinition("GestionPE", DisableParallelization = true)]
    public class MainWindowCollection
    {
    }

    /// <summary>
    /// The main window run as the program runs it, on the tests' own data: redirect-quanotra.ini beside the
    /// toolkit points the folders at a temp folder; the user's defaults and Desktop (where the modules make new
    /// documents) are those of this test run's own folder; the modules start in the folder that the registry's
    /// WorkingDir names, in the HKLM store that quanotra.runsettings gives through MONO_REGISTRY_PATH.
    /// </summary>
    static class MainWindow
    {
        static MainWindow()
        {
            var own = Path.GetDirectoryName(typeof(CresusContext).Assembly.Location);
            var redirect = Path.Combine(own, "redirect-quanotra.ini");
            if (!File.Exists(redirect))
            {
                File.WriteAllText(redirect, Path.Combine(Path.GetTempPath(), "quanotra-tests") + "\n");
            }

            var config = Path.Combine(own, "config");
            var desktop = Path.Combine(own, "Desktop");
            Directory.CreateDirectory(config);
            Directory.CreateDirectory(desktop);
            File.WriteAllText(Path.Combine(config, "user-dirs.dirs"), "XDG_DESKTOP_DIR=\"" + desktop + "\"\n");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            CresusGestionPEDocument.DefaultLanguage = "fr";

            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                throw new InvalidOperationException("MONO_REGISTRY_PATH is not set: run the tests with quanotra.runsettings");
            }
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Quanotra\Cresus Gestion PE\Setup"))
            {
                key.SetValue("WorkingDir", desktop);
            }
        }

        /// <summary>
        /// A folder as the program leaves it once created and set, opened last: version 12 settings, the invoicing
        /// document, and the yearly accounting (its period beginning on the 1st of the given month) and salaries.
        /// </summary>
        public static string NewFolder(int month, params int[] years)
        {
            string name = "PE " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string ini = CresusEnvironment.GetGestionPESettingsFilePath(name);
            File.WriteAllText(ini, "Version: 12\nEntreprise.Nom: Exemple SA\nEntreprise.Adresse: Rue du Lac 1\nEntreprise.NPA: 1400\nEntreprise.Localité: Yverdon\nEntreprise.Canton: VD\nTVA.Mode: 2\n");
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(ini), "pe.fac"), "");
            foreach (int y in years)
            {
                string doc = Path.Combine(Path.GetDirectoryName(ini), "pe-" + y);
                var begin = new DateTime(y, month, 1);
                File.WriteAllText(doc + ".cre", "");
                File.WriteAllText(doc + ".salx", "");
                File.WriteAllText(doc + ".crp", string.Format("DATEBEG={0:dd.MM.yyyy}\nDATEEND={1:dd.MM.yyyy}\nBEGIN=COMPTES\nEND=COMPTES\n", begin, begin.AddYears(1).AddDays(-1)));
            }
            MainWindow.OpensFirst(name);
            return name;
        }

        /// <summary>Makes the folder the one that the main window opens first, as the program leaves it when it closes.</summary>
        public static void OpensFirst(string name)
        {
            File.WriteAllText(CresusEnvironment.GetSettingsPath(), "DocumentName: " + name + "\n");
        }

        public static string Folder(string name, string file = "")
        {
            return Path.Combine(CresusEnvironment.GetGestionPEDataDirectory(name), file);
        }

        /// <summary>
        /// Opens the main window in French on a thread of its own, runs the job on it, then closes it. What the
        /// program posts to the window's thread (the version checker's news) runs on it, as on a program's one
        /// window thread: Mono's own context would post to the first window thread of the process, which ends
        /// with its test.
        /// </summary>
        public static void Run(Action<MainForm> job)
        {
            ExceptionDispatchInfo error = null;
            bool enablePE = CresusContext.EnablePE;
            AutoBackup autoBackup = CresusContext.AutoBackup;
            string workingDirectory = CresusContext.WorkingDirectory;
            var thread = new Thread(() =>
            {
                try
                {
                    WindowsFormsSynchronizationContext.AutoInstall = false;
                    SynchronizationContext.SetSynchronizationContext(new ThisThread());
                    using (var form = new MainForm())
                    {
                        form.Show();
                        job(form);
                        form.Close();
                    }
                }
                catch (Exception e)
                {
                    error = ExceptionDispatchInfo.Capture(e);
                }
                finally
                {
                    WindowsFormsSynchronizationContext.AutoInstall = true;
                    CresusContext.DefineMainWindow(null);
                    CresusContext.EnablePE = enablePE;
                    CresusContext.AutoBackup = autoBackup;
                    CresusContext.WorkingDirectory = workingDirectory;
                }
            }) { IsBackground = true };
            thread.CurrentUICulture = new CultureInfo("fr-CH");
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromMinutes(2)), "Timed out");
            error?.Throw();
        }

        /// <summary>Runs what is posted to it on the thread that made it.</summary>
        sealed class ThisThread : SynchronizationContext
        {
            readonly Control control = new Control();

            public ThisThread() => this.control.Handle.ToInt64();

            public override void Post(SendOrPostCallback d, object state) => this.control.BeginInvoke(d, state);
        }

        /// <summary>Lets the window work until the condition holds: documents are looked up and modules run on other threads.</summary>
        public static void WaitUntil(Func<bool> condition)
        {
            for (var until = DateTime.Now.AddSeconds(30); !condition(); Thread.Sleep(10))
            {
                Assert.True(DateTime.Now < until, "Timed out");
                Application.DoEvents();
            }
        }

        /// <summary>Acts on the next dialog of that class once the program shows it (checked on a timer of the window's thread).</summary>
        public static void When(string dialog, Action<Form> act)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name == dialog);
                if (form != null)
                {
                    timer.Dispose();
                    act(form);
                }
            };
            timer.Start();
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T) form.Controls.Find(name, true).Single();
        }

        public static void Click(Control form, string name)
        {
            MainWindow.Find<Button>(form, name).PerformClick();
        }
    }
}
