/*
 * Adapts strongly typed converters to the untyped IConverter contract that BacchusJsonConverter
 * stores. Type reports typeof(T) as the lookup key, and the explicit interface methods cast
 * between object and T.
 */
using System;
namespace Quanotra.Bacchus.Serialization
{
	public interface IConverter
	{
		Type Type
		{
			get;
		}

		void WriteJson(Newtonsoft.Json.JsonWriter writer, object value, Newtonsoft.Json.JsonSerializer serializer);

		object ReadJson(Newtonsoft.Json.JsonReader reader, Newtonsoft.Json.JsonSerializer serializer);
	}


	public abstract class Converter<T> : IConverter
	{
		public abstract void WriteJson(Newtonsoft.Json.JsonWriter writer, T value, Newtonsoft.Json.JsonSerializer serializer);

		public abstract T ReadJson(Newtonsoft.Json.JsonReader reader, Newtonsoft.Json.JsonSerializer serializer);

		#region IConverter Members

		public Type Type
		{
			get
			{
				return typeof (T);
			}
		}

		void IConverter.WriteJson(Newtonsoft.Json.JsonWriter writer, object value, Newtonsoft.Json.JsonSerializer serializer)
		{
			// A value that is not a T throws InvalidCastException here.
			this.WriteJson (writer, (T) value, serializer);
		}

		object IConverter.ReadJson(Newtonsoft.Json.JsonReader reader, Newtonsoft.Json.JsonSerializer serializer)
		{
			return this.ReadJson (reader, serializer);
		}

		#endregion
	}
}
