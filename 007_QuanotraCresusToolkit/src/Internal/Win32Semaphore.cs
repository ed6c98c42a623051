/*
 * Declares kernel32 imports to create a semaphore with given initial and maximum counts and to
 * close the returned handle; SetLastError keeps the Win32 error code readable after a call.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace Quanotra.CresusToolkit.Internal
{
	internal static class Win32Semaphore
	{
		[DllImport ("kernel32.dll", SetLastError = true)]
		public static extern IntPtr CreateSemaphore(
			IntPtr securityAttributes,
			Int32 initialCount,
			Int32 maximumCount,
			String name);

		[DllImport ("kernel32.dll", SetLastError = true)]
		public static extern void CloseHandle(IntPtr handle);
	}
}
