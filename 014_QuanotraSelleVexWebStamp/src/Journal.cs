/*
 * Holds one journal entry as a plain object and builds a sequence of entries from service journal
 * records, copying each field one to one without conversion.
 */
using System.Collections.Generic;
using System.Linq;

namespace Quanotra.SelleVex.WebStamp
{
    public class Journal
    {
        public System.DateTime Date
        {
            get;
            set;
        }

        public int OrderId
        {
            get;
            set;
        }

        public int Quantity
        {
            get;
            set;
        }

        public float Price
        {
            get;
            set;
        }

        public float TotalPrice
        {
            get;
            set;
        }

        public System.DateTime ValidUntil
        {
            get;
            set;
        }

        /// <summary>
        /// Select checks the array eagerly, so a null array throws ArgumentNullException at this
        /// call, while the projection itself is deferred: each enumeration of the result creates
        /// fresh Journal instances, and an empty array yields an empty sequence.
        /// </summary>
        public static IEnumerable<Journal> FromServiceJournals(SelleVexWebStamp.wsws_journal[] journals)
        {
            return from j in journals
                select new Journal
                              {
                                  Date = j.date,
                                  OrderId = j.order_id,
                                  Quantity = j.quantity,
                                  Price = j.price,
                                  TotalPrice = j.total_price,
                                  ValidUntil = j.valid_until
                              };
        }
    }
}
