/*
 * Hooks printer setup into the .NET installer pipeline and also exposes it for direct calls. The
 * lifecycle overrides only trace around the base behaviour, and the printer is installed from
 * OnAfterInstall once the base install has finished. Installation is keyed on a printer named
 * PostScript and records an install count in the local-machine registry before adding it.
 */
namespace Quanotra.PostScriptPrinterInstaller
{
	using System.ComponentModel;
	using System.Configuration.Install;
	using System.Diagnostics;
	using System.Collections;
	using System.Collections.Generic;
	using System.Globalization;

	/// <summary>
	/// Marks the class so installer tools that scan the assembly run it.
	/// </summary>
	[RunInstaller ( true )]
	public class PrinterInstaller : Installer
	{
		private const string regKey = @"HKLM\SOFTWARE\Quanotra\Quanotra PDF Printer";

		public PrinterInstaller()
		{
			this.InitializeComponent();
		}

		public override void Install(System.Collections.IDictionary stateSaver)
		{
			Trace.WriteLine("Before Install");
			base.Install(stateSaver);
			Trace.WriteLine("After Install");
		}

		public override void Commit(System.Collections.IDictionary savedState)
		{
			Trace.WriteLine("Before Commit");
			base.Commit(savedState);
			Trace.WriteLine("After Commit");
		}

		public override void Rollback(System.Collections.IDictionary savedState)
		{
			Trace.WriteLine("Before Rollback");
			base.Rollback(savedState);
			Trace.WriteLine("After Rollback");
		}

		public override void Uninstall(System.Collections.IDictionary savedState)
		{
			Trace.WriteLine("Before Uninstall");
			base.Uninstall(savedState);
			Trace.WriteLine("After Uninstall");
		}

		protected override void OnAfterInstall(IDictionary savedState)
		{
			base.OnAfterInstall(savedState);

			InstallPrinter();
		}

		public static bool IsPrinterInstalled()
		{
			return PdfPrinter.HasInstalledPdfPrinter("PostScript");
			
		}

		public static void InstallPrinter()
		{
			Trace.WriteLine("On AfterInstall");

			// Any exception is traced and swallowed, so a printer failure does not abort the
			// surrounding installation.
			try
			{
				if (IsPrinterInstalled())
				{
					Trace.WriteLine("PostScript printer already installed");
				}
				else
				{
					Trace.WriteLine("PostScript printer is being installed");
					// The count is written before the printer is added, so it is set even if
					// adding fails.
					PrinterInstaller.SetInstallCounter(1);

					PdfPrinter.InstallPdfPrinter("PostScript");
				}
			}
			catch (System.Exception e)
			{
				Trace.WriteLine("Exception thrown: " + e.Message);
			}
		}

		private static void SetInstallCounter(int value)
		{
			// Stores the count as a REG_SZ string; invariant culture keeps the digits unlocalized,
			// e.g. 1 becomes "1".
			Quanotra.CresusToolkit.Internal.Win32Registry.WriteStringValue ( PrinterInstaller.regKey, "InstallCount", value.ToString ( System.Globalization.CultureInfo.InvariantCulture ) );
		}

		protected override void Dispose(bool disposing)
		{
			if ((disposing) && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		private System.ComponentModel.IContainer components = null;
	}
}
