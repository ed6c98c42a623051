/*
 * Declares nested helper types of the partial SettingsFormV11 form: a Compte class pairing an
 * account's descriptive text and default value with the controls that show it, and a private
 * three-value ComboHilite enum.
 */
using Quanotra.ShellPE.AppSettings;

namespace Quanotra.ShellPE
{
    #region SettingsForm Class

    partial class SettingsFormV11 : System.Windows.Forms.Form
    {
        private static readonly string listSeparator = " • ";

        #region Compte Class
        public class Compte
        {
            /// <summary>
            /// Sets only the six descriptive fields; Label, ComboBox and Mark stay null until other
            /// code assigns them.
            /// </summary>
            public Compte(string cat, int additionnalHeight, string name, string defaultCompte, string shortDescription, string longDescription)
            {
                this.Cat = cat;
                this.AdditionnalHeight = additionnalHeight;
                this.Name = name;
                this.DefaultCompte = defaultCompte;
                this.ShortDescription = shortDescription;
                this.LongDescription = longDescription;
            }
            public string Cat;
            public int AdditionnalHeight;
            public string Name;
            public string ShortDescription;
            public string LongDescription;
            public string DefaultCompte;
            /// <summary>
            /// Plain public fields with no checks, so any code holding a Compte can replace these
            /// controls.
            /// </summary>
            public System.Windows.Forms.Label Label;
            public System.Windows.Forms.ComboBox ComboBox;
            public System.Windows.Forms.Label Mark;
        }
        #endregion

        /// <summary>
        /// Private, so only SettingsFormV11 and its nested types can use these values.
        /// </summary>
        private enum ComboHilite
        {
            Normal,
            Default,
            Other,
        }
    }
    #endregion
}
