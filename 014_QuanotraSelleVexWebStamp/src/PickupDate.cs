/*
 * Maps service pickup dates into client PickupDate objects; the projection is deferred and
 * produces new instances on each enumeration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quanotra.SelleVex.WebStamp.SelleVexWebStamp;

namespace Quanotra.SelleVex.WebStamp
{
	public class PickupDate
    {
		public DateTime Date
        {
			get;
			set;
		}

		public string Description
        {
			get;
			set;
		}

		public static IEnumerable<PickupDate> FromServicePickupDates(wsws_pickup_date[] pickupDates)
        {
			return pickupDates.Select(p => new PickupDate
            {
				Date = p.pickup_date,
				Description = p.description
			});
		}
    }
}
