// Stand-in for the outside Bcx library, which is not to be had here: only the two members that
// Quanotra.Cid (002 CresusProduct.GetInstalledProducts) calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bcx
{
	public static class EnumEx
	{
		/// <summary>
		/// Every value of the enum type, in declaration order.
		/// </summary>
		public static IEnumerable<T> GetValues<T>() where T : struct
		{
			return Enum.GetValues (typeof (T)).Cast<T> ();
		}
	}
}

namespace Bcx.Linq
{
	public static class EnumerableEx
	{
		/// <summary>
		/// The items that are not null.
		/// </summary>
		public static IEnumerable<T> NonNull<T>(this IEnumerable<T> items) where T : class
		{
			return items.Where (x => x != null);
		}
	}
}
