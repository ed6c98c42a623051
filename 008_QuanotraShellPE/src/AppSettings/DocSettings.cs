/*
 * Holds one path string, Chemin, with no default or check.
 */
namespace Quanotra.ShellPE.AppSettings
{
    internal class DocSettings
    {
        public string Chemin
        {
            get; set;
        }
    }
}
