/*
 * Holds a document name and an active year, saved to and loaded from the path that
 * CresusEnvironment.GetSettingsPath returns, through SettingsSerializer.
 */
using Quanotra.CresusToolkit;

namespace Quanotra.ShellPE.AppSettings
{
    internal class DefaultSettings
    {
        public DefaultSettings()
        {
        }

        public void Save()
        {
            var filename = CresusEnvironment.GetSettingsPath();
            SettingsSerializer.Serialize(filename, this);
        }

        /// <summary>
        /// This method is static, so it runs before any instance exists. Whatever
        /// SettingsSerializer returns, for a missing file as well, passes straight through.
        /// </summary>
        public static DefaultSettings Load()
        {
            var filename = CresusEnvironment.GetSettingsPath();
            return SettingsSerializer.Deserialize<DefaultSettings>(filename);
        }

        public string DocumentName
        {
            get; set;
        }
        public int ActiveYear
        {
            get; set;
        }
    }
}
