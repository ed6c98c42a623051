/*
 * Installs and removes a PostScript-driven printer through the Windows spooler API. Installation
 * runs in a fixed order: find the spooler's driver directory for the detected architecture,
 * extract the matching embedded driver files there, register the driver under a constant name,
 * then add a printer that uses that driver on the FILE: port. The nested WindowsApi class holds
 * the P/Invoke declarations and the sequential-layout structures they marshal. The presence check
 * and uninstall both find the printer by opening it by name.
 */
namespace Quanotra.PostScriptPrinterInstaller
{
	using System;
	using System.Diagnostics;
	using System.Runtime.InteropServices;
	using System.IO;
	using System.Reflection;
	using System.Text;

	public static class PdfPrinter
	{
		public static bool InstallPdfPrinter(string printerName)
		{
			string pDirectory = PdfPrinter.GetPrinterDriverPath();
			Trace.WriteLine(string.Format("Driver directory: {0}", pDirectory));

			// Both the resource folder and the driver environment come from Is64Bit, so the copied
			// binaries and the registered environment agree.
			string driverSource = PdfPrinter.Is64Bit() ? "x64drivers" : "x86drivers";
			string resourceFolder = "Quanotra.PostScriptPrinterInstaller.Resources." + driverSource;

			PdfPrinter.CopyFiles(resourceFolder, pDirectory);

			WindowsApi.DRIVER_INFO_3 driverInfo = PdfPrinter.GetWindowsDriverInfo(PdfPrinter.QuanotraPdfPrinter);

			// Level 3 matches DRIVER_INFO_3; the result is only written to the trace, and the
			// printer is added either way.
			var installResult = WindowsApi.AddPrinterDriver(null, 3, driverInfo);
			Trace.WriteLine(string.Format("Installation result : {0:X8}", installResult));

			return PdfPrinter.InstallPrinter(printerName, PdfPrinter.QuanotraPdfPrinter, PdfPrinter.QuanotraPdfComment);
		}

		public static bool HasInstalledPdfPrinter(string printerName)
		{
			IntPtr pHandle;
			WindowsApi.PRINTER_DEFAULTS defaults = new WindowsApi.PRINTER_DEFAULTS()
			{
				DesiredAccess = WindowsApi.PRINTER_ALL_ACCESS,
			};

			// Opening by name is the only presence test; the handle is closed at once so it is not
			// held.
			if (WindowsApi.OpenPrinter(printerName, out pHandle, defaults))
			{
				WindowsApi.ClosePrinter(pHandle);
				return true;
			}
			else
			{
				return false;
			}
		}

		public static bool UninstallPdfPrinter(string printerName)
		{
			IntPtr pHandle;
			WindowsApi.PRINTER_DEFAULTS defaults = new WindowsApi.PRINTER_DEFAULTS()
			{
				DesiredAccess = WindowsApi.PRINTER_ALL_ACCESS,
			};

			if (WindowsApi.OpenPrinter (printerName, out pHandle, defaults))
			{
				var deleteResult = WindowsApi.DeletePrinter (pHandle);
				// The last error is captured before ClosePrinter, which could otherwise replace
				// it.
				var lastError = Marshal.GetLastWin32Error ();
				var closeResult = WindowsApi.ClosePrinter (pHandle);

				Trace.WriteLine(string.Format("UninstallPdfPrinter: DeletePrinter={0}, error code={1:X8}, ClosePrinter={2}", deleteResult, lastError, closeResult));

				// The driver registered at install time is removed after the printer that used it;
				// its result is not checked, and the method reports only whether DeletePrinter
				// succeeded.
				WindowsApi.DeletePrinterDriver (null, GetPrinterDriverEnvironment (), QuanotraPdfPrinter);
				return deleteResult;
			}
			else return false;
		}

		private static bool InstallPrinter(string printerName, string driverName, string comment)
		{
			WindowsApi.PRINTER_INFO_2 info = new WindowsApi.PRINTER_INFO_2()
			{
				pPrinterName      = printerName,
				pDriverName       = driverName,
				pPrintProcessor   = "WinPrint",
				pPortName         = "FILE:",
				pComment          = comment,
				pShareName        = null,
				pDatatype         = "RAW",
				Priority          = 1,
				DefaultPriority   = 1,
				Attributes        = 0,
			};

			// Level 2 selects PRINTER_INFO_2, and a null server name targets the local machine; a
			// zero handle means the printer was not added.
			var h = WindowsApi.AddPrinter(null, 2, info);

			if (h == IntPtr.Zero)
			{
				return false;
			}
			else
			{
				WindowsApi.ClosePrinter(h);
				return true;
			}
		}

		private static string GetPrinterDriverEnvironment()
		{
			// These are the spooler environment names for x64 and 32-bit x86 drivers.
			return PdfPrinter.Is64Bit() ? "Windows x64" : "Windows NT x86";
		}

		/// <summary>
		/// Gets the printer driver path where the drivers must be registered.
		/// </summary>
		/// <returns>The printer driver file path.</returns>
		private static string GetPrinterDriverPath()
		{
			var buffer = new StringBuilder(500);
			int size = 0;

			// The environment matches the driver files being copied; the size result and
			// return value are not checked, so a failure gives an empty path.
			WindowsApi.GetPrinterDriverDirectory(null, PdfPrinter.GetPrinterDriverEnvironment(), 1, buffer, buffer.Capacity, out size);

			return buffer.ToString();
		}

		private static void CopyFiles(string source, string target)
		{
			Assembly a = Assembly.GetExecutingAssembly();
			string[] resources = a.GetManifestResourceNames();

			for ( int i = 0; i < resources.Length; i++ )
			{
				string sourceResourceName = resources[i];

				if ( !sourceResourceName.StartsWith(source))
				{
					continue;
				}

				// Strips the folder prefix and its dot: with source ending in x64drivers, a
				// resource named ...x64drivers.PS5UI.DLL yields PS5UI.DLL, which GetFileName
				// leaves unchanged.
				string sourceRelativePath = sourceResourceName.Substring(source.Length + 1);

				string targetAbsolutePath = Path.Combine(target, Path.GetFileName(sourceRelativePath));

				// Files already in the driver directory are left alone, so a second run does not
				// overwrite them.
				if (File.Exists(targetAbsolutePath))
				{
					continue;
				}

				using (Stream stream = a.GetManifestResourceStream( sourceResourceName ))
				{
					byte[] data = new byte[stream.Length];
					stream.Read(data, 0, data.Length);
					File.WriteAllBytes(targetAbsolutePath, data);
				}
			}
		}

		private static bool Is64Bit()
		{
			// An 8-byte pointer means a 64-bit process; otherwise a 32-bit process counts as
			// 64-bit only when it runs under WOW64.
			return IntPtr.Size == 8 || Is32BitProcessOn64BitProcessor();
		}

		private static bool Is32BitProcessOn64BitProcessor()
		{
			bool retVal;

			PdfPrinter.WindowsApi.IsWow64Process (Process.GetCurrentProcess ().Handle, out retVal);

			return retVal;
		}

		private static WindowsApi.DRIVER_INFO_3 GetWindowsDriverInfo(string driverName)
		{
			// The driver, config, data and help entries are bare names matching files copied into
			// the driver directory; pDependentFiles is a multi-string list, so an extra null marks
			// its empty terminating entry.
			return new WindowsApi.DRIVER_INFO_3
			{
				cVersion           = 3,
				pDependentFiles    = "PSCRIPT.NTF\0\0",
				pConfigFile        = "PS5UI.DLL",
				pDriverPath        = "PSCRIPT5.DLL",
				pEnvironment       = GetPrinterDriverEnvironment(),
				pHelpFile          = "PSCRIPT.HLP",
				pDataFile          = "QUANOTRA1.PPD",
				pName              = driverName,
				pDefaultDataType   = "RAW",
				pMonitorName       = "",
			};
		}
		
		private static class WindowsApi
		{
			public const int PRINTER_ACCESS_ADMINISTER = 0x00000004;
			public const int PRINTER_ACCESS_USE = 0x00000008;
			public const int STANDARD_RIGHTS_REQUIRED = 0x000F0000;
			/// <summary>
			/// Combines to 0x000F000C: the standard required rights plus administer and use access.
			/// </summary>
			public const int PRINTER_ALL_ACCESS = STANDARD_RIGHTS_REQUIRED | PRINTER_ACCESS_ADMINISTER | PRINTER_ACCESS_USE;


			[DllImport ( "kernel32.dll", SetLastError = true )]
			public static extern bool IsWow64Process([In] IntPtr hProcess, out bool lpSystemInfo);


			/// <summary>
			/// CharSet.Auto selects the Unicode entry points on NT-based Windows, consistent with
			/// the structures' string fields.
			/// </summary>
			[DllImport ( "winspool.drv", CharSet = CharSet.Auto, SetLastError = true )]
			public static extern int AddPrinterDriver(string pName, int level, DRIVER_INFO_3 pDriverInfo);


			[DllImport ( "winspool.drv", CharSet = CharSet.Auto, SetLastError = true )]
			public static extern int DeletePrinterDriver(string pName, string pEnvironment, string pDriverName);

			[DllImport ( "winspool.drv", CharSet = CharSet.Auto, SetLastError = true )]
			public static extern int GetPrinterDriverDirectory(string pName, string pEnvironment, int level, [Out] StringBuilder pDriverDirectory, int cbBuf, out int pcbNeeded);


			[DllImport ( "winspool.drv", CharSet = CharSet.Auto, SetLastError = true )]
			public static extern IntPtr AddPrinter(string pName, uint Level, [In] PRINTER_INFO_2 pPrinter);

			[DllImport ( "winspool.drv", CharSet = CharSet.Auto, SetLastError = true )]
			public static extern bool OpenPrinter(string printerName, out IntPtr handle, PRINTER_DEFAULTS printerDefaults);

			[DllImport ( "winspool.drv", CharSet = CharSet.Auto, SetLastError = true )]
			public static extern bool ClosePrinter(IntPtr handle);

			[DllImport ( "winspool.drv", CharSet = CharSet.Auto, SetLastError = true )]
			public static extern bool DeletePrinter(IntPtr handle);


			/// <summary>
			/// Being a class, it is marshalled as a pointer to the structure; pDataType and
			/// pDevMode stay null, so only DesiredAccess carries a value.
			/// </summary>
			[StructLayout ( LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto )]
			public class PRINTER_DEFAULTS
			{
				public string pDataType;
				public DEVMODE pDevMode;
				public int DesiredAccess;
			}

			/// <summary>
			/// Empty placeholder, only ever left null inside PRINTER_DEFAULTS.
			/// </summary>
			[StructLayout ( LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto )]
			public class DEVMODE
			{
			}

			/// <summary>
			/// Field order must follow the native DRIVER_INFO_3 layout exactly, since sequential
			/// layout marshals members in declaration order.
			/// </summary>
			[StructLayout ( LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto )]
			public class DRIVER_INFO_3
			{
				public int cVersion;
				public string pName;
				public string pEnvironment;
				public string pDriverPath;
				public string pDataFile;
				public string pConfigFile;
				public string pHelpFile;
				public string pDependentFiles;
				public string pMonitorName;
				public string pDefaultDataType;
			}

			/// <summary>
			/// Mirrors the native PRINTER_INFO_2 field order; unset pointers stay IntPtr.Zero and
			/// unset strings marshal as null.
			/// </summary>
			[StructLayout ( LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto )]
			public class PRINTER_INFO_2
			{
				public string pServerName;
				public string pPrinterName;
				public string pShareName;
				public string pPortName;
				public string pDriverName;
				public string pComment;
				public string pLocation;
				public IntPtr pDevMode;
				public string pSepFile;
				public string pPrintProcessor;
				public string pDatatype;
				public string pParameters;
				public IntPtr pSecurityDescriptor;
				public uint Attributes;
				public uint Priority;
				public uint DefaultPriority;
				public uint StartTime;
				public uint UntilTime;
				public uint Status;
				public uint cJobs;
				public uint AveragePPM;
			}
		}



		/// <summary>
		/// Serves as the registered driver name, the printer's driver and the name given to
		/// DeletePrinterDriver, so all three stay in step.
		/// </summary>
		private const string QuanotraPdfPrinter = "Quanotra PDF Printer";
		private const string QuanotraPdfComment = "Quanotra PDF YellowTools Suite Printer";
	}
}
