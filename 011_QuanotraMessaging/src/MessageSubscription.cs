/*
 * Holds a client's set of message filters together with the highest serial id it has already
 * received, so that repeated queries return only newer messages. Query raises each filter's
 * starting id past that mark, passes the filters to a caller-supplied fetch function and advances
 * the mark as the results are enumerated.
 */
using System.Collections.Generic;
using System.Linq;

namespace Quanotra.Messaging
{
    /// <summary>
    /// The <c>MessageSubscription</c> class represents the client side.
    /// </summary>
    public class MessageSubscription : IEnumerable<MessageFilter>
    {
        public MessageSubscription()
        {
            this.filters = new List<MessageFilter> ();
        }

        public MessageSubscription(long lastSerialId)
            : this ()
        {
            this.lastSerialId = lastSerialId;
        }

        public IEnumerable<MessageFilter> Filters
        {
            get
            {
                return this.filters.ToArray ();
            }
        }

        public void Add(MessageFilter filter)
        {
            this.filters.Add (MessageFilter.GetCopy (filter));
        }

        /// <summary>
        /// Runs lazily, so nothing happens until the result is enumerated. The array holds the
        /// stored filter objects themselves, so raising StartingSerialId changes them permanently.
        /// For example, with lastSerialId 5, a filter starting at 3 becomes 6.
        /// </summary>
        public IEnumerable<MessageHeader> Query(System.Func<IEnumerable<MessageFilter>, IEnumerable<MessageHeader>> getter)
        {
            var array = this.filters.ToArray ();
            
            foreach (var item in array)
            {
                if (item.StartingSerialId <= this.lastSerialId)
                {
                    item.StartingSerialId = this.lastSerialId+1;
                }
            }

            foreach (var messageHeader in getter (array))
            {
                // The mark advances only after a header has been yielded. Headers the consumer
                // never pulls are therefore fetched again by the next query.
                yield return messageHeader;

                if (messageHeader.SerialId > this.lastSerialId)
                {
                    this.lastSerialId = messageHeader.SerialId;
                }
            }

        }

        #region IEnumerable<MessageFilter> Members

        public IEnumerator<MessageFilter> GetEnumerator()
        {
            IEnumerable<MessageFilter> query = this.filters.ToArray ();
            return query.GetEnumerator ();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            System.Collections.IEnumerable query = this.filters.ToArray ();
            return query.GetEnumerator ();
        }

        #endregion
        private readonly List<MessageFilter> filters;

        private long lastSerialId;
    }
}
