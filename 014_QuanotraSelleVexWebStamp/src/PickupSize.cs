/*
 * Holds a pickup size's number, name and description, and maps an array of service pickup sizes
 * onto these objects.
 */
using System.Collections.Generic;
using System.Linq;

namespace Quanotra.SelleVex.WebStamp
{
    public class PickupSize
    {
        public int Number
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public string Description
        {
            get;
            set;
        }

        /// <summary>
        /// The projection is lazy, but passing null fails immediately. An empty array gives an
        /// empty sequence, and re-enumeration creates new objects.
        /// </summary>
        public static IEnumerable<PickupSize> FromServicePickupSizes(SelleVexWebStamp.wsws_pickup_size[] pickupSizes)
        {
            return from p in pickupSizes
                select new PickupSize
                              {
                                  Number = p.number,
                                  Name = p.name,
                                  Description = p.description
                              };
        }
    }
}
