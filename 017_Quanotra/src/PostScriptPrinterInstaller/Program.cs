/*
 * Entry point that can first remove an earlier installed package and repair file-type
 * registrations, then makes sure the PostScript printer exists. When the printer is missing and
 * the user is not an administrator, it relaunches itself elevated; otherwise it installs
 * in-process.
 */
namespace Quanotra.PostScriptPrinterInstaller
{
	using Microsoft.Win32;
	using System;
	using System.Diagnostics;
	using System.Threading;

	public static class Program
	{
		public static void Main(string[] args)
		{
			if ((args.Length > 0) && (args[0] == "-uninstall-old-msi"))
			{
				System.Console.WriteLine("Uninstalling old MSI");
				// The quiet uninstall is awaited before any registry change, followed by a short
				// pause; the three extension defaults are then rewritten to their program
				// identifiers.
				var process = Process.Start("MsiExec.exe", "/quiet /x {B23A0252-C928-4F12-8CEC-B65CBF96E2E2}");

				if (process != null)
				{
					System.Console.WriteLine("Please wait, uninstall in progress...");
					process.WaitForExit();
					System.Console.WriteLine("Uninstall finished. Patching registry values for file associations.");
					System.Threading.Thread.Sleep(500);

					Program.WriteHKCRStringValue(@".crbatch", "", "QuanotraCRBATCH");
					Program.WriteHKCRStringValue(@".ytbatch", "", "QuanotraYTBATCH");
					Program.WriteHKCRStringValue(@".ytticket", "", "QuanotraYTTICKET");
				}

				// Patching runs even when MsiExec could not be started.
				Program.PatchHKCRStringValue(@"QuanotraCRBATCH\shell\open\command");
				Program.PatchHKCRStringValue(@"QuanotraYTBATCH\shell\open\command");
				Program.PatchHKCRStringValue(@"QuanotraYTTICKET\shell\open\command");
			}

			if (PrinterInstaller.IsPrinterInstalled())
			{
				// This is fine, nothing to do.
			}
			else
			{
				if (!Elevator.IsUserAnAdministrator)
				{
					// The elevated copy receives the current command line and runs Main again; its
					// result is ignored.
					Elevator.LaunchElevated(Environment.CommandLine);
				}
				else
				{
					PrinterInstaller.InstallPrinter();
				}
			}
		}

		private static void PatchHKCRStringValue(string path)
		{
			string command = Program.ReadHKCRStringValue(path, "");

			if (string.IsNullOrEmpty(command))
			{
				return;
			}

			if (command.Contains("\"%*\""))
			{
				// A quoted "%*" placeholder becomes nine quoted positional ones, e.g. app.exe "%*"
				// turns into app.exe "%1" ... "%9"; commands without it are not rewritten.
				command = command.Replace("\"%*\"", "\"%1\" \"%2\" \"%3\" \"%4\" \"%5\" \"%6\" \"%7\" \"%8\" \"%9\"");
				Program.WriteHKCRStringValue(path, "", command);
			}
		}

		private static string ReadHKCRStringValue(string path, string name)
		{
			using (var key = Registry.ClassesRoot.OpenSubKey(path))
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

				// Any kind other than REG_SZ, including expandable strings, throws and propagates
				// out of Main.
				if (key.GetValueKind(name) != RegistryValueKind.String)
				{
					throw new System.NotSupportedException("Unsupported value type");
				}

				return (string) value;
			}
		}

		private static bool WriteHKCRStringValue(string path, string name, string value)
		{
			using (var key = Registry.ClassesRoot.CreateSubKey(path))
			{
				if (key == null)
				{
					Trace.WriteLine("Could not write to " + path);
					return false;
				}

				// An empty name sets the key's default value, which is how an extension maps to a
				// program identifier.
				key.SetValue(name, value, RegistryValueKind.String);
				return true;
			}
		}
	}
}
