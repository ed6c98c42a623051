/*
 * Turns the service's licence array into Licence objects that carry the number and comment. The
 * Select projection is lazy, so new objects are created on each enumeration.
 */
using System.Collections.Generic;
using System.Linq;

namespace Quanotra.SelleVex.WebStamp
{
	public class Licence
	{
		public string Number { get; set; }
		public string Comment { get; set; }

		public static IEnumerable<Licence> FromServiceLicences(SelleVexWebStamp.wsws_license[] licences)
		{
			return licences.Select(l => new Licence() { Number = l.number, Comment = l.comment });
		}
	}
}
