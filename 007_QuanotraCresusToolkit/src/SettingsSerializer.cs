/*
 * Converts a settings object to and from text lines of the form "key: value" by walking its public
 * instance properties through reflection. Nested class-typed properties are flattened into dotted
 * keys such as "Backup.Path". They must already be non-null, because they are filled in place
 * rather than created. Serializing writes a three-line header, then the properties, then any extra
 * entries an IGenericSettings object still reports. Deserializing parses lines into a dictionary,
 * assigns the keys that match properties, then passes the whole dictionary to
 * IGenericSettings.SetProperties. Reading falls back to a new default object on any failure.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Diagnostics;

namespace Quanotra.CresusToolkit
{
	/// <summary>
	/// The <c>SettingsSerializer</c> class is in charge of serializing/deserializing
	/// an expando .NET object to/from plain text.
	/// </summary>
	public static class SettingsSerializer
	{
		/// <summary>
		/// Serializes the specified generic settings object to a text file.
		/// </summary>
		/// <typeparam name="T">The type of the generic settings object.</typeparam>
		/// <param name="path">The output file path.</param>
		/// <param name="settings">The generic settings object.</param>
		public static void Serialize<T>(string path, T settings)
			where T : class, new ()
		{
			var list = new List<string> ();

			SerializeItems (settings, list, "");

			list.Insert (0, string.Format ("// Generated automatically by {0}", CresusContext.GetCallerId ()));
			list.Insert (1, string.Format ("// {0}", DateTime.Now));
			list.Insert (2, "");

			File.WriteAllLines (path, list.ToArray (), System.Text.Encoding.Default);
		}

		/// <summary>
		/// Deserializes the specified generic settings object from a text file.
		/// </summary>
		/// <typeparam name="T">The type of the generic settings object.</typeparam>
		/// <param name="path">The file path.</param>
		/// <returns>The deserialized generic settings object.</returns>
		public static T Deserialize<T>(string path)
			where T : class, new ()
		{
			IEnumerable<string> lines;
			T result;

			if (string.IsNullOrEmpty(path) || !File.Exists(path))
			{
				// A missing or unnamed file is not an error: the caller gets the
				// default-constructed settings.
				result = new T ();
			}
			else
			{
				try
				{
					// Lines are left-trimmed and blank ones dropped here, so the line indices
					// recorded later count only non-blank lines, not lines of the file.
					lines = File.ReadAllLines(path, System.Text.Encoding.Default).Select(x => x.TrimStart()).Where(x => x.Length > 0);
					result = SettingsSerializer.InternalDeserialize<T> (lines);
				}
				catch
				{
					// Any exception is swallowed and yields default settings, including one from
					// reading the file, the FormatException for malformed lines, a failed value
					// conversion or an unsupported property type.
					result = new T ();
				}
			}

			return result;
		}

		private static T InternalDeserialize<T>(IEnumerable<string> lines)
			where T : class, new ()
		{
			var errorMessages = new List<string> ();
			var dict = SettingsSerializer.ReadDictionary (lines, (string error) => errorMessages.Add (error));

			if (errorMessages.Count > 0)
			{
				// Duplicate keys are reported as warnings and tolerated; only other messages, such
				// as a line without a colon, count as errors and abort deserialization.
				int errors = 0;
				foreach (var message in errorMessages)
				{
					System.Diagnostics.Debug.WriteLine (message);
					if (message.Contains ("(warning)"))
					{
					}
					else
					{
						errors++;
					}
				}
				if (errors > 0)
				{
					throw new System.FormatException ("Invalid file format - cannot deserialize");
				}
			}

			var settings = new T ();

			SettingsSerializer.DeserializeItems (settings, dict, "");

			var generic = settings as IGenericSettings;

			if (generic != null)
			{
				// Runs after the typed properties are set and receives every parsed entry,
				// including keys no property consumed.
				generic.SetProperties(dict);
			}

			return settings;
		}

		private static void DeserializeItems(object settings, Dictionary<string, DictValue> dict, string prefix)
		{
			PropertyInfo[] properties = settings.GetType ().GetProperties (
				BindingFlags.Public |
				BindingFlags.Instance
			);

			foreach (var propertyInfo in properties)
			{
				Func<string, object> processEnum = null;

				// Keys are built from the prefix passed down by the recursion, so a property Path
				// inside property Backup is looked up as "Backup.Path".
				var key   = prefix + propertyInfo.Name;
				var type  = propertyInfo.PropertyType;

				// Matching on the short type name picks the converter for int, string, decimal,
				// bool and DateTime. A nullable type is named Nullable`1, so it falls through to
				// the checks below.
				switch (type.Name)
				{
					case "Int32":
						var intConverter = new Func<string, object>(value => (object) int.Parse (value, NumberStyles.Integer, CultureInfo.InvariantCulture));
						SettingsSerializer.DeserializeItem (settings, propertyInfo, dict, key, intConverter);
						continue;

					case "String":
						var stringConverter = new Func<string, object>(value => value);
						SettingsSerializer.DeserializeItem (settings, propertyInfo, dict, key, stringConverter);
						continue;

					case "Decimal":
						var decimalConverter = new Func<string, object>(value => (object) decimal.Parse (value, NumberStyles.Number, CultureInfo.InvariantCulture));
						SettingsSerializer.DeserializeItem (settings, propertyInfo, dict, key, decimalConverter);
						continue;

					case "Boolean":
						var boolConverter = new Func<string, object>(value => (object) bool.Parse (value));
						SettingsSerializer.DeserializeItem (settings, propertyInfo, dict, key, boolConverter);
						continue;

					case "DateTime":
						// Dates are parsed with Swiss French conventions, the same culture and
						// day.month.year short form that serialization writes with the "d" format.
						var dateConverter = new Func<string, object>(value => (object) DateTime.Parse (value, CultureInfo.CreateSpecificCulture ("fr-CH"), DateTimeStyles.AssumeLocal));
						SettingsSerializer.DeserializeItem (settings, propertyInfo, dict, key, dateConverter);
						continue;

				}

				// Strings were handled above, so this branch covers other reference types, which
				// are recursed into rather than replaced.
				if (type.IsClass)
				{
					var ptr = propertyInfo.GetValue (settings, null);

					if (ptr == null)
					{
						// The object is filled in place, so its constructor must create every
						// nested settings object.
						throw new NotSupportedException (string.Format ("Property {0}.{1} not initialized by constructor", settings.GetType ().Name, key));
					}

					SettingsSerializer.DeserializeItems (ptr, dict, key + ".");
				}
				else if (type.IsEnum)
				{
					if (processEnum == null)
					{
						// Enums are stored by their integer value, not their name, and
						// Enum.ToObject also accepts numbers that match no named member.
						processEnum = value => Enum.ToObject (type, int.Parse (value, NumberStyles.Integer, CultureInfo.InvariantCulture));
					}

					SettingsSerializer.DeserializeItem (settings, propertyInfo, dict, key, processEnum);
				}
				else
				{
					throw new NotSupportedException (string.Format ("Property {0}.{1} of unsupported type {2}", settings.GetType ().Name, key, type.Name));
				}
			}
		}

		private static void SerializeItems(object settings, List<string> output, string prefix)
		{
			// Collects every key written from properties so the IGenericSettings pass below only
			// appends entries no property already covered.
			var persisted = new HashSet<string>();
			SerializeItems (settings, output, prefix, persisted);

			var generic = settings as IGenericSettings;
			bool hasLongComment = true;

			if (generic != null)
			{
				// Extra entries are sorted by key so their output order doesn't depend on
				// dictionary order.
				foreach (var prop in generic.GetProperties ().OrderBy (x => x.Key))
				{
					if (persisted.Contains (prop.Key))
					{
					}
					else
					{
						if (hasLongComment)
						{
							// Each "\n" item adds a line break of its own on top of the one
							// WriteAllLines appends, setting the section off with extra blank
							// lines that reading later drops.
							output.Add ("\n");
							output.Add ("// Additional properties (no longer managed by the shell)");
							output.Add ("\n");
							hasLongComment = false;
						}

						// Values are written back unchanged after "key: ", the shape
						// ReadDictionary splits at the first colon.
						output.Add (prop.Key + ": " + prop.Value.Value);
					}
				}
			}
		}

		private static void SerializeItems(object settings, List<string> output, string prefix, HashSet<string> persisted)
		{
			PropertyInfo[] properties = settings.GetType ().GetProperties (
				BindingFlags.Public |
				BindingFlags.Instance
			);

			foreach (var propertyInfo in properties)
			{
				var key  = prefix + propertyInfo.Name;
				var type = propertyInfo.PropertyType;

				persisted.Add (key);

				switch (type.Name)
				{
					case "Int32":
						SerializeItem (settings, propertyInfo, output, key, value => ((int) value).ToString (CultureInfo.InvariantCulture));
						continue;

					case "String":
						// A null string is written as an empty value, so it reads back as ""
						// rather than null.
						SerializeItem (settings, propertyInfo, output, key, value => (string) value ?? "");
						continue;

					case "Decimal":
						SerializeItem (settings, propertyInfo, output, key, value => ((decimal) value).ToString (CultureInfo.InvariantCulture));
						continue;

					case "Boolean":
						SerializeItem (settings, propertyInfo, output, key, value => ((bool) value).ToString ());
						continue;

					case "DateTime":
						SerializeItem (settings, propertyInfo, output, key, value => ((DateTime) value).ToString ("d", CultureInfo.CreateSpecificCulture ("fr-CH")));
						continue;
				}

				if (type.IsClass)
				{
					var ptr = propertyInfo.GetValue(settings, null);

					if (ptr == null)
					{
						throw new NotSupportedException (string.Format ("Property {0}.{1} not initialized by constructor", settings.GetType ().Name, key));
					}

					// Nested groups are set off by a blank line before them, unless one is already
					// there, and a blank line after. Blank lines carry no data and are dropped on
					// reading.
					if (output.Count > 0 && output[output.Count-1].Length > 0)
					{
						output.Add ("");
					}
					SerializeItems (ptr, output, key + ".", persisted);
					output.Add ("");
					continue;
				}
				else if (type.IsEnum)
				{
					// The "d" format writes the enum's integer value, so a member with value 3
					// becomes "3", which the integer parse on reading expects.
					SerializeItem (settings, propertyInfo, output, key, value => ((Enum) value).ToString ("d"));
				}
				else
				{
					throw new NotSupportedException (string.Format ("Property {0}.{1} of unsupported type {2}", settings.GetType ().Name, key, type.Name));
				}
			}
		}

		/// <summary>
		/// Deserializes the value and assigns it to the corresponding field.
		/// This requires knowing the right type to which the expando value must
		/// be converted via the <c>converter</c> function.
		/// </summary>
		/// <param name="settings">The generic settings object.</param>
		/// <param name="propertyInfo">The property info.</param>
		/// <param name="dict">The dictionary.</param>
		/// <param name="key">The property key.</param>
		/// <param name="converter">The converter function.</param>
		private static void DeserializeItem(object settings, PropertyInfo propertyInfo, Dictionary<string, DictValue> dict, string key, Func<string, object> converter)
		{
			DictValue entry;

			// An absent key leaves the property at whatever the constructor set, so a file lacking
			// some keys still loads.
			if (dict.TryGetValue (key, out entry))
			{
				// A conversion failure here propagates out through Deserialize's catch, which
				// resets the whole object to defaults.
				propertyInfo.SetValue (settings, converter (entry.Value), null);
			}
		}

		/// <summary>
		/// Serializes the field value to text, after having converted it with the
		/// <c>converter</c> function.
		/// </summary>
		/// <param name="settings">The generic settings object.</param>
		/// <param name="propertyInfo">The property info.</param>
		/// <param name="output">The collection in which to add the new line.</param>
		/// <param name="key">The property key.</param>
		/// <param name="converter">The converter function.</param>
		private static void SerializeItem(object settings, PropertyInfo propertyInfo, List<string> output, string key, Func<object, string> converter)
		{
			object value = propertyInfo.GetValue (settings, null);
			var text = converter (value);

			if (text != null)
			{
				output.Add (key + ": " + text);
			}
		}

		private static Dictionary<string, DictValue> ReadDictionary(IEnumerable<string> lines, System.Action<string> errorHandler)
		{
			var result = new Dictionary<string, DictValue> ();
			int lineIndex = 0;

			foreach (var line in lines)
			{
				var trimmedLine = line.TrimStart (' ', '\t');

				// Lines starting with "//", such as the generated header, are comments and are
				// skipped, but they still advance the line index.
				if ((trimmedLine.Length > 0) &&
					(!trimmedLine.StartsWith ("//")))
				{
					int colon = trimmedLine.IndexOf (':');

					if (colon < 0)
					{
						errorHandler (string.Format ("{0}: invalid format, expecting 'key : value' pair", lineIndex));
					}
					else
					{
						// The split is at the first colon, so values may contain colons: "Path:
						// C:\Data" gives key "Path" and value "C:\Data".
						var key = trimmedLine.Substring (0, colon).TrimEnd (' ', '\t');
						var value = trimmedLine.Substring (colon + 1).Trim (' ', '\t');

						// The first occurrence of a key wins; later ones are reported with
						// "(warning)", which InternalDeserialize does not count as an error.
						if (result.ContainsKey (key))
						{
							errorHandler (string.Format ("{0}: duplicate key '{1}', value ignored (warning)", lineIndex, key));
						}
						else
						{
							result[key] = new DictValue (value, lineIndex);
						}
					}
				}

				lineIndex++;
			}
			return result;
		}

	}

}
