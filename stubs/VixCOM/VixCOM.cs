// Stand-in for the VIX COM library of the virtual-machine host program, which can't be had here: a plain host
// that runs no machine, with only the members that Quanotra.Vix (016 VirtualMachine) calls. A virtual machine is
// the folder of its .vmx file, and each job does its work on that folder:
//   <name>.vmx          key = "value" lines; guest.user and guest.password are the guest's account
//   power               "on" or "off" (no file: off)
//   guest/              the guest's disk, a folder per drive: C:\a\b.txt is guest/C/a/b.txt
//   snapshots/<name>/   a copy of guest/; the file snapshots/current names the current snapshot
//   vix-run.log         a "program arguments" line per program run in the guest (the program is only recorded)
// A job is done when it is made; Wait gives its error code (0: done) and VixLibClass.GetErrorText its text. The
// codes are this stand-in's; 15, which VirtualMachine only logs, is a guest directory that exists already.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace VixCOM
{
	public interface ICallback
	{
	}

	public interface ISnapshot
	{
	}

	public interface IJob
	{
		ulong Wait(int[] propertyIds, ref object results);
		ulong WaitWithoutResults();
	}

	public interface IHost
	{
		IJob OpenVM(string vmxFilePathName, ICallback jobDoneCallback);
		void Disconnect();
	}

	public interface IVM
	{
		IJob PowerOn(int powerOnOptions, object propertyList, ICallback jobDoneCallback);
		IJob PowerOff(int powerOffOptions, ICallback jobDoneCallback);
		IJob WaitForToolsInGuest(int timeoutInSeconds, ICallback jobDoneCallback);
		IJob LoginInGuest(string userName, string password, int options, ICallback jobDoneCallback);
		IJob CopyFileFromHostToGuest(string hostPathName, string guestPathName, int options, object propertyList, ICallback jobDoneCallback);
		IJob CopyFileFromGuestToHost(string guestPathName, string hostPathName, int options, object propertyList, ICallback jobDoneCallback);
		IJob CreateDirectoryInGuest(string pathName, object propertyList, ICallback jobDoneCallback);
		IJob RunProgramInGuest(string guestProgramName, string commandLineArgs, int options, object propertyList, ICallback jobDoneCallback);
		ulong GetCurrentSnapshot(out ISnapshot snapshot);
		ulong GetNamedSnapshot(string name, out ISnapshot snapshot);
		IJob RevertToSnapshot(ISnapshot snapshot, int options, object propertyList, ICallback jobDoneCallback);
	}

	public static class Constants
	{
		public const int VIX_PROPERTY_JOB_RESULT_HANDLE = 3010;
		public const int VIX_SERVICEPROVIDER_VMWARE_WORKSTATION = 3;
		public const int VIX_VMPOWEROP_LAUNCH_GUI = 0x0200;
		public const int VIX_VMPOWEROP_SUPPRESS_SNAPSHOT_POWERON = 0x0080;
	}

	public class VixLibClass
	{
		internal const ulong NotConnected = 1;
		internal const ulong NotRunning = 2;
		internal const ulong NotLoggedIn = 3;
		internal const ulong NotFound = 4;
		internal const ulong WrongLogin = 5;
		internal const ulong NoSnapshot = 6;
		internal const ulong AlreadyExists = 15;

		private static readonly Dictionary<ulong, string> texts = new Dictionary<ulong, string>
		{
			{ 0, "The operation was successful" },
			{ NotConnected, "The host is not connected" },
			{ NotRunning, "The virtual machine needs to be powered on" },
			{ NotLoggedIn, "A guest operation needs a login in the guest" },
			{ NotFound, "A file was not found" },
			{ WrongLogin, "Invalid user name or password for the guest" },
			{ NoSnapshot, "The snapshot was not found" },
			{ AlreadyExists, "The file already exists" },
		};

		/// <summary>
		/// Connects to the host on this machine, where the virtual machines are folders.
		/// </summary>
		public IJob Connect(int apiVersion, int hostType, string hostName, int hostPort, string userName, string password, int options, object propertyList, ICallback jobDoneCallback)
		{
			return new Job (0, new Host ());
		}

		public bool ErrorIndicatesFailure(ulong err)
		{
			return err != 0;
		}

		public string GetErrorText(ulong err, string locale)
		{
			string text;
			return VixLibClass.texts.TryGetValue (err, out text) ? text : "Unknown error";
		}
	}

	internal class Job : IJob
	{
		private readonly ulong error;
		private readonly object result;

		public Job(ulong error, object result = null)
		{
			this.error = error;
			this.result = result;
		}

		public ulong Wait(int[] propertyIds, ref object results)
		{
			results = propertyIds.Select (x => x == Constants.VIX_PROPERTY_JOB_RESULT_HANDLE ? this.result : null).ToArray ();
			return this.error;
		}

		public ulong WaitWithoutResults()
		{
			return this.error;
		}
	}

	internal class Host : IHost
	{
		private bool connected = true;

		public IJob OpenVM(string vmxFilePathName, ICallback jobDoneCallback)
		{
			if (!this.connected)
			{
				return new Job (VixLibClass.NotConnected);
			}
			return File.Exists (vmxFilePathName) ? new Job (0, new VM (vmxFilePathName)) : new Job (VixLibClass.NotFound);
		}

		public void Disconnect()
		{
			this.connected = false;
		}
	}

	internal class VM : IVM
	{
		private readonly string vmx;
		private readonly string folder;
		private readonly string guest;
		private bool loggedIn;

		public VM(string vmx)
		{
			this.vmx = vmx;
			this.folder = Path.GetDirectoryName (vmx);
			this.guest = Path.Combine (this.folder, "guest");
		}

		private string PowerFile => Path.Combine (this.folder, "power");

		private string CurrentFile => Path.Combine (this.folder, "snapshots", "current");

		private bool IsOn => File.Exists (this.PowerFile) && File.ReadAllText (this.PowerFile).Trim () == "on";

		public IJob PowerOn(int powerOnOptions, object propertyList, ICallback jobDoneCallback)
		{
			File.WriteAllText (this.PowerFile, "on\n");
			return new Job (0);
		}

		public IJob PowerOff(int powerOffOptions, ICallback jobDoneCallback)
		{
			File.WriteAllText (this.PowerFile, "off\n");
			this.loggedIn = false;
			return new Job (0);
		}

		public IJob WaitForToolsInGuest(int timeoutInSeconds, ICallback jobDoneCallback)
		{
			// The guest's tools run as soon as the machine is on.
			return new Job (this.IsOn ? 0 : VixLibClass.NotRunning);
		}

		public IJob LoginInGuest(string userName, string password, int options, ICallback jobDoneCallback)
		{
			if (!this.IsOn)
			{
				return new Job (VixLibClass.NotRunning);
			}
			this.loggedIn = userName == this.Setting ("guest.user") && password == this.Setting ("guest.password");
			return new Job (this.loggedIn ? 0 : VixLibClass.WrongLogin);
		}

		public IJob CopyFileFromHostToGuest(string hostPathName, string guestPathName, int options, object propertyList, ICallback jobDoneCallback)
		{
			return this.InGuest (() => VM.CopyFile (hostPathName, this.GuestPath (guestPathName)));
		}

		public IJob CopyFileFromGuestToHost(string guestPathName, string hostPathName, int options, object propertyList, ICallback jobDoneCallback)
		{
			return this.InGuest (() => VM.CopyFile (this.GuestPath (guestPathName), hostPathName));
		}

		public IJob CreateDirectoryInGuest(string pathName, object propertyList, ICallback jobDoneCallback)
		{
			string path = this.GuestPath (pathName);
			return this.InGuest (() =>
			{
				if (Directory.Exists (path))
				{
					return VixLibClass.AlreadyExists;
				}
				Directory.CreateDirectory (path);
				return 0;
			});
		}

		public IJob RunProgramInGuest(string guestProgramName, string commandLineArgs, int options, object propertyList, ICallback jobDoneCallback)
		{
			return this.InGuest (() =>
			{
				if (!File.Exists (this.GuestPath (guestProgramName)))
				{
					return VixLibClass.NotFound;
				}
				File.AppendAllText (Path.Combine (this.folder, "vix-run.log"), guestProgramName + " " + commandLineArgs + Environment.NewLine);
				return 0;
			});
		}

		public ulong GetCurrentSnapshot(out ISnapshot snapshot)
		{
			return this.GetNamedSnapshot (File.Exists (this.CurrentFile) ? File.ReadAllText (this.CurrentFile).Trim () : null, out snapshot);
		}

		public ulong GetNamedSnapshot(string name, out ISnapshot snapshot)
		{
			snapshot = null;
			if (string.IsNullOrEmpty (name) || !Directory.Exists (Path.Combine (this.folder, "snapshots", name)))
			{
				return VixLibClass.NoSnapshot;
			}
			snapshot = new Snapshot (name);
			return 0;
		}

		/// <summary>
		/// Puts the snapshot's copy of the disk back in place of guest/ and makes it the current snapshot; the
		/// power state stays as it is.
		/// </summary>
		public IJob RevertToSnapshot(ISnapshot snapshot, int options, object propertyList, ICallback jobDoneCallback)
		{
			string name = ((Snapshot) snapshot).Name;
			if (Directory.Exists (this.guest))
			{
				Directory.Delete (this.guest, true);
			}
			VM.CopyFolder (Path.Combine (this.folder, "snapshots", name), this.guest);
			File.WriteAllText (this.CurrentFile, name + "\n");
			return new Job (0);
		}

		private IJob InGuest(Func<ulong> work)
		{
			return new Job (!this.IsOn ? VixLibClass.NotRunning : !this.loggedIn ? VixLibClass.NotLoggedIn : work ());
		}

		private string GuestPath(string guestPathName)
		{
			string[] names = guestPathName.Replace (":", "").Split (new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
			return Path.Combine (this.guest, Path.Combine (names));
		}

		private string Setting(string key)
		{
			foreach (string line in File.ReadAllLines (this.vmx))
			{
				string[] pair = line.Split (new[] { '=' }, 2);
				if (pair.Length == 2 && pair[0].Trim () == key)
				{
					return pair[1].Trim ().Trim ('"');
				}
			}
			return null;
		}

		private static ulong CopyFile(string source, string target)
		{
			if (!File.Exists (source) || !Directory.Exists (Path.GetDirectoryName (target)))
			{
				return VixLibClass.NotFound;
			}
			File.Copy (source, target, true);
			return 0;
		}

		private static void CopyFolder(string source, string target)
		{
			Directory.CreateDirectory (target);
			foreach (string file in Directory.GetFiles (source))
			{
				File.Copy (file, Path.Combine (target, Path.GetFileName (file)));
			}
			foreach (string folder in Directory.GetDirectories (source))
			{
				VM.CopyFolder (folder, Path.Combine (target, Path.GetFileName (folder)));
			}
		}

		private class Snapshot : ISnapshot
		{
			public Snapshot(string name)
			{
				this.Name = name;
			}

			public string Name { get; }
		}
	}
}
