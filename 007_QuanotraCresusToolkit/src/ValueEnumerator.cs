using System;
using System.Collections.Generic;

namespace Quanotra.CresusToolkit
{
	/// <summary>
	/// The <c>ValueEnumerator</c> class wraps an enumerator and returns its values one by one.
	/// </summary>
	/// <typeparam name="T">The type of the object.</typeparam>
	public sealed class ValueEnumerator<T> : System.IDisposable
	{
		/// <summary>
		/// A null source behaves as an empty sequence.
		/// </summary>
		public ValueEnumerator(IEnumerable<T> values)
		{
			if (values != null)
			{
				this.values = values.GetEnumerator ();
			}
		}

		#region IDisposable Members
		
		public void Dispose()
		{
			if (this.values != null)
			{
				this.values.Dispose ();
			}
		}
		
		#endregion

		public T GetNextValue()
		{
			if (this.values != null && this.values.MoveNext ())
			{
				return this.values.Current;
			}
			else
			{
				// Past the end the default value is returned, indistinguishable from a stored
				// default.
				return default (T);
			}
		}

		/// <summary>
		/// True when both sequences hold equal values in the same order and have the same length.
		/// </summary>
		public static bool AreEqual(IEnumerable<T> a, IEnumerable<T> b)
		{
			return System.Linq.Enumerable.SequenceEqual (a, b);
		}

		readonly IEnumerator<T> values;

	}

}
