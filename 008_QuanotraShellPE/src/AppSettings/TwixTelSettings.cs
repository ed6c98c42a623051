/*
 * Holds a Chemin path plus Auto, Message and OnOff values typed by the TwixTelSettings types, with
 * no defaults set here.
 */
namespace Quanotra.ShellPE.AppSettings
{
    internal class TwixTelSettings
    {
        public TwixTelSettingsAuto Auto
        {
            get; set;
        }
        public string Chemin
        {
            get; set;
        }
        public TwixTelSettingsMessage Message
        {
            get; set;
        }
        public TwixTelSettingsOnOff OnOff
        {
            get; set;
        }
    }
}
