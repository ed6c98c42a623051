/*
 * Wraps a WCF ChannelFactory so that subclasses can call a remote service of contract T one
 * operation at a time. Callers set Binding, Address and, if needed, ClientCredential. A subclass
 * then passes a delegate to Execute, which opens a fresh channel, runs the delegate and closes the
 * channel. The factory is built lazily on the first Execute and kept in a field, so these settings
 * must be in place before that first call.
 */
using SDebug = System.Diagnostics.Debug;
using System;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Quanotra.Messaging
{
    /// <summary>
    /// The <c>GenericClient</c> class provides the connection to a remote service.
    /// </summary>
    public class GenericClient<T>
    {
        protected GenericClient()
        {
        }

        /// <summary>
        /// Builds the factory only once. Later changes to Binding, Address or ClientCredential
        /// never reach it, because it is not rebuilt. The endpoint carries no address headers.
        /// </summary>
        private void Initialize()
        {
            if (this.factory == null)
            {
                var uri = this.Address;
                var endpointAddress = new EndpointAddress (uri, new AddressHeader[0]);
                var binding = this.Binding;
                
                this.factory = new ChannelFactory<T> (binding, endpointAddress);

                // Without a credential, the factory keeps its default Windows client credential.
                if (this.ClientCredential != null)
                {
                    this.factory.Credentials.Windows.ClientCredential = this.ClientCredential;
                }
            }
        }

        public Binding Binding
        {
            get
            {
                return this.binding;
            }
            set
            {
                this.binding = value;
            }
        }

        public Uri Address
        {
            get
            {
                return this.address;
            }
            set
            {
                this.address = value;
            }
        }

        public NetworkCredential ClientCredential
        {
            get
            {
                return this.clientCredential;
            }
            set
            {
                this.clientCredential = value;
            }
        }

        /// <summary>
        /// Each call gets its own channel. The finally block closes or aborts that channel even
        /// when the action throws, and the exception still propagates to the caller.
        /// </summary>
        protected void Execute(Action<T> action)
        {
            T service = this.GetService();

            try
            {
                action (service);
            }
            finally
            {
                this.CloseService (service);
            }
        }

        private T GetService()
        {
            this.Initialize();

            T service = this.factory.CreateChannel();

            IChannel channel = service as IChannel;
            // These asserts run only in debug builds. They expect the created channel to implement
            // IChannel and to still be in the Created state before Open.
            System.Diagnostics.Debug.Assert (channel != null);

            System.Diagnostics.Debug.Assert (channel.State == CommunicationState.Created);
            channel.Open();
            System.Diagnostics.Debug.Assert (channel.State == CommunicationState.Opened);

            return service;
        }

        private void CloseService(T service)
        {
            IChannel channel = service as IChannel;
            System.Diagnostics.Debug.Assert (channel != null);
            System.Diagnostics.Debug.Assert (channel.State != CommunicationState.Closed);

            // Close on a faulted channel throws, so a faulted channel is aborted instead.
            if (channel.State == CommunicationState.Faulted)
            {
                channel.Abort();
            }
            else
            {
                channel.Close();
            }

            System.Diagnostics.Debug.Assert (channel.State == CommunicationState.Closed);
        }

        private Binding binding;
        private ChannelFactory<T> factory;
        private Uri address;
        private NetworkCredential clientCredential;
    }
}
