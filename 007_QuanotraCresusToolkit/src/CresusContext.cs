/*
 * Holds process-wide state that the toolkit's static members share: the host form, a test flag,
 * the PE switch, the backup helper, the current PE document, a working directory and a list of log
 * sinks. Callers register the form through DefineMainWindow, or set the test flag, before anything
 * that calls AssertInitialized. Invoke then uses that form to run delegates on its UI thread. Log
 * builds one tab-separated line and passes it to each registered sink. ExecuteMain uses a named
 * mutex keyed by the caller's assembly name and version to allow one running instance, and the
 * user32 wrappers restore, focus or close the main windows of other processes.
 */
using System.Linq;
using System.Runtime.InteropServices;

namespace Quanotra.CresusToolkit
{
    public static class CresusContext
    {
        /// <summary>
        /// Win32 ShowWindow command that restores a minimized or maximized window; it is applied
        /// before a window is brought to the foreground.
        /// </summary>
        private const int SW_RESTORE = 9;
        /// <summary>
        /// WM_SYSCOMMAND carrying SC_CLOSE asks a window to close as if the user picked Close from
        /// its system menu.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_CLOSE = 0xF060;
        
        /// <summary>
        /// Null until DefineMainWindow runs. While it is null, Invoke runs actions inline and
        /// AssertInitialized throws unless the test flag is set.
        /// </summary>
        private static System.Windows.Forms.Form mainWindow;
        /// <summary>
        /// Set only by DefineRunningInTestWithoutWindow and never cleared. It lets
        /// AssertInitialized pass with no main window.
        /// </summary>
        private static bool runningInTestWithoutWindow;
        /// <summary>
        /// When true, launched processes get key and window-handle arguments, and software lookup
        /// also probes folders beside the executable.
        /// </summary>
        private static bool enablePE;
        
        private static AutoBackup autoBackup;
        private static CresusGestionPEDocument currentPEDocument;
        private static string workingDirectory;

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(System.IntPtr windowHandle);

        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern bool ShowWindow(System.IntPtr windowHandle, int mode);

        /// <summary>
        /// SendMessage is synchronous: it returns only after the target window's procedure has
        /// handled the message.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(System.IntPtr windowHandle, uint message, int wparam, int lparam);

        public static System.Windows.Forms.Form MainWindow
        {
            get
            {
                return CresusContext.mainWindow;
            }
        }

        public static bool EnablePE
        {
            get => CresusContext.enablePE;
            set => CresusContext.enablePE = value;
        }

        public static System.IntPtr MainWindowHandle
        {
            get
            {
                System.IntPtr handle = System.IntPtr.Zero;

                // Reading Form.Handle creates the native window if it doesn't exist yet, so the
                // read goes through Invoke and happens on the form's thread. With no form, the
                // result stays IntPtr.Zero.
                CresusContext.Invoke(() => handle = CresusContext.MainWindow == null
                    ? System.IntPtr.Zero
                    : CresusContext.MainWindow.Handle);
                
                return handle;
            }
        }

        public static AutoBackup AutoBackup
        {
            get => CresusContext.autoBackup;
            set => CresusContext.autoBackup = value;
        }

        public static CresusGestionPEDocument CurrentPEDocument
        {
            get => CresusContext.currentPEDocument;
            set => CresusContext.currentPEDocument = value;
        }

        public static string WorkingDirectory
        {
            get => CresusContext.workingDirectory;
            set => CresusContext.workingDirectory = value;
        }

        public static void DefineMainWindow(System.Windows.Forms.Form mainWindow)
        {
            // Replaces any form defined earlier. Later Invoke calls marshal to this form's thread.
            CresusContext.mainWindow = mainWindow;

            // Accessing MainWindowHandle during initialization to ensure that
            // the main window handle is valid.
            System.IntPtr handle = CresusContext.MainWindowHandle;
        }

        public static void DefineRunningInTestWithoutWindow()
        {
            CresusContext.runningInTestWithoutWindow = true;
        }

        /// <summary>
        /// Sinks added by DefineLogger are never removed. The list has no lock, so register sinks
        /// before other threads start logging.
        /// </summary>
        private static readonly System.Collections.Generic.List<System.Action<string>> loggers = new System.Collections.Generic.List<System.Action<string>>();

        public static void DefineLogger(System.Action<string> logger)
        {
            // Adding the same delegate twice makes it receive every message twice.
            CresusContext.loggers.Add(logger);
        }

        public static void Log(string format, params string[] arguments)
        {
            // string.Format throws if the format refers to an index beyond the supplied arguments.
            // Line feeds are removed so that each message stays on one line.
            string message = string.Format(format, arguments).Replace("\n", "");
            
            string username = System.Environment.UserName;
            // The "s" pattern gives a sortable local timestamp with seconds and no time zone.
            string time = System.DateTime.Now.ToString("s");
            string machineName = System.Environment.MachineName;
            // For example, Log("Started {0}", "App") yields the timestamp, machine name, user name
            // and "Started App", in that order, separated by tabs.
            string data = time + "\t" + machineName + "\t" + username + "\t" + message;
            
            foreach (var logger in CresusContext.loggers)
            {
                // A failing sink is ignored, so it can't stop later sinks or break the caller.
                try
                {
                    logger(data);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Precondition checked by constructors such as the instance wrapper's. Either a form or
        /// the test flag must be set first.
        /// </summary>
        internal static void AssertInitialized()
        {
            if (CresusContext.MainWindow == null && !CresusContext.runningInTestWithoutWindow)
            {
                throw new System.InvalidOperationException("CresusContext not properly set up");
            }
        }

        /// <summary>
        /// A null action does nothing. With a form and a call from another thread, Control.Invoke
        /// blocks until the action finishes on the UI thread, and exceptions from the action reach
        /// the caller. Without a form, the action runs on the calling thread.
        /// </summary>
        public static void Invoke(System.Action action)
        {
            if (action != null)
            {
                if (CresusContext.MainWindow != null)
                {
                    if (CresusContext.MainWindow.InvokeRequired)
                    {
                        CresusContext.MainWindow.Invoke(action);
                    }
                    else
                    {
                        action();
                    }
                }
                else
                {
                    action();
                }
            }
        }

        /// <summary>
        /// Executes a specified action while guaranteeing only a single instance of the assembly
        /// that contains the caller code is active at the same time.
        /// If multiple instances are executing, further instances will activate the foreground
        /// window, abort and leave invocation of the action to the already-running instance.
        /// 
        /// Generates a log statement after acquiring the semaphore and when exiting.
        /// </summary>
        /// <param name="semaphoreName">Name of the process-global semaphore</param>
        /// <param name="action">Delegate to be executed while instance ownership is taken</param>
        public static void ExecuteMain(string semaphoreName, System.Action action)
        {
            // GetCallerId reads stack frame 2: frame 0 is GetCallerId, frame 1 is this method, and
            // frame 2 is whoever called ExecuteMain. The mutex name is therefore that caller's
            // assembly name, a space, and its version.
            string callerId = CresusContext.GetCallerId();
            bool createdNew;
            // The mutex is requested as initially owned. createdNew comes back false when a mutex
            // with this name already exists, meaning another instance of the same assembly and
            // version is running.
            using (var mutex = new System.Threading.Mutex(true, callerId, out createdNew))
            {
                if (createdNew)
                {
                    System.IntPtr semaphoreHandle = System.IntPtr.Zero;
                    if (!string.IsNullOrEmpty(semaphoreName))
                    {
                        // The semaphore is created with count 0 and maximum 1 and stays open only
                        // while the action runs. Other processes can test whether the name exists,
                        // as ExecuteInternetAssistant does with its own semaphore.
                        semaphoreHandle = Internal.Win32Semaphore.CreateSemaphore(System.IntPtr.Zero, 0, 1, semaphoreName);
                    }

                    try
                    {
                        CresusContext.Log("Started {0}", callerId);
                        action();
                        // If the action throws, "Exited" is not logged, but the finally block
                        // still closes the semaphore handle.
                        CresusContext.Log("Exited {0}", callerId);
                    }
                    finally
                    {
                        if (semaphoreHandle != System.IntPtr.Zero)
                        {
                            Internal.Win32Semaphore.CloseHandle(semaphoreHandle);
                        }
                    }
                }
                else
                {
                    // A second instance never runs the action. It only brings the already-running
                    // sibling to the front.
                    CresusContext.SetSiblingForegroundWindow();
                }
            }
        }

        public static void ExecuteInternetAssistant()
        {
            // The helper executable is copied to the temp folder and launched from there. If the
            // delete or the copy fails, the empty catch leaves exePath on the original file.
            string exePath = System.IO.Path.Combine(CresusEnvironment.GetExecutableDirectory(), "InternetAssistant.exe");
            string tempPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "InternetAssistant.exe");

            try
            {
                if (System.IO.File.Exists(tempPath))
                {
                    System.IO.File.Delete(tempPath);
                }

                System.IO.File.Copy(exePath, tempPath);

                exePath = tempPath;
            }
            catch
            {
            }

            string semaphoreName = "QuanotraInternetAssistantSemaphore";
            // Creating and immediately closing the semaphore acts as a probe. The last Win32 error
            // shows whether the name already existed, which means another process still holds it
            // open.
            System.IntPtr semaphoreHandle = Internal.Win32Semaphore.CreateSemaphore(System.IntPtr.Zero, 0, 1, semaphoreName);
            int error = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
            Internal.Win32Semaphore.CloseHandle(semaphoreHandle);

            if (error == 183)     // Win32 error 183: `ERROR_ALREADY_EXISTS`
            {
                // Only the first process with that name is activated. If none is found, nothing
                // happens.
                var process = System.Diagnostics.Process.GetProcessesByName("InternetAssistant").FirstOrDefault();
                if (process != null)
                {
                    CresusContext.ActivateWindow(process);
                }
            }
            else
            {
                try
                {
                    string arguments = "";
                    // Only a German UI culture adds a switch. Every other language starts the
                    // helper with an empty argument string.
                    switch (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName)
                    {
                        case "de":
                            arguments = "-DEU";
                            break;
                    }
                    System.Diagnostics.Process.Start(exePath, arguments);
                }
                catch (System.Exception ex)
                {
                    // Launch failures are logged and not rethrown.
                    CresusContext.Log("Internet Assistant failed to launch: {0}", ex.Message);
                }
            }
        }

        public static string GetCallerId()
        {
            var stackTrace = new System.Diagnostics.StackTrace();
            string name    = stackTrace.GetFrame(2).GetMethod().DeclaringType.Assembly.GetName().Name;
            string version = stackTrace.GetFrame(2).GetMethod().DeclaringType.Assembly.GetName().Version.ToString();
            string id      = name + " " + version;
            return id;
        }

        #region Win32 process functions

        public static void ActivateWindow(System.Diagnostics.Process process)
        {
            // Does nothing for a null or exited process. MainWindowHandle is zero when the process
            // has no main window.
            if (process != null && !process.HasExited && process.Handle != System.IntPtr.Zero)
            {
                CresusContext.ShowWindow(process.MainWindowHandle, CresusContext.SW_RESTORE);
                CresusContext.SetForegroundWindow(process.MainWindowHandle);
            }
        }

        public static void CloseWindow(System.Diagnostics.Process process)
        {
            if (process != null && !process.HasExited && process.Handle != System.IntPtr.Zero)
            {
                CresusContext.ShowWindow(process.MainWindowHandle, CresusContext.SW_RESTORE);
                CresusContext.SetForegroundWindow(process.MainWindowHandle);
                // The window is restored and focused before the close command is sent. Because
                // SendMessage is synchronous, this call waits for the target to handle the close.
                CresusContext.SendMessage(process.MainWindowHandle, CresusContext.WM_SYSCOMMAND, CresusContext.SC_CLOSE, 0);
            }
        }

        #endregion

        private static void SetSiblingForegroundWindow()
        {
            var current = System.Diagnostics.Process.GetCurrentProcess();

            System.Diagnostics.Process process;
            // Activates the first process in the returned array that has the same name but a
            // different id, then stops looking.
            var siblings = System.Diagnostics.Process.GetProcessesByName(current.ProcessName);
            for (int i = 0; i < siblings.Length; i++)
            {
                process = siblings[i];
                if (process.Id != current.Id)
                {
                    CresusContext.ActivateWindow(process);
                    return;
                }
            }
        }
    }
}
