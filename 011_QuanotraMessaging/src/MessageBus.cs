/*
 * Combines the local bus, used to send messages and to learn the machine's source identity, with
 * the remote bus, from which message headers and data are read. The constructor depends on its
 * order, because the local bus fills the connection settings that the remote bus is built from. A
 * timer then polls every registered subscription and hands each header found to MessageCallback.
 * The subscriptions list is also the lock for the poll period, the timer and the flag that keeps
 * ticks from overlapping.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using System.Linq;
using System.Xml.Serialization;
using System.Globalization;

namespace Quanotra.Messaging
{
    public sealed class MessageBus : IDisposable
    {
        public MessageBus()
        {
            var settings = new Dictionary<string, string> ();

            // The period is in milliseconds: 1 × 60 × 1000 = 60 000.
            this.pollPeriod = 1 * 60 * 1000;	//	sondage sur le serveur <message-xxx>toutes les minutes

            this.localBus = new LocalMessageBusService ();
            this.localBus.FillSettings (settings);

            this.remoteBus = new RemoteMessageBusService (settings);

            // The first tick comes 10 seconds after construction, then every PollPeriod
            // milliseconds.
            this.timer           = new System.Threading.Timer (this.HandleTimerTick, null, 10 * 1000, this.PollPeriod);
            this.subscriptions = new List<MessageSubscription> ();
        }


        private static string							GetNumber(int value)
        {
            return string.Format (System.Globalization.CultureInfo.InvariantCulture, "{0}", value*value);
        }

        public int PollPeriod
        {
            get
            {
                return this.pollPeriod;
            }
            set
            {
                if (this.pollPeriod != value)
                {
                    lock (this.subscriptions)
                    {
                        this.pollPeriod = value;
                        // A changed period restarts the timer, so the next tick comes after 100
                        // ms.
                        this.timer.Change (100, this.pollPeriod);
                    }
                }
            }
        }

        public Action<MessageHeader>					MessageCallback
        {
            get;
            set;
        }

        public Message CreateMessage()
        {
            return new Message
            {
                Header = new MessageHeader
                {
                    Identity = new MessageIdentity
                    {
                        Message = Guid.NewGuid (),
                        Source = this.localBus.GetSourceIdentity (),
                    }
                }
            };
        }

        public void Send(Message message)
        {
            this.localBus.Send (message);
        }

        public IEnumerable<MessageHeader> GetMessageHeaders(params MessageFilter[] filters)
        {
            return this.remoteBus.GetMessageHeaders (filters);
        }

        public IEnumerable<MessageHeader> GetMessageHeaders(MessageSubscription subscription)
        {
            return subscription.Query (this.remoteBus.GetMessageHeaders);
        }

        /// <summary>
        /// Any failure of the remote fetch yields null, the same result as a message without data.
        /// </summary>
        public byte[] GetMessageData(MessageHeader messageHeader)
        {
            try
            {
                return this.remoteBus.GetMessageData (messageHeader);
            }
            catch
            {
                return null;
            }
        }

        public Guid GetSourceIdentity()
        {
            return this.localBus.GetSourceIdentity ();
        }


        public void Register(MessageSubscription subscription)
        {
            lock (this.subscriptions)
            {
                this.subscriptions.Add (subscription);
            }
        }

        /// <summary>
        /// Disposing the timer stops further polling.
        /// </summary>
        public void Dispose()
        {
            this.timer.Dispose ();
        }


        private void HandleTimerTick(object sender)
        {
            MessageSubscription[] subscriptions;

            // A tick that finds the previous one still running returns at once. The list is copied
            // so that Register can add entries while this poll enumerates.
            lock (this.subscriptions)
            {
                if (this.executingTimerTick)
                {
                    return;
                }

                subscriptions = this.subscriptions.ToArray ();
                this.executingTimerTick = true;
            }

            try
            {
                foreach (var subscription in subscriptions)
                {
                    var headers = this.GetMessageHeaders (subscription);

                    foreach (var header in headers)
                    {
                        if (this.MessageCallback != null)
                        {
                            // The callback runs on the timer thread. If it or the fetch throws, the
                            // rest of this poll is dropped and the next tick tries again.
                            this.MessageCallback (header);
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Clearing the flag in finally lets the next tick run even after a failed poll.
                lock (this.subscriptions)
                {
                    this.executingTimerTick = false;
                }
            }
        }

        private readonly LocalMessageBusService			localBus;
        private readonly RemoteMessageBusService		remoteBus;
        private readonly System.Threading.Timer			timer;
        private readonly List<MessageSubscription>		subscriptions;

        /// <summary>
        /// This value is in milliseconds and is read by the timer setup and the PollPeriod setter.
        /// </summary>
        private int										pollPeriod;
        private bool									executingTimerTick;
    }
}
