/*
 * Converts service messages into client Message objects, copying each field one to one. The only
 * renamed field is system_message, which becomes SystemMessageText next to its numeric
 * SystemMessageCode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quanotra.SelleVex.WebStamp.SelleVexWebStamp;

namespace Quanotra.SelleVex.WebStamp
{
    public class Message
    {
        public string MessageType
        {
            get;
            set;
        }

        public int QueueId
        {
            get;
            set;
        }

        public int QueueWait
        {
            get;
            set;
        }

        public string SystemMessageText
        {
            get;
            set;
        }

        public int SystemMessageCode
        {
            get;
            set;
        }

        public string CustomerMessage
        {
            get;
            set;
        }

        public string Url
        {
            get;
            set;
        }

        public DateTime ConfirmUntil
        {
            get;
            set;
        }

        /// <summary>
        /// Nothing is copied until the result is enumerated, and each enumeration builds new
        /// Message objects. A null array throws ArgumentNullException at the call itself, because
        /// Select checks its source before deferring.
        /// </summary>
        public static IEnumerable<Message> FromServiceMessages(wsws_message[] messages)
        {
            return messages.Select(m => new Message
            {
                MessageType = m.message_type,
                QueueId = m.queue_id,
                QueueWait = m.queue_wait,
                SystemMessageText = m.system_message,
                SystemMessageCode = m.system_message_code,
                CustomerMessage = m.customer_message,
                Url = m.url,
                ConfirmUntil = m.confirm_until
            });
        }
    }
}
