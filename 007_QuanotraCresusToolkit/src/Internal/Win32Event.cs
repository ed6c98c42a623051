/*
 * Wraps a handle this object doesn't own, such as a process handle, as a WaitHandle so it can be
 * waited on. Because ownership is refused, disposing never closes the underlying handle.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Microsoft.Win32.SafeHandles;

namespace Quanotra.CresusToolkit.Internal
{
	/// <summary>
	/// Represents a Windows Event (aka a Windows Kernel Object)
	/// </summary>
	public class Win32Event : WaitHandle
	{
		public Win32Event(IntPtr handle)
			: base ()
		{
			base.SafeWaitHandle = new SafeWaitHandle (handle, false);
		}

		public Win32Event(Process process)
			: this (process.Handle)
		{
		}

		protected override void Dispose(bool explicitDisposing)
		{
			if (explicitDisposing)
			{
				this.SafeWaitHandle = null;
			}
			base.Dispose (explicitDisposing);
		}
	}
}
