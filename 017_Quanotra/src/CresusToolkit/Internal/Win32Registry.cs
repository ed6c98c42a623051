/*
 * Reads and writes registry values addressed by one path string: its first four characters name
 * the hive (HKLM or HKCU), and the text after one separator character is the subkey. Both methods
 * parse the root the same way and throw NotSupportedException for any other hive. Reads return
 * null when the key or value is absent, while writes create missing keys.
 */
namespace Quanotra.CresusToolkit.Internal
{
	using System;
	using Microsoft.Win32;
	using System.Diagnostics;

	public static class Win32Registry
	{
		public static string ReadStringValue(string path, string name)
		{
			// The path must hold at least five characters, or Substring throws; for
			// HKLM\SOFTWARE\X the root is HKLM and the path becomes SOFTWARE\X.
			string root = path.Substring(0, 4);
			path = path.Substring(5);

			RegistryKey registryRoot;

			switch (root)
			{
				case "HKLM": registryRoot = Registry.LocalMachine; break;
				case "HKCU": registryRoot = Registry.CurrentUser;  break;
				default:     throw new System.NotSupportedException(string.Format("Root {0} not supported", root));
			}

			using (var key = registryRoot.OpenSubKey(path))
			{
				if (key == null)
				{
					return null;
				}

				object value = key.GetValue(name);

				if (value == null)
				{
					return null;
				}

				switch (key.GetValueKind(name))
				{
					case RegistryValueKind.MultiString: return string.Join("\n", (string[]) value);
					// DWORD values come back as eight uppercase hex digits, e.g. 255 gives
					// 000000FF and -1 gives FFFFFFFF.
					case RegistryValueKind.DWord:       return ((int) value).ToString("X8");
					case RegistryValueKind.String:      return (string) value;
					default:                            throw new System.NotSupportedException("Unsupported value type");
				}
			}
		}


		public static bool WriteStringValue(string path, string name, string value)
		{
			string root = path.Substring(0, 4);
			path = path.Substring(5);

			RegistryKey registryRoot;

			switch (root)
			{
				case "HKLM": registryRoot = Registry.LocalMachine; break;
				case "HKCU": registryRoot = Registry.CurrentUser;  break;
				default:     throw new System.NotSupportedException(string.Format("Root {0} not supported", root));
			}

			using (var key = registryRoot.CreateSubKey(path))
			{
				if (key == null)
				{
					Trace.WriteLine("Could not write to " + path);
					return false;
				}

				key.SetValue(name, value, RegistryValueKind.String);
				return true;
			}
		}
	}
}
