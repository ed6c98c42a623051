/*
 * Wraps the VIX COM library to drive one VMware Workstation guest, chosen by MachineName under
 * VirtualMachineRootPath: reverting snapshots, copying files, creating directories, running
 * programs and powering off. Constructing the object connects to the local host at once through
 * the nested HostInstance, and Dispose disconnects it. Each operation resolves the guest through
 * HostInstance, which finds the machine's .vmx file, opens it once and caches the handle by that
 * path. Guest-side operations also power the machine on, wait for tools and log in with
 * AccountName and AccountPassword before acting. Every VIX job is waited on synchronously, and its
 * status code is turned into an exception by ProcessResult.
 */
using System.Diagnostics;

namespace Quanotra.Vix
{
	public class VirtualMachine : System.IDisposable
	{
		private readonly VixCOM.VixLibClass vixLib;
		/// <summary>
		/// Cache of opened machine handles keyed by full .vmx path, so each machine is opened once
		/// per host connection.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<string, VixCOM.IVM> virtualMachines;
		private readonly VirtualMachine.HostInstance host;

		private string accountName;
		private string accountPassword;
		private string virtualMachineRootPath;
		private string machineName;

		public VirtualMachine()
		{
			// vixLib must be assigned before host is created, because the HostInstance constructor
			// calls Connect through this instance's vixLib field.
			this.vixLib = new VixCOM.VixLibClass ();
			this.virtualMachines = new System.Collections.Generic.Dictionary<string, VixCOM.IVM> ();
			this.host = new VirtualMachine.HostInstance (this);
		}

		public string AccountName
		{
			get
			{
				return this.accountName;
			}
			set
			{
				this.accountName = value;
			}
		}

		public string AccountPassword
		{
			get
			{
				return this.accountPassword;
			}
			set
			{
				this.accountPassword = value;
			}
		}

		public string VirtualMachineRootPath
		{
			get
			{
				return this.virtualMachineRootPath;
			}
			set
			{
				this.virtualMachineRootPath = value;
			}
		}

		public string MachineName
		{
			get
			{
				return this.machineName;
			}
			set
			{
				this.machineName = value;
			}
		}

		public void RevertToSnapshot()
		{
			// Uses the plain lookup, which neither powers on nor logs in; the suppress flag keeps
			// VIX from powering the machine on after the revert.
			VixCOM.IVM vm = this.host.GetVirtualMachine (this.MachineName);
			VixCOM.ISnapshot snapshot;
			this.ProcessResult ("Could not retrieve virtual machine's snapshot!", vm.GetCurrentSnapshot (out snapshot));
			this.ProcessResult ("Error executing revert to snapshot command!", vm.RevertToSnapshot (snapshot, VixCOM.Constants.VIX_VMPOWEROP_SUPPRESS_SNAPSHOT_POWERON, null, null));
		}

		public void RevertToSnapshot(string snapshotName)
		{
			VixCOM.IVM vm = this.host.GetVirtualMachine (this.MachineName);
			VixCOM.ISnapshot snapshot;
			// A failed name lookup normally throws here, before the revert is attempted.
			this.ProcessResult ("Could not retrieve virtual machine's snapshot!", vm.GetNamedSnapshot (snapshotName, out snapshot));
			this.ProcessResult ("Error executing revert to snapshot command!", vm.RevertToSnapshot (snapshot, VixCOM.Constants.VIX_VMPOWEROP_SUPPRESS_SNAPSHOT_POWERON, null, null));
		}

		public void CopyFileFromHostToGuest(string hostPath, string guestPath)
		{
			// This overload powers the guest on, waits for tools and logs in on every call, not
			// only the first.
			VixCOM.IVM virtualMachine = this.host.GetVirtualMachine (this.MachineName, this.AccountName, this.AccountPassword);
			this.ProcessResult ("Error copying specified file!", virtualMachine.CopyFileFromHostToGuest (hostPath, guestPath, 0, null, null));
		}

		public void CopyFileFromGuestToHost(string guestPath, string hostPath)
		{
			VixCOM.IVM virtualMachine = this.host.GetVirtualMachine (this.MachineName, this.AccountName, this.AccountPassword);
			this.ProcessResult ("Error copying specified file!", virtualMachine.CopyFileFromGuestToHost (guestPath, hostPath, 0, null, null));
		}

		public void CreateDirectoryInGuest(string guestPath)
		{
			VixCOM.IVM virtualMachine = this.host.GetVirtualMachine (this.MachineName, this.AccountName, this.AccountPassword);
			this.ProcessResult ("Error creating specified directory!", virtualMachine.CreateDirectoryInGuest (guestPath, null, null));
		}

		public void RunProgramInGuest(string program, string cmdLine)
		{
			VixCOM.IVM virtualMachine = this.host.GetVirtualMachine (this.MachineName, this.AccountName, this.AccountPassword);
			this.ProcessResult ("Error executing specified program on virtual machine!", virtualMachine.RunProgramInGuest (program, cmdLine, 0, null, null));
		}

		public void PowerOn()
		{
			// Powering on happens as a side effect of the credentialed lookup, which also waits
			// for tools and logs in; the returned handle is not used.
			VixCOM.IVM virtualMachine = this.host.GetVirtualMachine (this.MachineName, this.AccountName, this.AccountPassword);
		}

		public void PowerOff()
		{
			// The plain lookup is enough here, since shutting down needs no guest login.
			VixCOM.IVM virtualMachine = this.host.GetVirtualMachine (this.MachineName);
			this.ProcessResult ("Error shutting down specifeid virtual machine!", virtualMachine.PowerOff (0, null));
		}

		public void Dispose()
		{
			this.host.Dispose ();
		}

		/// <summary>
		/// Turns a VIX status code into an exception carrying the caller's message and VIX's error
		/// text; a failing result of 15 is only written to debug output, and execution continues.
		/// </summary>
		private void ProcessResult(string errorMessage, ulong result)
		{
			if (this.vixLib.ErrorIndicatesFailure (result))
			{
				if (result == 15)
				{
					System.Diagnostics.Debug.WriteLine (errorMessage + "\nError: " + this.vixLib.GetErrorText (result, null));
				}
				else
				{
					throw new System.Exception (errorMessage + "\nError: " + this.vixLib.GetErrorText (result, null));
				}
			}
		}

		private void ProcessResult(string errorMessage, VixCOM.IJob job)
		{
			// Blocks until the job finishes and checks only its status code; no result properties
			// are read.
			this.ProcessResult (errorMessage, job.WaitWithoutResults ());
		}

		private string GetMachineDiskPath(string machineName)
		{
			// For example, MachineName "A" searches root\A and returns the first .vmx file found
			// there, or null if there is none.
			string machinePath = System.IO.Path.Combine (this.VirtualMachineRootPath, machineName);
			foreach (string file in System.IO.Directory.GetFiles (machinePath, "*.vmx"))
			{
				// The extra suffix test matters because a three-letter wildcard extension pattern
				// can also match longer extensions such as .vmxf.
				if (file.EndsWith (".vmx", System.StringComparison.OrdinalIgnoreCase))
				{
					return file;
				}
			}
			return null;
		}

		private VixCOM.IVM GetVirtualMachine(VixCOM.IHost host, string machineName)
		{
			string machineDisk = this.GetMachineDiskPath (machineName);
			VixCOM.IVM vm;
			if (this.virtualMachines.TryGetValue (machineDisk, out vm))
			{
				return vm;
			}
			VixCOM.IJob job = host.OpenVM (machineDisk, null);
			object properties = null;
			// Requests the job's result handle; properties comes back as an object array whose
			// first element is the opened machine.
			ulong vixFlag = job.Wait (new int[] { VixCOM.Constants.VIX_PROPERTY_JOB_RESULT_HANDLE }, ref properties);
			if (this.vixLib.ErrorIndicatesFailure (vixFlag))
			{
				throw new System.Exception ("Could not connect to specified Virtual Machine.\nError: " + this.vixLib.GetErrorText (vixFlag, null));
			}
			vm = properties == null ? null : ((object[]) properties)[0] as VixCOM.IVM;
			if (vm == null)
			{
				throw new System.Exception ("Could not obtain Virtual Machine!");
			}
			// The handle is stored only after a successful open, so a failed open is tried again
			// on the next call.
			this.virtualMachines[machineDisk] = vm;
			return vm;
		}

		#region HostInstance Class

		private class HostInstance : System.IDisposable
		{
			private readonly VirtualMachine wrapper;
			private readonly VixCOM.IHost host;

			public HostInstance(VirtualMachine wrapper)
			{
				this.wrapper = wrapper;
				// Connects synchronously to VMware Workstation on the local host (null host name,
				// port 0) with no credentials.
				VixCOM.IJob job = this.wrapper.vixLib.Connect (1, VixCOM.Constants.VIX_SERVICEPROVIDER_VMWARE_WORKSTATION, null, 0, null, null, 0, null, null);
				object properties = null;
				ulong vixFlag = job.Wait (new int[] { VixCOM.Constants.VIX_PROPERTY_JOB_RESULT_HANDLE }, ref properties);
				if (this.wrapper.vixLib.ErrorIndicatesFailure (vixFlag))
				{
					throw new System.Exception ("Could not connect to specified Virtual Server.\nError: " + this.wrapper.vixLib.GetErrorText (vixFlag, null));
				}
				VixCOM.IHost host = ((object[]) properties)[0] as VixCOM.IHost;
				if ((object) host == null)
				{
					throw new System.Exception ("Returned host is null!");
				}
				this.host = host;
			}

			public VixCOM.IHost Host
			{
				get
				{
					return this.host;
				}
			}

			public void Dispose()
			{
				// Only the host connection is closed; the wrapper's cached machine handles are
				// left as they are.
				this.host.Disconnect ();
			}

			public VixCOM.IVM GetVirtualMachine(string machineName)
			{
				return this.wrapper.GetVirtualMachine (this.host, machineName);
			}

			public VixCOM.IVM GetVirtualMachine(string machineName, string username, string password)
			{
				VixCOM.IVM virtualMachine = this.GetVirtualMachine (machineName);
				// Power-on launches the Workstation GUI so the guest is visible.
				this.wrapper.ProcessResult ("Error powering on specified virtual machine!", virtualMachine.PowerOn (VixCOM.Constants.VIX_VMPOWEROP_LAUNCH_GUI, null, null));
				// Waits up to 300 seconds for guest tools, which must be running before
				// LoginInGuest and the guest file and program operations can work.
				this.wrapper.ProcessResult ("Error waiting for tools in guest!", virtualMachine.WaitForToolsInGuest (300, null));
				this.wrapper.ProcessResult ("Error logging into specified virtual machine!", virtualMachine.LoginInGuest (username, password, 0, null));
				return virtualMachine;
			}
		}

		#endregion

	}
}
