namespace Quanotra.PostScriptPrinterInstaller
{
	using System.Diagnostics;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	/// <summary>
	/// Utility methods to get elevated processes
	/// </summary>
	public static class Elevator
	{
		[DllImport ( "shell32.dll", ExactSpelling = true, SetLastError = true )]
		static extern bool IsUserAnAdmin();


		/// <summary>
		/// Gets a value indicating whether the user is an administrator or not.
		/// If the check cannot be performed, this will return <c>false</c>.
		/// </summary>
		/// <value>
		/// <c>true</c> if this user is an administrator; otherwise, <c>false</c>.
		/// </value>
		public static bool IsUserAnAdministrator
		{
			get
			{
				try
				{
					// Any failure calling into shell32 is treated as not an administrator rather
					// than surfaced.
					return Elevator.IsUserAnAdmin();
				}
				catch
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Launches the process elevated and waits for it to exit.
		/// </summary>
		/// <param name="arguments">The arguments.</param>
		/// <returns><c>True</c> if the process ran and exited with code 0, otherwise <c>False</c>.</returns>
		public static bool LaunchElevated(string arguments)
		{
			// The runas verb only works with UseShellExecute set to true; the child is this same
			// executable with the given arguments.
			ProcessStartInfo startInfo = new ProcessStartInfo()
			{
				UseShellExecute  = true,
				WorkingDirectory = Directory.GetCurrentDirectory(),
				FileName         = Application.ExecutablePath,
				Arguments        = arguments,
				Verb             = "runas",
				ErrorDialog      = true,
			};

			try
			{
				Debug.WriteLine("Start elevated: " + startInfo.FileName + " / " + startInfo.Arguments);
				// If the user declines the elevation prompt Process.Start throws, which ends up as
				// a false return.
				var process = Process.Start(startInfo);

				process.WaitForExit();
				Debug.WriteLine("Process existed.");

				// Only exit code 0 counts as success; any other code, or an exception while
				// starting or waiting, returns false.
				if (process.ExitCode == 0)
				{
					return true;
				}
			}
			catch { }

			return false;
		}
	}
}
