/*
 * Detects which product kinds are installed on the current machine and gathers each one's license
 * ID, version and installation directory. GetInstalledProducts passes every kind except None to
 * TryCreate. TryCreate first asks IsInstalled for presence and candidate directories, then reads
 * the license ID and the version from separate sources. Each lookup branches on the operating
 * system: Windows reads keys under HKEY_LOCAL_MACHINE, Linux checks fixed license-file paths, and
 * any other platform queries file metadata through the mdfind and mdls commands. Lookups swallow
 * exceptions and report absence as false or null, so a kind that is unsupported on one platform
 * yields no product rather than an error.
 */
using System.Collections.Generic;
using System.Linq;
using Bcx;
using Bcx.Linq;
using Microsoft.Win32;
using System.IO;
using System.Diagnostics;
using System;
using static System.Runtime.InteropServices.RuntimeInformation;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Quanotra.Cid
{
	/// <summary>
	/// Represents a product installed during the setup.
	/// </summary>
	public class CresusProduct
	{
		/// <summary>
		/// Gets the type of product.
		/// </summary>
		/// <value>
		/// The type of product.
		/// </value>
		public CresusProductKind Kind { get; }

		/// <summary>
		/// Gets the license ID.
		/// </summary>
		/// <value>
		/// The license ID.
		/// </value>
		public string LicenseId { get; }

		/// <summary>
		/// Gets the version of product.
		/// </summary>
		/// <value>
		/// The version of product.
		/// </value>
		public string Version { get; }

		/// <summary>
		/// Gets the installation directory.
		/// </summary>
		/// <value>
		/// The installation directory.
		/// </value>
		public string InstallationDirectory { get; }


		/// <summary>
		/// Yields a product for each kind except None whose install check succeeds; kinds that are
		/// absent or unsupported on this platform come back as null and are filtered out.
		/// </summary>
		public static IEnumerable<CresusProduct> GetInstalledProducts()
		{
			return EnumEx
				.GetValues<CresusProductKind>()
				.Where(kind => kind != CresusProductKind.None)
				.Select(kind => TryCreate(kind))
				.NonNull();
		}

		/// <summary>
		/// Maps a license ID to its kind by its first two characters; an ID that is null or shorter
		/// than five characters gives None. For example, "22345-..." starts with "22" and gives
		/// Fact, while an ID starting with "24" falls to the default and gives None.
		/// </summary>
		public static CresusProductKind GetProductKind(string licenseId)
		{
			if (licenseId == null || licenseId.Length < 5)
			{
				return CresusProductKind.None;
			}

			var value = licenseId.Substring(0, 2);

			switch (value)
			{
				case "20":
					return CresusProductKind.Compta;
				case "21":
					return CresusProductKind.Sal;
				case "22":
					return CresusProductKind.Fact;
				case "23":
					return CresusProductKind.Mch;
				case "25":
					return CresusProductKind.PE;
				default:
					return CresusProductKind.None;
			}
		}

		/// <summary>
		/// Returns null when the product is not detected. A license ID read as null stays null, but
		/// an empty one is replaced by the kind's placeholder. The directory comes from
		/// TryGetVersion's out parameter, so on Mac and Linux it stays empty unless a version was
		/// read.
		/// </summary>
		internal static CresusProduct TryCreate(CresusProductKind kind)
		{
			if (!IsInstalled(kind, out var installedDirectories))
			{
				return null;
			}

			var licenseId = TryGetLicenseId(kind);
			var version = TryGetVersion(kind, installedDirectories, out var installationDirectory);

			if (licenseId == "")
			{
				licenseId = GetExpiredId(kind);
			}

			return new CresusProduct(kind, licenseId, version, installationDirectory);
		}

		/// <summary>
		/// Each placeholder starts with the same two-digit prefix that GetProductKind reads, so
		/// passing it back gives the same kind; for example, "21000-..." gives Sal. Any other kind
		/// gets an empty string.
		/// </summary>
		private static string GetExpiredId(CresusProductKind kind)
		{
			switch (kind)
			{
				case CresusProductKind.Compta:
					return "20000-000000-0000-000000";

				case CresusProductKind.Sal:
					return "21000-000000-0000-000000";

				case CresusProductKind.Fact:
					return "22000-000000-0000-000000";

				case CresusProductKind.Mch:
					return "23000-000000-0000-000000";

				case CresusProductKind.PE:
					return "25000-000000-0000-000000";

				default:
					return "";
			}
		}

		/// <summary>
		/// A null license ID or version prints as empty text.
		/// </summary>
		public override string ToString()
		{
			return $"{Kind} license ID : {LicenseId} version : {Version} installationDirectory : {InstallationDirectory}";
		}

		/// <summary>
		/// Private, so instances are only created by TryCreate.
		/// </summary>
		private CresusProduct(CresusProductKind kind, string licenseId, string version, string installationDirectory)
		{
			this.Kind = kind;
			this.LicenseId = licenseId;
			this.Version = version;
			this.InstallationDirectory = installationDirectory;
		}




		/// <summary>
		/// Fills installedDirectories with candidates for TryGetVersion. On Windows the product
		/// counts as installed when its setup key exists, and InstallDir is added only if it is
		/// non-blank. On Linux, presence means the license file exists, and no directory is added.
		/// Other platforms use the bundle lookup. Any exception, including the
		/// NotImplementedException thrown for kinds without a key on this platform, gives false.
		/// </summary>
		private static bool IsInstalled(CresusProductKind kind, out List<string> installedDirectories)
		{
			installedDirectories = new List<string>();


			try
			{
				if (IsOSPlatform(OSPlatform.Windows))
				{
					var sub = GetRegisterKey(kind);

					using (var key = Registry.LocalMachine.OpenSubKey(sub))
					{
						bool result = key != null;

						if (result)
						{
							var installDir = key?.GetValue("InstallDir") as string;

							if (!string.IsNullOrWhiteSpace(installDir))
							{
								installedDirectories.Add(installDir);
							}
						}

						return result;
					}
				}

				else if (IsOSPlatform(OSPlatform.Linux))
				{
					bool exist = File.Exists(GetRegisterKey(kind));

					//-> Check if the license file exists (/opt/salaires/etc/license.gala).
					if (exist)
					{
						return true;
					}

					return false;
				}

				else
				{
					return IsInstalledOnMac(kind, out installedDirectories);
				}
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Tries the older bundle identifier first and falls back to the newer one only if nothing
		/// was found; the fallback's out list replaces the empty first one. Mch and PE throw in
		/// GetRegisterKey here, and the caller catches it.
		/// </summary>
		private static bool IsInstalledOnMac(CresusProductKind kind, out List<string> installedDirectories)
		{
			installedDirectories = new List<string>();

			var found = ByCode(GetRegisterKey(kind), out installedDirectories);

			if (!found)
			{
				found = ByCode(GetNewRegisterKey(kind), out installedDirectories);
			}

			return found;
		}


		public static bool ByCode(string registerKey, out List<string> installedDirectories)
		{
			installedDirectories = new List<string>();

			// The query is wrapped in double quotes with inner quotes escaped, so it reaches
			// mdfind as a single argument.
			var queryMdfind = "kMDItemCFBundleIdentifier == " + registerKey;
			string fileNameDefaultTerminal = "mdfind";
			string argumentsDefaultTerminal = "\"" + queryMdfind.Replace("\"", "\\\"") + "\"";
			string response = null;

			//-> Read the result of command line string executed by mdfind 
			using (Process process = new System.Diagnostics.Process())
			{
				process.StartInfo.FileName = fileNameDefaultTerminal;
				process.StartInfo.Arguments = argumentsDefaultTerminal;
				process.StartInfo.RedirectStandardOutput = true;
				process.StartInfo.UseShellExecute = false;
				process.Start();
				// Output is read to the end before WaitForExit, so the child cannot block on a
				// full output pipe. The whole trimmed output becomes one list entry, even when
				// mdfind prints several paths.
				response = process.StandardOutput.ReadToEnd();
				response = response.Trim();

				if (!string.IsNullOrWhiteSpace(response))
				{
					installedDirectories.Add(response);
				}

				process.WaitForExit();
			}

			//-> If the list isn't empty we consider that the product is installed.
			return HasElements(installedDirectories);
		}

		public static bool HasElements(List<string> installedDirectories)
		{
			if (installedDirectories.Any())
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// On Windows, reads InstallID from the key that GetLicensePath builds. Elsewhere, parses
		/// the license file as "name: value" lines and returns the value for licensenumber. A
		/// missing file, a line without a colon, a repeated name or no licensenumber entry all
		/// reach the catch and give null. Only the text between the first and second colon is kept
		/// as a value.
		/// </summary>
		private static string TryGetLicenseId(CresusProductKind kind)
		{
			try
			{
				var licensePath = GetLicensePath(kind);

				if (IsOSPlatform(OSPlatform.Windows))
				{
					using (var key = Registry.LocalMachine.OpenSubKey(licensePath))
					{
						return key.GetValue("InstallID") as string;
					}
				}

				return File
					.ReadAllLines(licensePath)
					.Select(line => line.Split(':'))
					.ToDictionary(items => items[0].Trim(), items => items[1].Trim())["licensenumber"]
					;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// On Windows, the version is the registry Version value and the directory is the first
		/// candidate, or null if the list is empty. Elsewhere, mdls is asked for kMDItemVersion of
		/// each candidate in turn; the first non-blank answer sets installedDirectory and is
		/// padded. A failure on one directory moves on to the next. With no usable answer, the
		/// result is null and the directory stays empty.
		/// </summary>
		public static string TryGetVersion(CresusProductKind kind, List<string> installedDirectories, out string installedDirectory)
		{
			installedDirectory = string.Empty;

			try
			{
				if (IsOSPlatform(OSPlatform.Windows))
				{
					var licensePath = GetLicensePath(kind);
					installedDirectory = installedDirectories.FirstOrDefault();

					using (var key = Registry.LocalMachine.OpenSubKey(licensePath))
					{
						return key.GetValue("Version") as string;
					}
				}
				else
				{//-> Mac & Linux
					foreach (var installDirectory in installedDirectories)
					{
						try
						{
							//-> Mac & Linux

							var fileNameDefaultTerminal = "mdls";
							var argumentsDefaultTerminal = "-name kMDItemVersion -raw \"" + installDirectory.Replace("\"", "\\\"") + "\"";
							string result = null;

							using (Process process = new System.Diagnostics.Process())
							{
								process.StartInfo.FileName = fileNameDefaultTerminal;
								process.StartInfo.Arguments = argumentsDefaultTerminal;
								process.StartInfo.RedirectStandardOutput = true;
								process.StartInfo.UseShellExecute = false;
								process.Start();
								result = process.StandardOutput.ReadToEnd();
								result = result.Trim();
								process.WaitForExit();
							}

							if (!string.IsNullOrWhiteSpace(result))
							{
								// The loop rebuilds the same dotted string, so only the part count
								// changes the result. One part gets ".0.000" and two parts get
								// ".000": "5" becomes "5.0.000" and "12.3" becomes "12.3.000".
								// Three or more parts pass unchanged.
								var numbers = result.Split('.').ToList();
								var version = "";
								int itemCount = 1;

								foreach (var number in numbers)
								{
									if (itemCount == 1)
									{
										version = number;
									}
									else
									{
										version += "." + number;
									}

									itemCount++;
								}

								switch (numbers.Count)
								{
									case 1:
										version += ".0.000";
										break;
									case 2:
										version += ".000";
										break;
								}

								installedDirectory = installDirectory;
								return version;
							}
						}
						catch (System.Exception)
						{
						}
					}
				}
			}
			catch
			{
				return null;
			}

			return null;
		}

		/// <summary>
		/// Mac and Linux return a fixed license file path per kind. PE has none there and throws,
		/// which TryGetLicenseId turns into null. On other platforms the Windows setup key is used
		/// as the license location.
		/// </summary>
		public static string GetLicensePath(CresusProductKind productKind)
		{
			if (IsOSPlatform(OSPlatform.OSX))
			{
				switch (productKind)
				{
					case CresusProductKind.Compta:
						return @"/Users/Shared/.cresus/Comptabilité/license.gala";

					case CresusProductKind.Sal:
						return @"/Users/Shared/.cresus/Salaires/license.gala";

					case CresusProductKind.Fact:
						return @"/Users/Shared/.cresus/Facturation/license.gala";

					case CresusProductKind.Mch:
						return @"/Users/Shared/.cresus/MCH/license.gala";

					default:
						throw new NotImplementedException();
				}
			}
			else if (IsOSPlatform(OSPlatform.Linux))
			{
				switch (productKind)
				{
					case CresusProductKind.Compta:
						return @"/opt/cresus/etc/license.gala";

					case CresusProductKind.Sal:
						return @"/opt/salaires/etc/license.gala";

					case CresusProductKind.Fact:
						return @"/opt/cresusfact/etc/license.gala";

					case CresusProductKind.Mch:
						return @"/opt/cresusmch/etc/license.gala";

					default:
						throw new NotImplementedException();
				}
			}
			else
			{
				return GetWindowRegisterKey(productKind);
			}
		}

		/// <summary>
		/// Returns what IsInstalled probes: a bundle identifier on Mac, the same path as
		/// GetLicensePath on Linux, or the setup key on Windows. Only three kinds have a Mac
		/// identifier.
		/// </summary>
		private static string GetRegisterKey(CresusProductKind productKind)
		{
			if (IsOSPlatform(OSPlatform.OSX))
			{
				switch (productKind)
				{
					case CresusProductKind.Compta:
						return "com.codeweavers.cresus";

					case CresusProductKind.Sal:
						return "com.codeweavers.salaires";

					case CresusProductKind.Fact:
						return "com.codeweavers.cresusfact";

					default:
						throw new NotImplementedException();
				}
			}
			else if (IsOSPlatform(OSPlatform.Linux))
			{
				switch (productKind)
				{
					case CresusProductKind.Compta:
						return @"/opt/cresus/etc/license.gala";

					case CresusProductKind.Sal:
						return @"/opt/salaires/etc/license.gala";

					case CresusProductKind.Fact:
						return @"/opt/cresusfact/etc/license.gala";

					case CresusProductKind.Mch:
						return @"/opt/cresusmch/etc/license.gala";

					default:
						throw new NotImplementedException();
				}
			}
			else
			{
				return GetWindowRegisterKey(productKind);
			}
		}

		/// <summary>
		/// Newer bundle identifiers, used only after the older one finds nothing; Mch and PE throw.
		/// </summary>
		private static string GetNewRegisterKey(CresusProductKind productKind)
		{
			switch (productKind)
			{
				case CresusProductKind.Compta:
					return "ch.cresus.crcompta";

				case CresusProductKind.Sal:
					return "ch.cresus.crsal";

				case CresusProductKind.Fact:
					return "ch.cresus.crfact";

				default:
					throw new NotImplementedException();
			}
		}

		private static string GetWindowRegisterKey(CresusProductKind productKind)
		{
			// On a 64-bit OS every key sits under the Wow6432Node branch, so Sal resolves to
			// SOFTWARE\Wow6432Node followed by its own Setup path; a 32-bit OS uses plain
			// SOFTWARE. None throws.
			var base64 = Environment.Is64BitOperatingSystem ? @"SOFTWARE\Wow6432Node" : "SOFTWARE";

			switch (productKind)
			{
				case CresusProductKind.Compta:
					return base64 + @"\Quanotra\Cresus\Setup";

				case CresusProductKind.Sal:
					return base64 + @"\Quanotra\Cresus Salaires\Setup";

				case CresusProductKind.Fact:
					return base64 + @"\Quanotra\Cresus Facturation\Setup";

				case CresusProductKind.Mch:
					return base64 + @"\Quanotra\CresusNMC\Setup";

				case CresusProductKind.PE:
					return base64 + @"\Quanotra\Cresus Gestion PE\Setup";

				default:
					throw new NotImplementedException();
			}
		}
	}
	/// <summary>
	/// None marks an unrecognised license ID and is skipped when enumerating installed products.
	/// </summary>
	public enum CresusProductKind
	{
		None,
		Compta,
		Fact,
		Sal,
		Mch,
		PE
	}
}
