/*
 * Wraps the service's order additions as plain objects holding alias, name, item limits and price.
 * The conversion runs lazily, so each enumeration of the result builds fresh OrderAddition objects
 * from the array.
 */
using System.Collections.Generic;
using System.Linq;

namespace Quanotra.SelleVex.WebStamp
{
	public class OrderAddition
	{
		public string Alias { get; set; }
		public string Name { get; set; }
		public int MinItems { get; set; }
		public int MaxItems { get; set; }
		public float Price { get; set; }

		public static IEnumerable<OrderAddition> FromServiceOrderAdditions(SelleVexWebStamp.wsws_order_addition[] order_additions)
		{
			return order_additions.Select(o => new OrderAddition()
			{
				Alias = o.@alias,
				Name = o.name,
				MinItems = o.min_items,
				MaxItems = o.max_items,
				Price = o.price
			});
		}
	}
}
