/*
 * Holds only a TvaMode and is created empty by GlobalSettingsV12.
 */
namespace Quanotra.ShellPE.AppSettings
{
    internal class TvaSettingsV12
    {

        public TvaMode Mode
        {
            get; set;
        }
    }
}
