using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;

namespace Quanotra.ShellPE
{
    /// <summary>
    /// Asks the vendor's site, in the background, which version is the latest, and tells whether
    /// the network is there. Both events are raised on the thread that created the checker (the
    /// UI thread), so their handlers may touch controls.
    /// </summary>
    public class VersionChecker
    {
        public VersionChecker(string currentVersion)
        {
            this.CurrentVersion = currentVersion;
            this.context = SynchronizationContext.Current;

            NetworkChange.NetworkAvailabilityChanged += (sender, e) => this.SetNetworkAvailable(e.IsAvailable);
        }

        public string CurrentVersion
        {
            get; private set;
        }

        /// <summary>
        /// Null until the first check has looked at the network.
        /// </summary>
        public bool? IsNetworkAvailable
        {
            get; private set;
        }

        public bool IsCheckSuccessful
        {
            get; private set;
        }

        public bool FoundNewerVersion
        {
            get; private set;
        }

        public string NewerVersion
        {
            get; private set;
        }

        public event EventHandler NetworkAvailabilityChanged;

        public event EventHandler VersionInformationChanged;

        /// <summary>
        /// Reads the latest version from the url (the first line of the answer) on a background
        /// thread. A check already running is not started twice.
        /// </summary>
        public void StartCheck(string url)
        {
            if (Interlocked.Exchange(ref this.running, 1) == 1)
            {
                return;
            }

            var thread = new Thread(() =>
            {
                try
                {
                    this.Check(url);
                }
                finally
                {
                    Interlocked.Exchange(ref this.running, 0);
                }

                this.Raise(this.VersionInformationChanged);
            });

            thread.Name = "VersionChecker";
            thread.IsBackground = true;
            thread.Start();
        }

        private void Check(string url)
        {
            this.SetNetworkAvailable(NetworkInterface.GetIsNetworkAvailable());

            string answer = null;

            // Asked even when the machine reports no network: a server on this machine still answers.
            try
            {
                var request = WebRequest.Create(url);
                request.Timeout = 15000;

                using (var response = request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    answer = reader.ReadLine();
                }
            }
            catch (WebException)
            {
                answer = null;
            }
            catch (IOException)
            {
                answer = null;
            }

            Version latest;
            Version current;

            if (answer != null && Version.TryParse(answer.Trim(), out latest) && Version.TryParse(this.CurrentVersion, out current))
            {
                this.NewerVersion = latest.ToString();
                this.FoundNewerVersion = latest > current;
                this.IsCheckSuccessful = true;
            }
            else
            {
                this.IsCheckSuccessful = false;
            }
        }

        private void SetNetworkAvailable(bool available)
        {
            if (this.IsNetworkAvailable != available)
            {
                this.IsNetworkAvailable = available;
                this.Raise(this.NetworkAvailabilityChanged);
            }
        }

        private void Raise(EventHandler handler)
        {
            if (handler == null)
            {
                return;
            }

            if (this.context == null)
            {
                handler(this, EventArgs.Empty);
            }
            else
            {
                this.context.Post(state => handler(this, EventArgs.Empty), null);
            }
        }

        private readonly SynchronizationContext context;
        private int running;
    }
}
