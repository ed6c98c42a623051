/*
 * Sends messages to the in-process bus over a named pipe after filling in any missing header
 * fields. It also keeps a per-machine source identity stored on disk, and asks the bus for the
 * connection settings of the remote bus. Send calls GetSourceIdentity for every message, so the
 * identity file is read at most once per instance and the cached field serves later calls.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Quanotra.Messaging
{
    /// <summary>
    /// This client is used to talk to the local message bus service. Since the
    /// local message bus service is an in-process NamedPipe based service, the
    /// only available binding is very simple; it does not support any level of
    /// security, but that does not really matter.
    /// </summary>
    public sealed class LocalMessageBusService : GenericClient<IMessageBus>
    {
        public LocalMessageBusService()
        {
            this.Address = new Uri ("net.pipe://localhost/Quanotra.Messaging/LocalMessageBus");

            // Streamed transfer lets message bodies flow as streams, and incoming messages are
            // capped at 128 × 1024 × 1024 bytes (128 MiB).
            this.Binding =
                new NetNamedPipeBinding
                {
                    MaxReceivedMessageSize = MaxMessageSize,
                    TransferMode = TransferMode.Streamed,
                };
        }


        /// <summary>
        /// Gets the source identifier for this machine.
        /// </summary>
        /// <returns>The source identifier.</returns>
        public Guid GetSourceIdentity()
        {
            // Guid.Empty marks the identity as not yet loaded.
            if (this.sourceIdentity == Guid.Empty)
            {
                var file = System.IO.Path.Combine (Store.Directories.CommonAppData, "source-identity.ini");

                var lines = Store.ReadFileLines (file);

                // A missing file, no lines, or a blank first line all lead to a fresh identity. It
                // is written back in "N" format (32 hex digits, no dashes), so later runs read the
                // same value.
                if ((lines == null) ||
                    (lines.Length == 0) ||
                    string.IsNullOrEmpty (lines[0].Trim ()))
                {
                    this.sourceIdentity = Guid.NewGuid ();
                    lines = new[] { this.sourceIdentity.ToString ("N") };
                    System.IO.File.WriteAllLines (file, lines);
                }
                else
                {
                    // A first line that is not a valid Guid makes this constructor throw a
                    // FormatException.
                    this.sourceIdentity = new Guid (lines[0].Trim ());
                }
            }

            return this.sourceIdentity;
        }


        public void Send(Message message)
        {
            if (message.Header == null)
                throw new System.ArgumentNullException ("No header for message");
            
            if (message.Header.Identity == null)
                message.Header.Identity = new MessageIdentity ();
            
            if (message.Header.Identity.Message == Guid.Empty)
                message.Header.Identity.Message = Guid.NewGuid ();
            
            // The source is always replaced by this machine's identity, even if the caller set
            // one.
            message.Header.Identity.Source = this.GetSourceIdentity ();

            // Zero ticks is the default DateTime and counts as no time stamp. A Local or
            // Unspecified stamp is converted as if it were local time.
            if (message.Header.TimeStamp.Ticks == 0)
            {
                message.Header.TimeStamp = System.DateTime.Now.ToUniversalTime ();
            }
            else
            {
                if (message.Header.TimeStamp.Kind != DateTimeKind.Utc)
                {
                    message.Header.TimeStamp = message.Header.TimeStamp.ToUniversalTime ();
                }
            }
            
            // An expiration of zero ticks is left unchanged, and other values are moved to UTC.
            if ((message.Header.Expiration.Ticks > 0) &&
                (message.Header.Expiration.Kind != DateTimeKind.Utc))
            {
                message.Header.Expiration = message.Header.Expiration.ToUniversalTime ();
            }
            
            message.Header.ContainsData = message.DataStream != null;

            if (message.DataStream == null)
            {
                this.Execute (x => x.SendHeader (message.Header));
            }
            else
            {
                this.Execute (x => x.SendMessage (message));
            }
        }


        internal void FillSettings(Dictionary<string, string> settings)
        {
            string[] values = null;

            // The bus must return at least three values, in address, user, password order. These
            // keys are the ones RemoteMessageBusService reads.
            this.Execute (x => values = x.GetBusConnectionSettings ());

            settings["Bus.Address"]    = values[0];
            settings["Bus.CredUser"]   = values[1];
            settings["Bus.CredPassword"] = values[2];
        }


        public static readonly long MaxMessageSize = 128L * 1024L * 1024L;

        private Guid sourceIdentity;
    }
}
