/*
 * Holds one path string, Chemin, which is null until set.
 */
namespace Quanotra.ShellPE.AppSettings
{
    internal class SkypeSettings
    {
        public string Chemin
        {
            get; set;
        }
    }
}
