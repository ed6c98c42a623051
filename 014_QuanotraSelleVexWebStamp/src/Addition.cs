/*
 * Mirrors a service addition record as a plain object and converts arrays of the service type into
 * it, copying each of the six fields one to one.
 */
using System.Collections.Generic;
using System.Linq;

namespace Quanotra.SelleVex.WebStamp
{
    public class Addition
    {
        public string Code { get; set; }
        public string ShortName { get; set; }
        public string Name { get; set; }
        public bool Optional { get; set; }
        public float Price { get; set; }
        public bool AddPrice { get; set; }

        /// <summary>
        /// Converts the service additions.
        /// </summary>
        /// <param name="additions">The additions.</param>
        /// <returns></returns>
        public static IEnumerable<Addition> FromServiceAdditions(SelleVexWebStamp.wsws_addition[] additions)
        {
            // Select is deferred, so records are converted only when the result is enumerated, and
            // again on each enumeration; a null array throws ArgumentNullException at this call.
            return additions.Select(a => new Addition
                {
                    Code = a.code,
                    ShortName = a.short_name,
                    Name = a.name,
                    Optional = a.optional,
                    Price = a.price,
                    AddPrice = a.add_price
                });
        }
    }
}
