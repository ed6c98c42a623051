/*
 * Routes Newtonsoft.Json reads and writes to one typed converter per value type, kept in a
 * dictionary keyed by exact Type. The shared Instance covers the six registered id, amount, date
 * and range types. CanConvert tells the serializer which types to send here.
 */
using System;

using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;

namespace Quanotra.Bacchus.Serialization
{
	public class BacchusJsonConverter : JsonConverter
	{
		public readonly static JsonConverter Instance = new BacchusJsonConverter
		(
			new IConverter[]
			{
				new AccountIdConverter (),
				new AccountingDateRangeConverter (),
				new CorrelationIdConverter (),
				new EntryAmountConverter (),
				new EntryDateConverter (),
				new EntryIdConverter ()
			}
		);

		public BacchusJsonConverter(IEnumerable<IConverter> converters)
		{
			// ToDictionary throws if two converters report the same Type.
			this.converters = converters.ToDictionary (x => x.Type, x => x);
		}

		/// <summary>
		/// Only an exact type match counts, so subclasses or Nullable&lt;T&gt; of a registered type
		/// are not claimed.
		/// </summary>
		public override bool CanConvert(Type objectType)
		{
			return this.converters.ContainsKey (objectType);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			return this.converters[objectType].ReadJson (reader, serializer);
		}

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			if (value == null)
			{
				serializer.Serialize (writer, null);
				return;
			}

			// The lookup uses the runtime type, so a value whose type is not registered throws
			// KeyNotFoundException.
			var ty = value.GetType ();
			this.converters[ty].WriteJson (writer, value, serializer);
		}

		private readonly Dictionary<Type, IConverter> converters;
	}
}
