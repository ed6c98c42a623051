/*
 * Holds the version-11 settings of a document and moves them to and from the document's path
 * through SettingsSerializer. The constructor sets the version to 11 and gives every section a
 * fresh object, so no section is null after construction. Two checks read the account numbers of
 * the Compte section: one asks whether any is set, and the other asks whether every set one exists
 * in a given account list. GetDTA and GetBVR turn an index into one of the numbered DTA or BVR
 * slots.
 */
using Quanotra.CresusToolkit;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quanotra.ShellPE.AppSettings
{
    class GlobalSettingsV11 : AbstractGlobalSettings
    {
        public GlobalSettingsV11()
        {
            this.version = 11;
            this.Entreprise = new EntrepriseSettingsV11 ();
            this.TVA        = new TvaSettingsV11        ();
            this.TwixTel    = new TwixTelSettings    ();
            this.Skype      = new SkypeSettings      ();
            this.Finance    = new FinanceSettings    ();
            this.Yb         = new YbSettings         ();
            this.Compte     = new CompteSettings     ();
            this.Doc        = new DocSettings        ();
            this.DTA0       = new DtaSettings        ();
            this.DTA1       = new DtaSettings        ();
            this.DTA2       = new DtaSettings        ();
            this.DTA3       = new DtaSettings        ();
            this.DTA4       = new DtaSettings        ();
            this.BVR0       = new BvrSettings        ();
            this.BVR1       = new BvrSettings        ();
            this.BVR2       = new BvrSettings        ();
            this.BV         = new BvSettings         ();
        }




        public static void Serialize(CresusGestionPEDocument doc, GlobalSettingsV11 settings)
        {
            // If either argument is null, nothing is written and no error is raised.
            if ((doc != null) && (settings != null))
            {
                SettingsSerializer.Serialize(doc.GetDocumentPath(), settings);
            }
        }
        public static GlobalSettingsV11 Deserialize(CresusGestionPEDocument doc)
        {
            // A null doc is passed on as a null path rather than failing here, so what comes back
            // then depends on SettingsSerializer.
            return SettingsSerializer.Deserialize<GlobalSettingsV11>(doc?.GetDocumentPath());
        }

        /// <summary>
        /// Returns true at the first number that is neither null nor empty. An empty sequence, or
        /// one holding only null or empty entries, gives false.
        /// </summary>
        public bool IsComptaComptesDefined()
        {
            IEnumerable<string> activeAccountNumbers = this.Compte.Comptes();
            foreach (var accountNumber in activeAccountNumbers)
            { 
                if(!string.IsNullOrEmpty(accountNumber))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// First collects the numbers of the given accounts, then fails on the first used number
        /// missing from them. For example, with accounts 1000 and 1020 and used numbers "1000", ""
        /// and "3200", the empty entry is skipped and "3200" returns false. A section with no used
        /// numbers passes.
        /// </summary>
        public bool CheckComptaComptes(List<CresusComptaCompte> comptes)
        {
            List<string> comptesNumber = new List<string>();
            foreach(CresusComptaCompte compte in comptes)
            {
                comptesNumber.Add(compte.Number);
            }

            //parcours tous les comptes qui sont utilisés (non null ):
            var activeAccountNumbers = this.Compte.Comptes();
            foreach (var accountNumber in activeAccountNumbers)
            {
                if(!string.IsNullOrEmpty(accountNumber))
                {
                    // Contains scans the whole list for each number, so the cost grows with both
                    // counts.
                    if (!comptesNumber.Contains (accountNumber))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// The setters are private, so code outside this class can change a section's contents but
        /// cannot replace the section itself.
        /// </summary>
        public EntrepriseSettingsV11 Entreprise { get; private set; }
        public TvaSettingsV11        TVA         { get; private set; }
        public TwixTelSettings       TwixTel     { get; private set; }
        public SkypeSettings         Skype       { get; private set; }
        public FinanceSettings       Finance     { get; private set; }
        public YbSettings            Yb          { get; private set; }
        public CompteSettings        Compte      { get; private set; }
        public DocSettings           Doc         { get; private set; }
        /// <summary>
        /// Valid indexes are 0 to 4. Any other value, including a negative one, returns null, so
        /// callers must check the result.
        /// </summary>
        public DtaSettings           GetDTA(int index)
        {
            switch (index)
            {
                case 0: return this.DTA0;
                case 1: return this.DTA1;
                case 2: return this.DTA2;
                case 3: return this.DTA3;
                case 4: return this.DTA4;
                default: return null;
            }
        }
        public DtaSettings           DTA0       { get; private set; }
        public DtaSettings           DTA1        { get; private set; }
        public DtaSettings           DTA2        { get; private set; }
        public DtaSettings           DTA3        { get; private set; }
        public DtaSettings           DTA4        { get; private set; }
        /// <summary>
        /// Valid indexes are 0 to 2. Any other value returns null, just as in GetDTA.
        /// </summary>
        public BvrSettings           GetBVR(int index)
        {
            switch(index)
            {
                case 0: return this.BVR0;
                case 1: return this.BVR1;
                case 2: return this.BVR2;
                default: return null;
            }
        }
        public BvrSettings           BVR0       { get; private set; }
        public BvrSettings           BVR1        { get; private set; }
        public BvrSettings           BVR2        { get; private set; }
        public BvSettings            BV          { get; private set; }
    }
}
