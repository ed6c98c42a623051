using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;

namespace Quanotra.Messaging
{
    /// <summary>
    /// This client talks to a remote message bus service, using numerous
    /// features of WCF: authentication, encryption, streaming, timeouts, etc.
    /// </summary>
    public sealed class RemoteMessageBusService : GenericClient<IMessageBus>
    {
        /// <summary>
        /// Expects the keys Bus.Address, Bus.CredUser and Bus.CredPassword; a missing key throws
        /// KeyNotFoundException before any connection setting is applied.
        /// </summary>
        public RemoteMessageBusService(Dictionary<string, string> settings)
        {
            //	Read the configuration information from the settings dictionary
            //	which is typically created by the LocalMessageBusService.

            var address = settings["Bus.Address"];
            var user = settings["Bus.CredUser"];
            var password = settings["Bus.CredPassword"];

            //	Create the TCP binding to talk to the remote service.

            var mode = SecurityMode.Transport;
            var reliableSession = false;

            // Reliable sessions are left off, so each call stands alone and a lost connection is
            // not resumed inside the session.
            var binding =
                new NetTcpBinding
                (
                    securityMode: mode,
                    reliableSessionEnabled: reliableSession
                );

            // This must be at least as large as the biggest payload the server streams back; 128
            // MB here, and a larger reply is rejected by WCF on receipt.
            binding.MaxReceivedMessageSize = MaxMessageSize;
            // Streamed transfer keeps large payloads from being buffered whole in memory;
            // GetMessageData still copies them into an array afterwards.
            binding.TransferMode = TransferMode.Streamed;
            // Windows credentials with EncryptAndSign mean the user and password from the local
            // service are checked by the remote host and the traffic is protected.
            binding.Security.Transport.ClientCredentialType = TcpClientCredentialType.Windows;
            binding.Security.Transport.ProtectionLevel = System.Net.Security.ProtectionLevel.EncryptAndSign;

            // Thirty minutes gives a slow streamed upload or download of a large payload time to
            // finish before the call is aborted.
            binding.SendTimeout    = System.TimeSpan.FromMinutes (30);
            binding.ReceiveTimeout = System.TimeSpan.FromMinutes (30);

            //	Configure the client credentials and the address on which we talk
            //	to the remote message bus :

            this.ClientCredential = new NetworkCredential (user, password);
            this.Address = new Uri (address);
            this.Binding = binding;
        }


        /// <summary>
        /// The asserts only run in debug builds; in release a message without these fields goes to
        /// the server as it stands.
        /// </summary>
        public void Send(Message message)
        {
            Debug.Assert (message.Header != null);
            Debug.Assert (message.Header.Identity != null);
            Debug.Assert (message.Header.Identity.Message != Guid.Empty);
            Debug.Assert (message.Header.Identity.Source  != Guid.Empty);
            Debug.Assert (message.Header.TimeStamp.Ticks  != 0);
            
            // A message with no payload travels as a header only, which avoids opening a stream.
            if (message.DataStream == null)
            {
                this.Execute (x => x.SendHeader (message.Header));
            }
            else
            {
                this.Execute (x => x.SendMessage (message));
            }
        }

        public IEnumerable<MessageHeader> GetMessageHeaders(params MessageFilter[] filters)
        {
            IEnumerable<MessageFilter> list = filters;
            return this.GetMessageHeaders (list);
        }

        /// <summary>
        /// Headers are fetched in batches, one proxy call per batch, and the iterator yields
        /// lazily, so nothing is fetched until the caller enumerates.
        /// </summary>
        public IEnumerable<MessageHeader> GetMessageHeaders(IEnumerable<MessageFilter> filters)
        {
            //	This method is the iterator used to go through all messages of
            //	the bus associated with the specified message queue. The way
            //	WCF works is that we cannot have potentially long lived proxy
            //	connection while we iterate over the messages; therefore, the
            //	messages are fetched "in bulk".

            long maxSerialId       = 0;
            long currentSerialId;

            // The filters are copied because their StartingSerialId is rewritten after each batch,
            // and the caller's filters must not change.
            var copy = MessageFilter.GetCopy (filters);

            for (;;)
            {
                MessageHeader[] headers = null;

                // An empty or null batch ends the iteration; the server is expected to return
                // nothing once the starting serial ID is past the last message.
                this.Execute (x => headers = x.GetMessageHeaders (copy));
                
                if ((headers == null) ||
                    (headers.Length == 0))
                {
                    yield break;
                }

                foreach (var header in headers)
                {
                    //	The highest serial ID encountered in our iterator might not be
                    //	the same as the one in the last element.

                    currentSerialId = header.SerialId;
                    // The maximum is kept because serial IDs in a batch may be out of order; for
                    // IDs 7, 12, 9 the next batch starts at 13.
                    maxSerialId = System.Math.Max (maxSerialId, currentSerialId);

                    yield return header;
                }

                //	We are done with the bulk retrieval. Now, we record the last
                //	serial number encountered in our iteration and will use that
                //	for the next iteration. This supposes that we will not get
                //	any new messages in the meantime with a lower serial ID; this
                //	should not happen.
                
                foreach (var filter in copy)
                {
                    // Every filter moves on together, so all filters resume after the highest ID
                    // seen in any of them.
                    filter.StartingSerialId = maxSerialId + 1;
                }
            }
        }

        /// <summary>
        /// Returns null when the server gives no stream. The whole payload, up to 128 MB, ends up
        /// in one array.
        /// </summary>
        public byte[] GetMessageData(MessageHeader messageHeader)
        {
            System.IO.Stream stream = null;

            this.Execute (x => stream = x.GetMessageData (messageHeader.Identity.Message));

            if (stream != null)
            {
                using (System.IO.MemoryStream buffer = new System.IO.MemoryStream ())
                {
                    try
                    {
                        Store.CopyStream (stream, buffer);
                    }
                    finally
                    {
                        // The network stream is disposed even if copying fails, so the streamed
                        // connection is released.
                        stream.Dispose ();
                        stream = null;
                    }

                    return buffer.ToArray ();
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 128 MiB, which is 134,217,728 bytes.
        /// </summary>
        public static readonly long MaxMessageSize = 128L * 1024L * 1024L;
    }
}
