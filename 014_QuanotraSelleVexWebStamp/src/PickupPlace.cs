/*
 * Holds a pickup place's number, name and description, and maps an array of service pickup places
 * into these objects.
 */
using System.Collections.Generic;
using System.Linq;

namespace Quanotra.SelleVex.WebStamp
{
    public class PickupPlace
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
        /// A null array throws ArgumentNullException here. Items are projected only when
        /// enumerated, and each pass yields new instances.
        /// </summary>
        public static IEnumerable<PickupPlace> FromServicePickupPlaces(SelleVexWebStamp.wsws_pickup_place[] pickupPlaces)
        {
            return from p in pickupPlaces
                select new PickupPlace
                              {
                                  Number = p.number,
                                  Name = p.name,
                                  Description = p.description
                              };
        }
    }
}
