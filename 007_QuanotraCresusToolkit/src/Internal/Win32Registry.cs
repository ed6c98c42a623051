/*
 * Reads and writes registry string values addressed by a single path string. The first four
 * characters pick the root, HKLM or HKCU, followed by one separator and the subkey. Both methods
 * open the key under one shared lock and close it before releasing the lock, so only one key is
 * open at a time across threads. Reading converts supported value kinds to text; writing only
 * updates a key that already exists and never creates one.
 */
using System;
using System.Linq;
using Microsoft.Win32;

namespace Quanotra.CresusToolkit.Internal
{
	public static class Win32Registry
	{
		// One key at a time: Mono's file-backed registry shares one entry between the keys that threads
		// open on the same path, and the first to close it leaves the others reading nothing.
		private static readonly object exclusion = new object ();

		public static string ReadStringValue(string path, string name)
		{
			// Assumes a separator at index 4: "HKCU\SOFTWARE\X" yields root "HKCU" and subkey
			// "SOFTWARE\X", and forward slashes become backslashes.
			var rootName = path.Substring (0, 4);
			path = path.Substring (5).Replace (@"/", @"\");

			RegistryKey rootKey;
			switch (rootName)
			{
				case "HKLM":
					rootKey = Registry.LocalMachine;
					break;
				case "HKCU":
					rootKey = Registry.CurrentUser;
					break;
				default:
					throw new NotSupportedException (string.Format ("Root {0} not supported", rootName));
			}

			lock (Win32Registry.exclusion)
			using (var key = rootKey.OpenSubKey (path))
			{
				if (key == null)
				{
					return null;
				}

				var value = key.GetValue (name);
				if (value == null)
				{
					return null;
				}

				var kind = key.GetValueKind (name);
				switch (kind)
				{
					case RegistryValueKind.MultiString:
						return string.Join ("\n", (string[]) value);
					case RegistryValueKind.DWord:
						// A DWORD becomes eight uppercase hex digits, so 26 gives "0000001A".
						return ((int) value).ToString ("X8");
					case RegistryValueKind.String:
						return (string) value;
					default:
						throw new NotSupportedException ("Unsupported value type");
				}
			}
		}

		public static bool WriteStringValue(string path, string name, string value)
		{
			var rootName = path.Substring (0, 4);
			path = path.Substring (5).Replace (@"/", @"\");

			RegistryKey rootKey;
			switch (rootName)
			{
				case "HKLM":
					rootKey = Registry.LocalMachine;
					break;
				case "HKCU":
					rootKey = Registry.CurrentUser;
					break;
				default:
					throw new NotSupportedException (string.Format ("Root {0} not supported", rootName));
			}

			lock (Win32Registry.exclusion)
			using (var key = rootKey.OpenSubKey (path, writable: true))
			{
				if (key == null)
				{
					return false;
				}

				key.SetValue (name, value, RegistryValueKind.String);
				return true;
			}
		}
	}
}
