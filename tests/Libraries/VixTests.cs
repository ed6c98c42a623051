/*
 * Tests the virtual machine wrapper against a host emulated in a temporary folder that the
 * constructor builds. The folder holds a machine with its configuration and guest credentials, a
 * guest disk, two snapshots and the name of the current snapshot. Power state, guest program runs
 * and reverts show up as files in that folder. Each test opens a machine, with credentials or
 * without them where the operation needs none, and disposes it in a using block. Dispose deletes
 * the whole folder.
 */
using System;
using System.IO;
using Quanotra.Vix;
using Xunit;

namespace Quanotra.Tests.Libraries
{
	public class VixTests : IDisposable
	{
		// The VIX stand-in's host: a machine "xp" is the folder of its .vmx, its guest disk is guest/ and a snapshot
		// is a copy of guest/ under snapshots/.
		private readonly string root = Path.Combine (Path.GetTempPath (), "vix-" + Guid.NewGuid ().ToString ("N"));

		public VixTests()
		{
			this.Write ("C/Windows/notepad.exe", "");
			this.Write ("xp.vmx", "displayName = \"xp\"\nguest.user = \"admin\"\nguest.password = \"secret\"\n");
			this.Write ("snapshots/clean/C/Windows/notepad.exe", "");
			this.Write ("snapshots/tools/C/tools/setup.exe", "");
			this.Write ("snapshots/current", "clean\n");
		}

		public void Dispose()
		{
			Directory.Delete (this.root, true);
		}

		/// <summary>
		/// A path in the machine's folder; "C/..." is on the guest's disk.
		/// </summary>
		private string Machine(string path)
		{
			// Example: 'C/in/report.txt' maps to root/xp/guest/C/in/report.txt, while 'power' maps
			// to root/xp/power.
			return Path.Combine (this.root, "xp", path.StartsWith ("C/") ? "guest/" + path : path);
		}

		private void Write(string path, string text)
		{
			// Parent folders are created first, because snapshot paths are nested several levels
			// deep.
			Directory.CreateDirectory (Path.GetDirectoryName (this.Machine (path)));
			File.WriteAllText (this.Machine (path), text);
		}

		/// <summary>
		/// The default password matches guest.password in xp.vmx; passing another one produces the
		/// login failure in the last test.
		/// </summary>
		private VirtualMachine Open(string password = "secret")
		{
			return new VirtualMachine { VirtualMachineRootPath = this.root, MachineName = "xp", AccountName = "admin", AccountPassword = password };
		}

		[Fact]
		public void FilesGoToTheGuestAndBackAndProgramsRunThere()
		{
			string hostFile = Path.Combine (this.root, "report.txt");
			File.WriteAllText (hostFile, "totals");
			using (VirtualMachine vm = this.Open ())
			{
				vm.PowerOn ();
				// The host records the power state in the machine folder's power file.
				Assert.Equal ("on", File.ReadAllText (this.Machine ("power")).Trim ());
				vm.CreateDirectoryInGuest (@"C:\in");
				// The directory exists now: the host answers 15, which VirtualMachine only logs.
				vm.CreateDirectoryInGuest (@"C:\in");
				vm.CopyFileFromHostToGuest (hostFile, @"C:\in\report.txt");
				Assert.Equal ("totals", File.ReadAllText (this.Machine ("C/in/report.txt")));
				vm.RunProgramInGuest (@"C:\Windows\notepad.exe", @"C:\in\report.txt");
				// The run log holds the program and its argument, separated by a space.
				Assert.Equal (@"C:\Windows\notepad.exe C:\in\report.txt", File.ReadAllText (this.Machine ("vix-run.log")).Trim ());
				vm.CopyFileFromGuestToHost (@"C:\in\report.txt", hostFile + ".back");
				Assert.Equal ("totals", File.ReadAllText (hostFile + ".back"));
				vm.PowerOff ();
				Assert.Equal ("off", File.ReadAllText (this.Machine ("power")).Trim ());
			}
		}

		[Fact]
		public void RevertGoesBackToTheCurrentOrTheNamedSnapshotWithoutCredentials()
		{
			using (VirtualMachine vm = this.Open ())
			{
				vm.CreateDirectoryInGuest (@"C:\in");
			}
			// No account is set, because reverting needs no guest login.
			using (VirtualMachine vm = new VirtualMachine { VirtualMachineRootPath = this.root, MachineName = "xp" })
			{
				vm.RevertToSnapshot ();
				// Reverting to the current snapshot, 'clean', discards the directory created above
				// and keeps notepad.
				Assert.False (Directory.Exists (this.Machine ("C/in")));
				Assert.True (File.Exists (this.Machine ("C/Windows/notepad.exe")));
				vm.RevertToSnapshot ("tools");
				Assert.True (File.Exists (this.Machine ("C/tools/setup.exe")));
				// The named snapshot replaces the whole guest disk, so files that are not in it
				// disappear.
				Assert.False (File.Exists (this.Machine ("C/Windows/notepad.exe")));
				// After a revert the machine reports power on.
				Assert.Equal ("on", File.ReadAllText (this.Machine ("power")).Trim ());
			}
		}

		[Fact]
		public void HostErrorsComeBackWithTheirText()
		{
			using (VirtualMachine vm = this.Open ("wrong"))
			{
				// Errors come back as a plain Exception whose message joins the wrapper's text and
				// the host's error text with a newline.
				Exception login = Assert.Throws<Exception> (() => vm.CopyFileFromGuestToHost (@"C:\Windows\notepad.exe", Path.Combine (this.root, "n.exe")));
				Assert.Equal ("Error logging into specified virtual machine!\nError: Invalid user name or password for the guest", login.Message);
				Exception snapshot = Assert.Throws<Exception> (() => vm.RevertToSnapshot ("missing"));
				Assert.Equal ("Could not retrieve virtual machine's snapshot!\nError: The snapshot was not found", snapshot.Message);
				// Shutting down needs no guest login.
				vm.PowerOff ();
				Assert.Equal ("off", File.ReadAllText (this.Machine ("power")).Trim ());
			}
		}
	}
}
