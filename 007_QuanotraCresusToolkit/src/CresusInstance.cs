/*
 * Wraps the launch and monitoring of an external program, with one wrapper per product, or per
 * document for the two invoicing products. A static list returns an existing wrapper that matches
 * the product, and path where relevant, before creating a new one. Start builds a quoted argument
 * line, adds key and window-handle switches in PE mode, launches the executable and makes sure a
 * background thread waits on either the process or an abort event. When the process exits outside
 * disposal, that thread runs the registered exit actions and raises ProcessExited on the main
 * form's thread through the context's Invoke. A private lock object guards the process, the thread
 * field and the action list.
 */
using Quanotra.CresusToolkit.Internal;

using System;
using System.Linq;
using System.Threading;
using System.Collections.Generic;
using System.Diagnostics;

namespace Quanotra.CresusToolkit
{
    public sealed class CresusInstance : System.IDisposable
    {
        /// <summary>
        /// Shared by every wrapper. Entries are only added, never removed, and access to the list
        /// is not locked.
        /// </summary>
        private static readonly   System.Collections.Generic.List<CresusInstance> instances = new System.Collections.Generic.List<CresusInstance>();
        /// <summary>
        /// Guards the process, managementThread and processExitActions fields against the
        /// monitoring thread.
        /// </summary>
        private readonly object exclusion = new object();

        public CresusInstance(CresusSoftwareInfo softwareInfo)
        {
            // Throws unless a main form or the test flag has been defined.
            CresusContext.AssertInitialized();
            this.softwareInfo = softwareInfo;
        
            this.abortEvent = new System.Threading.ManualResetEvent(false);
            this.processExitActions = new System.Collections.Generic.List<System.Action<CresusInstance>>();
            this.WorkingDirectory = softwareInfo.DocumentDirectoryPath;
            // Captured once at construction and later sent in the /PE argument. It is zero when
            // the context has no form.
            this.WindowHandle = CresusContext.MainWindowHandle;
        }

        ~CresusInstance()
        {
            // The finalizer also signals the abort event and waits for the monitoring thread.
            this.Dispose();
        }

        public CresusSoftwareInfo SoftwareInfo
        {
            get
            {
                return this.softwareInfo;
            }
        }

        public System.IntPtr WindowHandle
        {
            get => this.windowHandle; 
            set => this.windowHandle = value;
        }

        public string WorkingDirectory
        {
            get => this.workingDirectory;
            set => this.workingDirectory = value;
        }

        public System.Diagnostics.Process Process
        {
            get
            {
                lock (this.exclusion)
                {
                    try
                    {
                        // Refreshes the process object by id. If no process has been stored yet,
                        // or the lookup fails, the error is swallowed and the stored object, which
                        // may be null, is returned.
                        return System.Diagnostics.Process.GetProcessById(this.process.Id) ?? this.process;
                    }
                    catch
                    {
                    }

                    return this.process;
                }
            }
        }

        public bool IsProcessRunning
        {
            get
            {
                lock (this.exclusion)
                {
                    // False until a Start call has stored a process.
                    return this.process != null && !this.process.HasExited;
                }
            }
        }

        public string DocumentPath
        {
            get => this.documentpath;
            set => this.documentpath = value;
        }

        public static string GodModeId { get; set; }

        public bool Start(CresusDocument document, params string[] commandLineArguments)
        {
            // Waits for pending document operations before anything is launched, then notifies the
            // backup helper if one is configured.
            document.WaitForOperationsReady();

            CresusContext.AutoBackup?.NotifyAboutToStart(this, document);

            // For example, arguments ["/x"] become [document path, "/x"]. The path is stored so
            // GetCresusInstance can match invoicing documents by path.
            string[] commandLine = new string[commandLineArguments.Length + 1];
            commandLine[0] = document.GetDocumentPath();
            commandLineArguments.CopyTo(commandLine, 1);
            this.DocumentPath = commandLine[0];

            return this.Start(commandLine);
        }

        public bool Start(params string[] commandLineArguments)
        {
            var args = new System.Collections.Generic.List<string>(commandLineArguments);

            if (CresusContext.EnablePE)
            {
                // In PE mode the key goes first and the window handle last, as eight hex digits: a
                // handle of 0x1A2B becomes "/PE:00001A2B".
                args.Insert(0, "/key:" + this.GetSoftwareInfoInstallID());
                args.Add("/PE:" + this.WindowHandle.ToString("X8"));
            }

            var startInfo = new System.Diagnostics.ProcessStartInfo(this.softwareInfo.ExePath)
            {
                Arguments = string.Join(" ", args.Where(c => !string.IsNullOrEmpty(c)).Select(c => "\"" + c + "\"").ToArray()),
                WorkingDirectory = this.WorkingDirectory
            };

            // In PE mode, launches that create a new document start minimized.
            if (CresusContext.EnablePE && startInfo.Arguments.Contains("/new:"))
            {
                startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Minimized;
            }

            string installId = CresusContext.EnablePE ? this.GetSoftwareInfoInstallID() : null;
            // The install key is replaced by *** in the logged line so it doesn't reach the log
            // sinks.
            string loggedArguments = string.IsNullOrEmpty(installId) ? startInfo.Arguments : startInfo.Arguments.Replace(installId, "***");

            CresusContext.Log("Start {0}; args: {1}; dir: {2}", startInfo.FileName, loggedArguments, startInfo.WorkingDirectory);

            // Process.Start returns null when no new process was started, and in that case Start
            // returns false.
            var startedProcess = System.Diagnostics.Process.Start(startInfo);

            // Kept for the "Exited" log line written when the process ends.
            this.processName = System.IO.Path.GetFileNameWithoutExtension(startInfo.FileName);

            if (startedProcess != null)
            {
                lock (this.exclusion)
                {
                    // Do not change the process handle if the current one is still valid.
                    // Otherwise, the worker thread will notice the old process stopping and
                    // throw a false ProcessExited event.
                    if (this.process == null || this.process.HasExited)
                    {
                        this.process = startedProcess;
                    }

                    if (this.managementThread == null || !this.managementThread.IsAlive)
                    {
                        this.managementThread = new System.Threading.Thread(this.Thread_ManageProcessLife);
                        this.managementThread.Name = "ManageProcessLife:" + this.softwareInfo.Software.ToString();
                        this.managementThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                        this.managementThread.Start();
                    }
                }

                // If an earlier process is still being tracked, the new one is not monitored, and
                // this call blocks the caller until the new process exits.
                if (this.process != startedProcess)
                {
                    startedProcess.WaitForExit();
                }

                // True means a process was launched, not that it became the tracked one.
                return true;
            }

            return false;
        }

        public void AddProcessExitAction(Action<CresusInstance> action)
        {
            lock (this.exclusion)
            {
                this.processExitActions.Add(action);
            }
        }

        public bool RemoveProcessExitAction(Action<CresusInstance> action)
        {
            lock (this.exclusion)
            {
                return this.processExitActions.Remove(action);
            }
        }

        public static CresusInstance GetCresusInstance(CresusDocument document)
        {
            if (document == null)
            {
                return null;
            }

            var path = document.GetDocumentPath();
            var software = document.GetSoftware();

            CresusInstance instance;

            // The two invoicing products get one wrapper per document path, while every other
            // product shares one wrapper.
            if (software == CresusSoftware.AchatsVentes || software == CresusSoftware.Facturation)
            {
                instance = CresusInstance.FindCresusInstance(x => x.SoftwareInfo.Software == software && x.DocumentPath == path);
            }
            else
            {
                instance = CresusInstance.FindCresusInstance(x => x.SoftwareInfo.Software == software);
            }


            if (instance == null)
            {
                // A new wrapper is created and registered only when the software info is found;
                // otherwise the result is null.
                var infos = CresusEnvironment.GetCresusSoftwareInfo(software);

                if (infos == null)
                {
                    return null;
                }

                instance = new CresusInstance(infos);
                CresusInstance.instances.Add(instance);
            }

            return instance;
        }

        public static CresusInstance FindCresusInstance(System.Predicate<CresusInstance> predicate)
        {
            return CresusInstance.instances.Find(predicate);
        }
        
        #region IDisposable Members

        public void Dispose()
        {
            // The abort event is set first so a waiting monitoring thread wakes up. The thread is
            // read under the lock but joined outside it, because on exit it takes the same lock,
            // and joining while holding it would deadlock.
            this.abortEvent.Set();

            System.Threading.Thread threadToWaitFor = null;

            lock (this.exclusion)
            {
                if (this.managementThread != null && this.managementThread.IsAlive)
                {
                    threadToWaitFor = this.managementThread;
                }
            }

            if (threadToWaitFor != null)
            {
                threadToWaitFor.Join();
            }

            // The event is closed only after the thread has finished using it.
            this.abortEvent.Close();
            System.GC.SuppressFinalize(this);
        }

        #endregion

        private void Thread_ManageProcessLife()
        {
            bool processExitedWhileAlive = false;

            while (true)
            {
                // Index 0 is the abort event and index 1 is the wrapped process handle, so a
                // process must already be stored when this thread starts.
                var waitObjs = new System.Threading.WaitHandle[] { this.abortEvent, new Win32Event(this.process) };
                int waitIndex = System.Threading.WaitHandle.WaitAny(waitObjs);

                if (waitIndex >= 1)
                {
                    Debug.WriteLine("Process " + this.softwareInfo.Software + " exited");
                    processExitedWhileAlive = true;
                    break;
                }

                // Reached after the abort event fired, so the process exit is not flagged.
                break;
            }

            bool notDisposing;

            lock (this.exclusion)
            {
                this.managementThread = null;
                // Clearing the thread field under the lock lets a later Start spawn a new thread.
                // An unsignaled abort event means Dispose has not been called.
                notDisposing = !this.abortEvent.WaitOne(0, false);
            }

            if (processExitedWhileAlive)
            {
                // An exit seen during disposal raises no notification.
                if (notDisposing)  // if not disposing
                {
                    this.NotifyProcessExited();
                }
            }
        }

        private void NotifyProcessExited()
        {
            System.Action<CresusInstance>[] actions;

            lock (this.exclusion)
            {
                // Copying under the lock lets actions add or remove actions while they run, and
                // the actions themselves run without holding the lock. An exception from an action
                // stops the remaining actions and the event.
                actions = this.processExitActions.ToArray();
            }

            foreach (var action in actions)
            {
                action(this);
            }

            // The event handlers run on the main form's thread, and this monitoring thread waits
            // until they finish.
            CresusContext.Invoke(() =>
            {
                this.OnProcessExited(new System.EventArgs());
            });

            CresusContext.Log("Exited {0}", this.processName);
        }

        private void OnProcessExited(System.EventArgs e)
        {
            if (this.ProcessExited != null)
            {
                this.ProcessExited(this, e);
            }
        }

        public event System.EventHandler ProcessExited;

        private string GetSoftwareInfoInstallID()
        {
            // When set, the static GodModeId replaces every wrapper's own install id in the key
            // argument.
            return CresusInstance.GodModeId ?? this.SoftwareInfo.InstallID;
        }

        #region Private Fields

        private readonly CresusSoftwareInfo softwareInfo;
        private readonly System.Threading.ManualResetEvent abortEvent;
        private readonly System.Collections.Generic.List<System.Action<CresusInstance>> processExitActions;
        
        private System.Diagnostics.Process process;
        
        private string processName;

        private System.Threading.Thread managementThread;

        #endregion

        #region Instance Data Fields

        private System.IntPtr windowHandle;
        private string workingDirectory;
        private string documentpath;

        #endregion
    }
}
