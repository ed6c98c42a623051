/*
 * Locates installed programs and the per-machine and per-user data folders they use. Software
 * lookup maps a product value to a registry setup key and an executable name, then reads the
 * install directory from the registry. When that directory is missing, or PE mode is on, it probes
 * a subfolder beside the calling assembly, and the directory found decides which key supplies the
 * remaining settings. The shared data root sits under the common application data folder unless a
 * redirect file names another base. Most folder getters create their directory on first call, and
 * the log, crash and folder-listing paths are all derived from that root.
 */
using System.Linq;

namespace Quanotra.CresusToolkit
{
    public static class CresusEnvironment
    {
        public static bool IsV11(string folderName)
        {
            // Resolving the folder through the root getter also creates the root directory if it
            // is missing.
            return CresusEnvironment.ProbePathIsV11(System.IO.Path.Combine(
                CresusEnvironment.GetGestionPERootDataDirectory(),
                folderName
                ));
        }

        public static bool ProbePathIsV11(string path)
        {
            string fac = System.IO.Path.Combine(path, CresusEnvironment.GestionPEFac);
            string crav = System.IO.Path.Combine(path, CresusEnvironment.GestionPECrav);

            bool hasFac = System.IO.File.Exists(fac);

            // A folder counts as the newer layout only when pe.crav exists and pe.fac does not.
            // Both files present, or neither, gives false.
            if (System.IO.File.Exists(crav) && !hasFac)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static CresusSoftwareInfo GetCresusSoftwareInfo(CresusSoftware software)
        {
            string basePath = null;
            string exeName = null;

            // The two invoicing products share an executable name but read different setup keys.
            // Any product value not listed leaves basePath null and reaches the exception below.
            switch (software)
            {
                case CresusSoftware.Compta:
                    basePath = @"HKLM\SOFTWARE\Quanotra\Cresus\Setup";
                    exeName = "CRESUS.EXE";
                    break;
                case CresusSoftware.Salaires:
                    basePath = @"HKLM\SOFTWARE\Quanotra\Cresus Salaires\Setup";
                    exeName = "salaires8.exe";
                    break;
                case CresusSoftware.SalairesCompatible7:
                    basePath = @"HKLM\SOFTWARE\Quanotra\Cresus Salaires\Setup";
                    exeName = "salaires6.exe";
                    break;
                case CresusSoftware.GestionPE:
                    basePath = @"HKLM\SOFTWARE\Quanotra\Cresus Gestion PE\Setup";
                    exeName = "GestionPE.exe";
                    break;
                case CresusSoftware.AchatsVentes:
                    basePath = @"HKLM\SOFTWARE\Quanotra\Cresus Achats Ventes\Setup";
                    exeName = "facture.exe";
                    break;
                case CresusSoftware.Facturation:
                    basePath = @"HKLM\SOFTWARE\Quanotra\Cresus Facturation\Setup";
                    exeName = "facture.exe";
                    break;
            }

            if (basePath == null)
            {
                throw new System.NotImplementedException(string.Format("Support for {0} not implemented", software));
            }

            // A null result here is treated as having no registry install directory.
            string dir = Internal.Win32Registry.ReadStringValue(basePath, "InstallDir");

            string setupRegistryPath = basePath;

            // In PE mode the local folder is probed even when the registry gave a directory, and a
            // local executable found there takes precedence.
            if (dir == null || CresusContext.EnablePE)
            {
                string exeDirectory = CresusEnvironment.GetExecutableDirectory();

                // The PE product has no case here, so its executable is looked for directly in the
                // executable directory.
                switch (software)
                {
                    case CresusSoftware.Compta:
                        exeDirectory = System.IO.Path.Combine(exeDirectory, CresusEnvironment.ComptaFolder);
                        break;
                    case CresusSoftware.AchatsVentes:
                        exeDirectory = System.IO.Path.Combine(exeDirectory, CresusEnvironment.AchatsVentesFolder);
                        break;
                    case CresusSoftware.Facturation:
                        exeDirectory = System.IO.Path.Combine(exeDirectory, CresusEnvironment.FacturationFolder);
                        break;
                    case CresusSoftware.Salaires:
                    case CresusSoftware.SalairesCompatible7:
                        exeDirectory = System.IO.Path.Combine(exeDirectory, CresusEnvironment.SalairesFolder);
                        break;
                }

                if (System.IO.File.Exists(System.IO.Path.Combine(exeDirectory, exeName)))
                {
                    dir = exeDirectory;
                    // With a local copy, WorkingDir, Version and EduCode come from the PE setup
                    // key. InstallID is still read from the product's own key first.
                    setupRegistryPath = @"HKLM\SOFTWARE\Quanotra\Cresus Gestion PE\Setup";
                }
            }

            if (dir == null)
            {
                // Neither the registry nor the local probe found the program.
                // IsCresusSoftwareInstalled reads this null as "not installed".
                return null;
            }

            var infos = new CresusSoftwareInfo();
            infos.Software = software;
            infos.InstallDirectoryPath = dir;
            // Falls back to a fixed document folder when the setup key has no WorkingDir value.
            infos.DocumentDirectoryPath = Internal.Win32Registry.ReadStringValue(setupRegistryPath, "WorkingDir") ?? @"C:\Documents Crésus";
            infos.Version = Internal.Win32Registry.ReadStringValue(setupRegistryPath, "Version");
            // Falls back to the PE setup key's InstallID, which can also be null.
            infos.InstallID = Internal.Win32Registry.ReadStringValue(basePath, "InstallID") ?? CresusEnvironment.GetGestionPESetupID();
            // EduCode is never null here: it is an empty string when the value is absent.
            infos.EduCode = Internal.Win32Registry.ReadStringValue(setupRegistryPath, "EduCode") ?? "";
            infos.ExePath  = System.IO.Path.Combine(dir, exeName);
            return infos;
        }
        
        public static string GetGestionPESetupID()
        {
            return Internal.Win32Registry.ReadStringValue(@"HKLM\SOFTWARE\Quanotra\Cresus Gestion PE\Setup", "InstallID");
        }

        public static string GetGestionPEEduCode()
        {
            return Internal.Win32Registry.ReadStringValue(@"HKLM\SOFTWARE\Quanotra\Cresus Gestion PE\Setup", "EduCode");
        }

        public static string GetTccPath()
        {
            return Internal.Win32Registry.ReadStringValue(@"HKLM\SOFTWARE\Quanotra\ExchangeRates\Setup", "FileName");
        }

        public static void FixTcc()
        {
            string tcc = CresusEnvironment.GetTccPath();
            try
            {
                // Copies the bundled rate file only when the registry names a path whose folder
                // exists and the file itself is missing, so an existing file is never overwritten.
                // Failures go only to debug output.
                if (!string.IsNullOrEmpty(tcc) && System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(tcc)) && !System.IO.File.Exists(tcc))
                {
                    string tccFile = System.IO.Path.Combine(CresusEnvironment.GetExecutableDirectory(), "change.tcc");
                    System.IO.File.Copy(tccFile, tcc);
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(string.Format("ShellPE, FixTcc failed: {0}", ex.Message));
            }
        }
        
        public static bool IsCresusSoftwareInstalled(CresusSoftware software)
        {
            return CresusEnvironment.GetCresusSoftwareInfo(software) != null;
        }

        /// <summary>
        /// Path segments for the shared data tree. A subfolder counts as a data folder when it
        /// contains the pe.ini file named here.
        /// </summary>
        private static readonly string Quanotra = "Quanotra";
        private static readonly string GestionPE = "Crésus Gestion PE";
        private static readonly string GestionPEFolders = "Folders";
        private static readonly string GestionPESettingsFileName = "pe.ini";
        private static readonly string GestionPETemplates = "Templates";
        private static readonly string GestionPEFac = "pe.fac";
        private static readonly string GestionPECrav = "pe.crav";

        /// <summary>
        /// Subfolder names beside the executable where local program copies are probed.
        /// </summary>
        public static readonly string ComptaFolder = "Compta";
        public static readonly string SalairesFolder = "Salaires";
        public static readonly string AchatsVentesFolder = "AV";
        public static readonly string FacturationFolder = "Fact";

        #region GestionPE related

        /// <summary>
        /// Creates the folder on first use, so every caller gets an existing path. The base may be
        /// redirected by a redirect-quanotra.ini file.
        /// </summary>
        public static string GetGestionPERootDataDirectory()
        {
            // With no redirect file, this is the common application data folder followed by the
            // three constant segments, ending in the Folders directory.
            string commonLocation = System.IO.Path.Combine(CresusEnvironment.GetCommonApplicationDataPath(),
                                                           CresusEnvironment.Quanotra,
                                                           CresusEnvironment.GestionPE,
                                                           CresusEnvironment.GestionPEFolders);

            if (!System.IO.Directory.Exists(commonLocation))
            {
                // CreateDirectory also creates any missing parent folders.
                System.IO.Directory.CreateDirectory(commonLocation);
            }
            return commonLocation;
        }

        public static string GetGestionPEUserSettingsDirectory()
        {
            // Per-user roaming application data, unlike the per-machine root used for data
            // folders.
            var appData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            string settingsLocation = System.IO.Path.Combine(appData, "Quanotra", "Cresus Gestion PE");

            if (!System.IO.Directory.Exists(settingsLocation))
            {
                System.IO.Directory.CreateDirectory(settingsLocation);
            }

            return settingsLocation;
        }
        
        /// <summary>
        /// Searches the executable directory first and then the registry install directory. The
        /// first existing Templates subfolder wins, and the result is null if neither has one.
        /// </summary>
        public static string GetGestionPETemplatesDirectory()
        {
            var pe = CresusEnvironment.GetCresusSoftwareInfo(CresusSoftware.GestionPE);
            var paths = new System.Collections.Generic.List<string>();
            paths.Add(CresusEnvironment.GetExecutableDirectory());
            if (pe != null)
            {
                paths.Add(pe.InstallDirectoryPath);
            }
            foreach (var path in paths)
            {
                string templatesLocation = System.IO.Path.Combine(path, CresusEnvironment.GestionPETemplates);
                if (System.IO.Directory.Exists(templatesLocation))
                {
                    return templatesLocation;
                }
            }
            return null;
        }

        public static string GetExecutableDirectory()
        {
            // GetCallingAssembly returns the assembly of the method that called this one. The
            // callers in this file and the context class belong to this library, so for them the
            // result is this library's folder.
            string path = System.Reflection.Assembly.GetCallingAssembly().Location;
            return System.IO.Path.GetDirectoryName(path);
        }

        public static string GetSkypeDirectory()
        {
            // Reads an executable path from a per-user registry value and returns its folder, or
            // null when the value is empty or absent.
            string skypePath = Internal.Win32Registry.ReadStringValue(@"HKCU\Software\Skype\Phone", "SkypePath");

            if (string.IsNullOrEmpty(skypePath))
            {
                return null;
            }
            else
            {
                return System.IO.Path.GetDirectoryName(skypePath);
            }
        }

        public static System.Collections.Generic.IEnumerable<string> GetGestionPEFolderNames()
        {
            string folderPath = CresusEnvironment.GetGestionPERootDataDirectory();
            // Only the root's immediate subfolders are scanned, and only those containing the
            // settings file are kept, as bare folder names. GetDirectories runs now, while the
            // filters run when the result is enumerated.
            return System.IO.Directory.GetDirectories(folderPath, "*", System.IO.SearchOption.TopDirectoryOnly)
                                      .Where(dir => System.IO.Directory.Exists(dir) && System.IO.File.Exists(System.IO.Path.Combine(dir, CresusEnvironment.GestionPESettingsFileName)))
                                      .Select(dir => System.IO.Path.GetFileName(dir));
        }

        /// <summary>
        /// Creates the folder and an empty settings file when missing, so the returned path always
        /// points to an existing file.
        /// </summary>
        public static string GetGestionPESettingsFilePath(string folderName)
        {
            string folderPath = CresusEnvironment.GetGestionPEDataDirectory(folderName);
            string settingsPath = System.IO.Path.Combine(folderPath, CresusEnvironment.GestionPESettingsFileName);

            if (!System.IO.Directory.Exists(folderPath))
            {
                System.IO.Directory.CreateDirectory(folderPath);
            }

            if (!System.IO.File.Exists(settingsPath))
            {
                using (System.IO.File.Create(settingsPath))
                {
                }
            }

            return settingsPath;
        }

        public static string GetGestionPEDataDirectory(string folderName)
        {
            // Unlike the settings getter, this creates nothing. If folderName is an absolute path,
            // Path.Combine returns it unchanged.
            return System.IO.Path.Combine(CresusEnvironment.GetGestionPERootDataDirectory(), folderName);
        }

        public static string GetLogFilePath()
        {
            // GetDirectoryName drops the Folders segment, so the log file sits next to the data
            // folders rather than inside them.
            string root = System.IO.Path.GetDirectoryName(CresusEnvironment.GetGestionPERootDataDirectory());
            return System.IO.Path.Combine(root, "history.log");
        }

        public static string GetCrashesDirectoryPath()
        {
            string root = System.IO.Path.GetDirectoryName(CresusEnvironment.GetGestionPERootDataDirectory());
            string path = System.IO.Path.Combine(root, "Crashes");
            // CreateDirectory does nothing when the folder already exists.
            System.IO.Directory.CreateDirectory(path);
            return path;
        }

        public static string GetSettingsPath()
        {
            string settingsLocation = CresusEnvironment.GetGestionPEUserSettingsDirectory();
            return System.IO.Path.Combine(settingsLocation, "default.ini");
        }
        #endregion

        #region Private methods

        private static string GetCommonApplicationDataPath()
        {
            string commonAppData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);

            string redirectPath = CresusEnvironment.FindRedirectPath();
            System.Diagnostics.Debug.WriteLine("Probing " + redirectPath);

            if (redirectPath != null)
            {
                System.Diagnostics.Debug.WriteLine("Redirection read from " + redirectPath);
                // The redirect file's first line replaces the base path. An empty file makes First
                // throw InvalidOperationException.
                commonAppData = System.IO.File.ReadAllLines(redirectPath).First();
            }

            return commonAppData;
        }

        private static string FindRedirectPath()
        {
            string commonAppData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
            string exeDirectory = CresusEnvironment.GetExecutableDirectory();

            string commonFile = System.IO.Path.Combine(commonAppData, "redirect-quanotra.ini");
            string executableFile = System.IO.Path.Combine(exeDirectory, "redirect-quanotra.ini");

            // The file in common application data is checked before the one beside the executable,
            // and the first one found wins.
            if (System.IO.File.Exists(commonFile))
            {
                return commonFile;
            }
            else if (System.IO.File.Exists(executableFile))
            {
                return executableFile;
            }

            return null;
        }

        #endregion
    }
}
