/*
 * Converts service zone records into number-and-name objects lazily through Select; a null array
 * throws ArgumentNullException.
 */
using System.Collections.Generic;
using System.Linq;

namespace Quanotra.SelleVex.WebStamp
{
    public class Zone
    {
        public int Number { get; set; }
        public string Name { get; set; }


        public static IEnumerable<Zone> FromServiceZones(SelleVexWebStamp.wsws_zone[] zones)
        {
            return zones.Select(z => new Zone { Number = z.number, Name = z.name });
        }
    }
}
