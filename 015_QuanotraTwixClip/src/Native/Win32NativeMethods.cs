using Microsoft.Win32.SafeHandles;
using System;
using System.Runtime.InteropServices;

namespace Quanotra.TwixClip.Native
{
	/// <summary>
	/// The Win32 calls that read and write the TwixClip adapter's USB endpoint. CharSet.Auto hands the
	/// device path over as UTF-16 on Windows (CreateFileW) and as UTF-8 under Mono.
	/// </summary>
	internal static class Win32NativeMethods
	{
		public const uint GENERIC_READ  = 0x80000000u;
		public const uint GENERIC_WRITE = 0x40000000u;
		public const uint OPEN_EXISTING = 3u;

		[DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern SafeFileHandle CreateFile(string fileName, uint desiredAccess, uint shareMode, IntPtr securityAttributes, uint creationDisposition, uint flagsAndAttributes, IntPtr templateFile);

		[DllImport("kernel32.dll", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool WriteFile(SafeFileHandle file, byte[] buffer, int numberOfBytesToWrite, ref int numberOfBytesWritten, IntPtr overlapped);

		[DllImport("kernel32.dll", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool ReadFile(SafeFileHandle file, [Out] byte[] buffer, int numberOfBytesToRead, ref int numberOfBytesRead, IntPtr overlapped);

		[DllImport("kernel32.dll", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool CloseHandle(SafeFileHandle handle);
	}
}
