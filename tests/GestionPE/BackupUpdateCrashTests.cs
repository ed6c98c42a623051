/*
 * Tests the main window's backup, safe, update, Internet assistant, maintenance and crash report
 * jobs. Most tests go through OnMainForm, which runs a job on the window's thread while a 50 ms
 * timer watches Application.OpenForms and hands each expected window, in the given order, to its
 * answer. NewFolder makes a data folder and has the main window open it first. The tests that
 * write the safe's registry key delete it in a finally block, so later tests never find its slots.
 * The crash test instead runs CrashHost.exe as its own process and checks the crash log and the
 * mail that the process leaves behind.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Quanotra.CresusToolkit;
using Quanotra.ShellPE;
using Quanotra.Tests.Toolkit;
using Xunit;

namespace Quanotra.Tests.GestionPE
{
    /// <summary>
    /// The main window's backup, safe, update, Internet assistant, maintenance and crash report jobs,
    /// each started as a user does on a folder of the test's own.
    /// </summary>
    [Collection("GestionPE")]
    public class BackupUpdateCrashTests
    {
        [Fact]
        public void BackupIsSavedToTheChosenFileAndRestoresUnderAnotherName()
        {
            // The file name and its text are checked again at the end, in the restored copy.
            var pe = NewFolder("pe-" + DateTime.Now.Year + ".cre", "compta");
            // A random name in the temp folder, so no earlier run's backup can pass for this one.
            var target = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pe-backup");
            var restored = "R" + Guid.NewGuid().ToString("N");
            string opened = null;

            OnMainForm(form =>
            {
                MainWindow.Click(form, "showBackupRestoreFormButton");
                // This reads target, so the answers below must have written the backup by the time
                // the click returns.
                form.UnzipDocument(target, restored);
                opened = form.Document.FolderName;
            },
            When("BackupRestoreForm", f => MainWindow.Click(f, "backupButton")),
            When("DialogForm", f =>
            {
                // The combo box first shows the folder's name; writing the path there chooses
                // where the backup is saved.
                f.Controls.OfType<ComboBox>().First(c => c.Text == pe.FolderName).Text = target;
                ((Button) f.AcceptButton).PerformClick();
            }),
            When("MessageBoxForm", f => f.Controls.OfType<Button>().Single().PerformClick()));

            Assert.Equal(restored, opened);
            // The restored folder must hold the same file with the same text that the original was
            // made with.
            Assert.Equal("compta", File.ReadAllText(Path.Combine(CresusEnvironment.GetGestionPEDataDirectory(restored), "pe-" + DateTime.Now.Year + ".cre")));
        }

        [Fact]
        public void SafeProgramGetsTheFolderZipInTheSlotChosenWhenNoneIsNamedAfterTheFolder()
        {
            const string key = @"SOFTWARE\Quanotra\EpBackup\CryptoBackup";
            var pe = NewFolder("pe-2024.cre", "compta");
            using (var slots = Registry.CurrentUser.CreateSubKey(key))
            {
                // A single slot that is named after another folder, so the program has to ask
                // which slot to use.
                slots.SetValue("SlotNum", "1");
                slots.SetValue("FileSlot1", "gestion pe - autre");
            }
            try
            {
                // The main window's handle, which the program passes on to the safe program as its
                // fourth argument.
                long window = 0;
                object[] offered = null;

                OnMainForm(form =>
                {
                    window = form.Handle.ToInt64();
                    MainWindow.Click(form, "showBackupRestoreFormButton");
                },
                When("BackupRestoreForm", f => MainWindow.Click(f, "sendToSafeButton")),
                When("CryptoBackupSelectionForm", f =>
                {
                    var list = MainWindow.Find<ListBox>(f, "listBox");
                    offered = list.Items.Cast<object>().ToArray();
                    list.SelectedIndex = 0;
                    MainWindow.Click(f, "buttonOK");
                }));

                // The safe program's arguments, as recorded in its module log, separated by tabs.
                var args = ToolkitData.ModuleLog("CryptoBackup.exe", pe.FolderName).Split('\t');
                // The slot is offered without its prefix: "gestion pe - autre" is listed as
                // "autre".
                Assert.Equal(new object[] { "autre" }, offered);
                Assert.Equal(new[] { "-automail", "1", window.ToString() }, new[] { args[0], args[1], args[3] });
                Assert.StartsWith(Path.Combine(Path.GetDirectoryName(CresusEnvironment.GetGestionPERootDataDirectory()), "Backup", pe.FolderName), args[2]);
                Assert.False(File.Exists(args[2]));
                // After the choice, the slot is renamed after this folder, in lower case.
                Assert.Equal("gestion pe - " + pe.FolderName.ToLowerInvariant(), Registry.CurrentUser.OpenSubKey(key).GetValue("FileSlot1"));
            }
            finally
            {
                // With false, no exception is thrown if the key is already gone.
                Registry.CurrentUser.DeleteSubKeyTree(key, false);
            }
        }

        [Fact]
        public void UpdateAnswerIsShownForTheCurrentAndForANewerVersion()
        {
            NewFolder();
            // The vendor's server, on this machine: the latest version on the answer's first line. A plain socket:
            // Mono's HttpListener reads a request's address with the system code page, which the code-page
            // provider that Bacchus registers for the whole process cannot give under Mono (kernel32 GetCPInfoExW).
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint) port.LocalEndpoint).Port + "/";
            // Shared with the server thread: the job sets it before each check, and the server
            // sends it back.
            string latest = null;
            new Thread(() =>
            {
                try
                {
                    for (; ; )
                    {
                        using (var client = port.AcceptTcpClient())
                        using (var stream = client.GetStream())
                        {
                            // Skips the request's header lines up to the empty line that ends
                            // them. A closed stream gives null, which also ends the loop.
                            for (var request = new StreamReader(stream, Encoding.ASCII); !string.IsNullOrEmpty(request.ReadLine());)
                            {
                            }
                            var answer = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\n\r\n" + latest + "\r\n");
                            stream.Write(answer, 0, answer.Length);
                        }
                    }
                }
                catch (Exception e) when (e is SocketException || e is IOException)
                {
                    // Stopped at the end of the test.
                }
            }) { IsBackground = true }.Start();
            // Filled by the two UpdateForm answers, in the order the windows show.
            var shown = new string[2];

            try
            {
                OnMainForm(form =>
                {
                    // The checker is held in a private field, so it is read by reflection.
                    var checker = (VersionChecker) typeof(MainForm).GetField("checker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    var button = MainWindow.Find<Button>(form, "checkForUpdatesButton");
                    // The first pass gives an answer equal to the installed version, the second a
                    // newer one.
                    foreach (var version in new[] { checker.CurrentVersion, "99.0.0.0" })
                    {
                        latest = version;
                        // A check already running (the vendor's, at start) is let finish first.
                        MainWindow.WaitUntil(() =>
                        {
                            checker.StartCheck(url + "?version=" + checker.CurrentVersion);
                            // The loop waits for an answer that names the version being served, so
                            // a result left from the previous pass is not taken.
                            return checker.IsCheckSuccessful && checker.NewerVersion == version && button.Enabled;
                        });
                        button.PerformClick();
                    }
                },
                When("UpdateForm", f => shown[0] = Answer(f)),
                When("UpdateForm", f => shown[1] = Answer(f)));
            }
            finally
            {
                // Stopping the listener makes AcceptTcpClient throw, which ends the server thread.
                port.Stop();
            }

            Assert.Equal("Le logiciel est à jour | Version installée : 1.0.0 | Il n'existe pas de version plus récente.", shown[0]);
            Assert.Equal("Nouvelle version disponible | Version installée : 1.0.0 | Version la plus récente : 99.0.0 | download", shown[1]);
        }

        [Fact]
        public void InternetAssistantStartsFromItsTempCopyUnlessItsSemaphoreExists()
        {
            NewFolder();
            // Each start adds a line to this log, so the start count is its number of lines.
            var log = Path.Combine(Path.GetTempPath(), "InternetAssistant.log");
            var copy = Path.Combine(Path.GetTempPath(), "InternetAssistant.exe");
            // The copy that the test's last run left proves nothing.
            File.Delete(copy);
            Func<int> starts = () => File.Exists(log) ? File.ReadAllLines(log).Length : 0;
            int before = starts();
            // The type is internal, so its methods are reached by reflection.
            var semaphore = typeof(CresusContext).Assembly.GetType("Quanotra.CresusToolkit.Internal.Win32Semaphore");

            OnMainForm(form =>
            {
                var button = MainWindow.Find<Button>(form, "startInternetAssistantButton");
                MainWindow.WaitUntil(() => button.Enabled);

                // A running assistant holds the semaphore: it is not started again.
                var handle = semaphore.GetMethod("CreateSemaphore").Invoke(null, new object[] { IntPtr.Zero, 0, 1, "QuanotraInternetAssistantSemaphore" });
                button.PerformClick();
                // Releasing the semaphore lets the next click start the assistant.
                semaphore.GetMethod("CloseHandle").Invoke(null, new[] { handle });

                button.PerformClick();
                MainWindow.WaitUntil(() => starts() > before);
                // Leaves time for a second start to show in the log before the assertion checks
                // for exactly one.
                Thread.Sleep(1000);
            });

            Assert.Equal(before + 1, starts());
            Assert.True(File.Exists(copy));
        }

        [Fact]
        public void MaintenanceWindowRefusesAWrongCodeAndHidesWhenClosed()
        {
            NewFolder();
            object[] seen = null;

            OnMainForm(form =>
            {
                // Disposed at the end: the program keeps it for its process's life, and a window left open stays
                // in the process's Application.OpenForms, where the tests after would find it.
                using (var maintenance = (Form) typeof(MainForm).GetField("godModeForm", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form))
                {
                    maintenance.Owner = form;
                    maintenance.Show();
                    // The window is expected to refuse this code: it turns its background salmon
                    // and leaves CresusInstance.GodModeId null.
                    MainWindow.Find<TextBox>(maintenance, "godModeIdTextBox").Text = "ABC-00-99" + new string('7', 15);
                    seen = new object[] { maintenance.BackColor, CresusInstance.GodModeId };
                    maintenance.Close();
                    // After Close, the window is expected to be hidden but not disposed.
                    seen = seen.Concat(new object[] { maintenance.Visible, maintenance.IsDisposed }).ToArray();
                }
            });

            Assert.Equal(new object[] { Color.Salmon, null, false, false }, seen);
        }

        [Fact]
        public void CrashIsWrittenThenMailedWithTheLastThousandLogLinesToTheOutbox()
        {
            // The safe's slot count is no number: opening the backup window makes the program crash.
            const string key = @"SOFTWARE\Quanotra\EpBackup\CryptoBackup";
            // A folder with its year's documents: the program starts no module to make them, whose threads would log.
            MainWindow.NewFolder(1, DateTime.Now.Year);
            // 1000 lines that come before the crash. The crash adds more, so the last 1000 lines
            // of the mailed log no longer hold "filler 0" but still hold "filler 999".
            File.AppendAllLines(CresusEnvironment.GetLogFilePath(), Enumerable.Range(0, 1000).Select(i => "filler " + i));
            // A new, empty outbox, so the single message found there comes from this run.
            var outbox = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // One second of margin. Only a crash log written after this time counts, and Single
            // demands exactly one.
            var started = DateTime.Now.AddSeconds(-1);
            // UseShellExecute must be false for the environment variable set below to reach the
            // new process.
            var run = new ProcessStartInfo(Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "CrashHost.exe"), "showBackupRestoreFormButton") { UseShellExecute = false };
            run.EnvironmentVariables["MAPI_OUTBOX"] = outbox;

            using (var slots = Registry.CurrentUser.CreateSubKey(key))
            {
                slots.SetValue("SlotNum", "un");
            }
            try
            {
                using (var program = Process.Start(run))
                {
                    // Waits up to two minutes. If the process is still running, Kill ends it and
                    // returns false, which fails the assertion.
                    Assert.True(program.WaitForExit(120000) || Kill(program));
                    Assert.Equal(1, program.ExitCode);
                }
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(key, false);
            }

            var crash = new DirectoryInfo(CresusEnvironment.GetCrashesDirectoryPath()).GetFiles("* crash.log").Single(f => f.LastWriteTime >= started).FullName;
            var report = File.ReadAllText(crash);
            var message = Assert.Single(Directory.GetDirectories(outbox));
            // The attachment is the message's only file other than message.txt.
            var attachment = Assert.Single(Directory.GetFiles(message), f => Path.GetFileName(f) != "message.txt");
            var lines = File.ReadAllLines(attachment);

            // The crash is expected to come from reading the non-numeric slot count.
            Assert.Contains("CryptoBackupSettings..ctor", report);
            Assert.Equal("To: automated-crash-report@crashreports.example\nSubject: Crash Crésus Gestion PE\nAttachment: " + Path.GetFileName(attachment) + "\n\n" + report,
                File.ReadAllText(Path.Combine(message, "message.txt")));
            Assert.Equal(1000, lines.Length);
            Assert.DoesNotContain("filler 0", lines);
            Assert.Contains("filler 999", lines);
            // The log's last line records where the crash report was saved.
            Assert.Contains(lines, line => line.EndsWith("\tCrashed; info saved to " + crash));
        }

        /// <summary>A folder of the test's own (the toolkit tests' helper), which the main window opens first.</summary>
        static CresusGestionPEDocument NewFolder(params string[] files)
        {
            var pe = ToolkitData.NewFolder(files);
            MainWindow.OpensFirst(pe.FolderName);
            return pe;
        }

        /// <summary>
        /// Opens the main window and runs the job on its thread; the answers are given, in order, to the
        /// windows that the job opens, as they show.
        /// </summary>
        static void OnMainForm(Action<MainForm> job, params (string form, Action<Form> answer)[] answers)
        {
            // Keeps only the first failure, so a later one cannot hide the cause.
            Exception error = null;
            // The index of the next answer. It also counts the answers given, which is checked at
            // the end.
            int answered = 0;
            MainWindow.Run(form =>
            {
                using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    timer.Tick += (sender, e) =>
                    {
                        // The check on answered stops the index from running past the list once
                        // every answer has been used.
                        var open = Application.OpenForms.Cast<Form>().FirstOrDefault(f => answered < answers.Length && f.Visible && f.GetType().Name == answers[answered].form);
                        if (open != null)
                        {
                            // Answered after the tick: the timer ticks again in the windows that the answer opens.
                            var answer = answers[answered++].answer;
                            // Advancing answered before the call stops the next tick from handing
                            // the same window a second time.
                            open.BeginInvoke((Action) (() =>
                            {
                                try
                                {
                                    answer(open);
                                }
                                catch (Exception failure)
                                {
                                    error = error ?? failure;
                                    // Closes the window so the job does not stay waiting on a
                                    // window that nobody answered.
                                    open.Close();
                                }
                            }));
                        }
                    };
                    timer.Start();
                    // The using block disposes the timer when the job returns, so no window is
                    // answered after that.
                    job(form);
                }
            });

            Assert.Null(error);
            Assert.Equal(answers.Length, answered);
        }

        static bool Kill(Process program)
        {
            // Returns false, so the assertion that calls it still fails after the process has been
            // ended.
            program.Kill();
            return false;
        }

        static (string, Action<Form>) When(string form, Action<Form> answer) => (form, answer);

        /// <summary>Reads the update window's texts, then closes it.</summary>
        static string Answer(Form update)
        {
            Func<string, Control> find = name => MainWindow.Find<Control>(update, name);
            // Joins the title and the two labels, then adds "download" when the download button is
            // visible, e.g. "Nouvelle version disponible | … | download".
            var text = string.Join(" | ", new[] { update.Text, find("labelText1").Text, find("labelText2").Text }.Concat(find("downloadButton").Visible ? new[] { "download" } : new string[0]));
            MainWindow.Click(update, "closeButton");
            return text;
        }
    }
}
