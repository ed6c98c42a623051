/*
 * Wraps a media record (number, name, integer type) and turns an array of service media records
 * into a lazily projected sequence.
 */
using System.Collections.Generic;
using System.Linq;

namespace Quanotra.SelleVex.WebStamp
{
	public class Media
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

		public int Type
		{
			get;
			set;
		}

		public static IEnumerable<Media> FromServiceMedias(SelleVexWebStamp.wsws_media[] medias)
		{
			return from m in medias
				select new Media
				{
					Number = m.number,
					Name = m.name,
					Type = m.type
				};
		}
	}
}
