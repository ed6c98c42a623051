/*
 * Holds document settings. The constructor sets version 12 and creates empty Entreprise, TVA and
 * Doc sections, so IsDefined can read Entreprise without a null check. The static Serialize and
 * Deserialize methods store and load the settings through SettingsSerializer at the path the
 * CresusGestionPEDocument gives.
 */
using Quanotra.CresusToolkit;

namespace Quanotra.ShellPE.AppSettings
{
    internal class GlobalSettingsV12 : AbstractGlobalSettings
    {

        public GlobalSettingsV12()
        {
            this.version = 12;
            this.Entreprise = new EntrepriseSettingsV12();
            this.TVA = new TvaSettingsV12();
            this.Doc = new DocSettings();
        }


        public static void Serialize(CresusGestionPEDocument doc, GlobalSettingsV12 settings)
        {
            // A null document or null settings makes the call skip the write with no error.
            if (doc != null && settings != null)
            {
                var filename = doc.GetDocumentPath();
                SettingsSerializer.Serialize(filename, settings);
            }
        }

        public static GlobalSettingsV12 Deserialize(CresusGestionPEDocument doc)
        {
            // A null document passes a null filename through to SettingsSerializer.
            var filename = (doc != null) ? doc.GetDocumentPath() : null;
            return SettingsSerializer.Deserialize<GlobalSettingsV12>(filename);
        }

        public bool IsDefined()
        {
            // Only these five company fields decide the result. For example, a missing CP or Tél
            // still returns true, while an empty Canton returns false.
            return (!string.IsNullOrEmpty(this.Entreprise.Nom) &&
                     !string.IsNullOrEmpty(this.Entreprise.Adresse) &&
                     !string.IsNullOrEmpty(this.Entreprise.NPA) &&
                     !string.IsNullOrEmpty(this.Entreprise.Localité) &&
                     !string.IsNullOrEmpty(this.Entreprise.Canton));
        }

        public EntrepriseSettingsV12 Entreprise
        {
            // With private setters, outside code can change a section's contents but cannot
            // replace the section itself.
            get; private set;
        }
        public TvaSettingsV12 TVA
        {
            get; private set;
        }
        public DocSettings Doc
        {
            get; private set;
        }
    }
}
