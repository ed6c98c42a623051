/*
 * Runs the installer executable under mono as a child process and checks what it leaves on disk,
 * so the tests see the program's real output and not a mocked API. Run sets the child's
 * environment so that the registry, the spool folder and msiexec all resolve into the test's
 * temporary root, then returns standard output after requiring exit code 0. KeyFile maps a key
 * path such as "ClassesRoot\X" to the values.xml file Mono keeps for it; Seed writes that file and
 * Value reads it, which lets tests plant and check registry values without the registry API. xUnit
 * builds a new instance per test, so each test gets its own root, and Dispose deletes it.
 */
namespace Quanotra.Tests.Installer
{
	using System;
	using System.Diagnostics;
	using System.IO;
	using System.Linq;
	using System.Runtime.CompilerServices;
	using System.Security;
	using System.Xml.Linq;
	using Xunit;

	/// <summary>
	/// Runs the printer installer as a user or an installer host does, as a child process on a registry
	/// (MONO_REGISTRY_PATH) and a spool folder (WINSPOOL_DIR) of the test's own. Tests run as root, so the
	/// program sees itself as an administrator.
	/// </summary>
	public sealed class PrinterInstallerTests : IDisposable
	{
		/// <summary>
		/// Hive and key where the count is kept; KeyFile splits it at the first backslash into the
		/// hive folder "LocalMachine" and the key path below it.
		/// </summary>
		private const string CountKey = @"LocalMachine\SOFTWARE\Quanotra\Quanotra PDF Printer";
		// CodeBase: the build output, where the program's .config and stand-ins are (the runner may shadow-copy).
		private static readonly string Exe = new Uri(typeof(Quanotra.PostScriptPrinterInstaller.Program).Assembly.CodeBase).LocalPath;
		/// <summary>
		/// The Guid in "N" form makes the folder name unique per instance, so tests never see each
		/// other's registry or spool.
		/// </summary>
		private readonly string root = Path.Combine(Path.GetTempPath(), "installer-" + Guid.NewGuid().ToString("N"));

		public PrinterInstallerTests() => Directory.CreateDirectory(this.root);

		/// <summary>
		/// Recursive, so the registry, the spool and msiexec.log written during the test all go
		/// with it.
		/// </summary>
		public void Dispose() => Directory.Delete(this.root, true);

		private string Spool => Path.Combine(this.root, "spool");
		private string Registry => Path.Combine(this.root, "registry");
		/// <summary>
		/// The file the installer writes for the print queue named PostScript.
		/// </summary>
		private string Printer => Path.Combine(this.Spool, "printers", "PostScript");

		[Fact]
		public void Install_AddsDriverAndQueue_AndCountsInHklm()
		{
			Assert.Contains("PostScript printer is being installed", this.Run(Exe, ""));

			string printer = File.ReadAllText(this.Printer);
			// The trailing "\n" checks that the whole value ends the line, not merely that it
			// starts with the expected text.
			Assert.Contains("Driver=Quanotra PDF Printer\n", printer);
			Assert.Contains("Port=FILE:\n", printer);
			string drivers = Path.Combine(this.Spool, "drivers", "x64");
			Assert.Contains("DriverPath=PSCRIPT5.DLL\n", File.ReadAllText(Path.Combine(drivers, "Quanotra PDF Printer.driver")));
			Assert.All(new[] { "PSCRIPT5.DLL", "PS5UI.DLL", "PSCRIPT.NTF", "PSCRIPT.HLP", "QUANOTRA1.PPD" }, f => Assert.True(File.Exists(Path.Combine(drivers, f))));
			Assert.Equal("1", this.Value(CountKey, "InstallCount"));
		}

		[Fact]
		public void SecondRun_FindsThePrinter_AndLeavesIt()
		{
			this.Run(Exe, "");
			// Drops the whole LocalMachine hive but keeps the spool, so the second run can only
			// find the printer through the spool; a null count then shows that it neither
			// installed nor counted again.
			Directory.Delete(Path.Combine(this.Registry, "LocalMachine"), true);

			Assert.DoesNotContain("being installed", this.Run(Exe, ""));
			Assert.Null(this.Value(CountKey, "InstallCount"));
		}

		[Fact]
		public void UninstallOldMsi_RunsMsiExec_AndRewritesOpenCommands()
		{
			// One command uses "%*" and one is already in the "%1" form, so the run must rewrite
			// the first and leave the second alone.
			this.Seed(@"ClassesRoot\QuanotraCRBATCH\shell\open\command", "\"yt.exe\" \"%*\"");
			this.Seed(@"ClassesRoot\QuanotraYTBATCH\shell\open\command", "\"yt.exe\" \"%1\"");

			this.Run(Exe, "-uninstall-old-msi");

			// The msiexec found first on PATH is the one under stubs/MsiExec, and this file holds
			// the arguments it was called with: a quiet removal of that product code.
			Assert.Equal("/quiet /x {B23A0252-C928-4F12-8CEC-B65CBF96E2E2}\n", File.ReadAllText(Path.Combine(this.root, "msiexec.log")));
			Assert.Equal("QuanotraCRBATCH", this.Value(@"ClassesRoot\.crbatch", ""));
			// "%*" becomes the nine arguments %1 to %9, each quoted; the key that was never seeded
			// stays absent, and the option also installs the printer.
			Assert.Equal("\"yt.exe\" \"%1\" \"%2\" \"%3\" \"%4\" \"%5\" \"%6\" \"%7\" \"%8\" \"%9\"", this.Value(@"ClassesRoot\QuanotraCRBATCH\shell\open\command", ""));
			Assert.Equal("\"yt.exe\" \"%1\"", this.Value(@"ClassesRoot\QuanotraYTBATCH\shell\open\command", ""));
			Assert.Null(this.Value(@"ClassesRoot\QuanotraYTTICKET\shell\open\command", ""));
			Assert.True(File.Exists(this.Printer));
		}

		[Fact]
		public void InstallerHost_OnAfterInstall_InstallsThePrinterOnce()
		{
			// installutil reads an argument that starts with '/' as an option: it is given the bare file name.
			string installUtil = Path.Combine(Path.GetDirectoryName(typeof(object).Assembly.Location), "installutil.exe");
			// The executable's own folder is the working directory, so installutil finds it by its
			// bare name.
			string folder = Path.GetDirectoryName(Exe), name = Path.GetFileName(Exe);

			// Two runs in a row: the first installs, the second only reports the printer already
			// present.
			Assert.Contains("PostScript printer is being installed", this.Run(installUtil, name, folder));
			Assert.True(File.Exists(this.Printer));
			Assert.Contains("PostScript printer already installed", this.Run(installUtil, name, folder));
		}

		private string Run(string program, string arguments, string folder = null)
		{
			// Only the program path is quoted, so a path with spaces stays one argument; the
			// arguments are passed as given.
			var start = new ProcessStartInfo("mono", "\"" + program + "\" " + arguments)
			{
				UseShellExecute        = false,
				RedirectStandardOutput = true,
				WorkingDirectory       = folder ?? this.root,
			};
			start.EnvironmentVariables["WINSPOOL_DIR"] = this.Spool;
			start.EnvironmentVariables["MONO_REGISTRY_PATH"] = this.Registry;
			// Sends the program's Trace output to standard output, where the asserts look for the
			// install messages.
			start.EnvironmentVariables["MONO_TRACE_LISTENER"] = "Console.Out";
			// Puts the msiexec under stubs first on PATH, with the Unix ':' separator.
			start.EnvironmentVariables["PATH"] = Path.Combine(Repository(), "stubs", "MsiExec") + ":" + Environment.GetEnvironmentVariable("PATH");

			using (var process = Process.Start(start))
			{
				// Reading all output before WaitForExit keeps the child from blocking on a full
				// pipe.
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				// On a non-zero exit the failure message carries the program's output.
				Assert.True(process.ExitCode == 0, program + ": " + output);
				return output;
			}
		}

		/// <summary>
		/// CallerFilePath gives this source file's path at compile time; two levels up from
		/// tests/Installer is the repository root.
		/// </summary>
		private static string Repository([CallerFilePath] string source = null) => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(source), "..", ".."));

		// Mono keeps a hive as a folder, each key in it as a folder named in lower case, its values in values.xml.
		private string KeyFile(string key)
		{
			// Splitting into at most two parts keeps the rest of the path together; a key without
			// a backslash leaves no parts[1]. Example:
			// "ClassesRoot\QuanotraCRBATCH\shell\open\command" gives
			// registry/ClassesRoot/quanotracrbatch/shell/open/command/values.xml.
			string[] parts = key.Split(new[] { '\\' }, 2);
			return Path.Combine(this.Registry, parts[0], parts[1].ToLowerInvariant().Replace('\\', '/'), "values.xml");
		}

		private void Seed(string key, string value)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(this.KeyFile(key)));
			// Overwrites the key's values.xml with a single unnamed string value; Escape turns
			// quotes and angle brackets into XML entities.
			File.WriteAllText(this.KeyFile(key), "<values><value name=\"\" type=\"string\">" + SecurityElement.Escape(value) + "</value></values>");
		}

		private string Value(string key, string name)
		{
			string file = this.KeyFile(key);
			// A missing key file or a missing value both give null; the name "" selects the key's
			// default value.
			return File.Exists(file) ? XDocument.Load(file).Root.Elements("value").FirstOrDefault(v => (string) v.Attribute("name") == name)?.Value : null;
		}
	}
}
