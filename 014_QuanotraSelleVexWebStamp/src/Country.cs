/*
 * Maps the service's country records (alias, zone, name) into client Country objects.
 */
using System.Collections.Generic;
using System.Linq;
using Quanotra.SelleVex.WebStamp.SelleVexWebStamp;

namespace Quanotra.SelleVex.WebStamp
{
    public class Country
    {
        public string Alias
        {
            get;
            set;
        }

        public int Zone
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// The projection is deferred and keeps the order of the already ordered input; each
        /// enumeration creates new Country instances.
        /// </summary>
        public static IEnumerable<Country> FromServiceCountries(IOrderedEnumerable<wsws_country> countries)
        {
            return countries.Select(c => new Country
            {
                Alias = c.alias,
                Zone = c.zone,
                Name = c.name
            });
        }
    }
}
