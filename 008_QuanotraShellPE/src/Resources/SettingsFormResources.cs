/*
 * Exposes the localized texts of an embedded resource set as static string properties, each of
 * which reads one fixed key through a single shared ResourceManager. The manager is created on the
 * first read of ResourceManager and reused for every later lookup. The static Culture value is
 * passed to each GetString call: setting it once redirects all later reads, and leaving it null
 * makes each lookup follow the calling thread's current UI culture. No string is cached here, so
 * every property read performs a fresh lookup against whatever culture applies at that moment.
 */
namespace Quanotra.ShellPE.Resources
{
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la recherche
    ///   de chaînes traduites.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SettingsFormResources
    {
        /// <summary>
        /// Holds the one manager once it has been created. It stays null until the first read of
        /// ResourceManager and is never reset, so the base name and assembly it was built with stay
        /// fixed for the life of the process.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Culture override that every GetString call below receives. It is null by default, and a
        /// null culture makes ResourceManager use the thread's CurrentUICulture at the moment of
        /// each lookup rather than one fixed culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SettingsFormResources()
        {
        }

        /// <summary>
        /// Every string property below goes through this getter rather than the field, which
        /// ensures the manager exists before any lookup. The Advanced browsable state only hides
        /// the member from ordinary editor completion lists; it stays fully callable.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Lazy creation: nothing is loaded until some text is first needed. Each later
                // call finds the field set and skips straight to the return.
                if ((SettingsFormResources.resourceMan == null))
                {
                    // The base name must equal the manifest name of the embedded .resources data,
                    // that is the namespace plus the file name without extension. A mismatch does
                    // not fail here; it surfaces at the first GetString as a
                    // MissingManifestResourceException once no neutral resources can be found. The
                    // assembly comes from this type, so the neutral resources must be embedded
                    // alongside it, and satellite assemblies for other cultures are probed
                    // relative to it.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quanotra.ShellPE.Resources.SettingsFormResources", typeof(SettingsFormResources).Assembly);
                    SettingsFormResources.resourceMan = temp;
                }
                // All properties share this one instance, so a setting applied to it, such as
                // IgnoreCase, changes how every key in this class is matched.
                return SettingsFormResources.resourceMan;
            }
        }

        /// <summary>
        /// Setting this to a culture such as de-CH makes each following property read try de-CH
        /// first, then its parent de, then the neutral resources. Setting it back to null restores
        /// the per-thread UI culture. The field is static, so the change applies to every thread at
        /// once, not just the caller's.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return SettingsFormResources.resourceCulture;
            }
            set
            {
                // The setter does no validation and loads nothing. The new culture only decides
                // which resource sets are probed on the next property read.
                SettingsFormResources.resourceCulture = value;
            }
        }

        /// <summary>
        /// First of 26 Canton properties that differ only in the two-letter suffix of their key.
        /// Each returns null when no resource set in the fallback chain has the key, and throws
        /// InvalidOperationException when the entry exists but holds a non-string value.
        /// </summary>
        internal static string CantonAG
        {
            get
            {
                // Worked example: with Culture null and CurrentUICulture fr-CH, the lookup tries
                // the fr-CH satellite, then fr, then the neutral set in this assembly, and returns
                // the first value stored under CantonAG. Keys match case-sensitively unless
                // IgnoreCase is set on the shared manager.
                return ResourceManager.GetString("CantonAG", resourceCulture);
            }
        }

        internal static string CantonAI
        {
            get
            {
                return ResourceManager.GetString("CantonAI", resourceCulture);
            }
        }

        internal static string CantonAR
        {
            get
            {
                return ResourceManager.GetString("CantonAR", resourceCulture);
            }
        }

        /// <summary>
        /// The key is a literal copy of the property name. Renaming the property alone leaves the
        /// lookup on the old key, and renaming the .resx entry alone makes this return null.
        /// </summary>
        internal static string CantonBE
        {
            get
            {
                return ResourceManager.GetString("CantonBE", resourceCulture);
            }
        }

        internal static string CantonBL
        {
            get
            {
                return ResourceManager.GetString("CantonBL", resourceCulture);
            }
        }

        internal static string CantonBS
        {
            get
            {
                return ResourceManager.GetString("CantonBS", resourceCulture);
            }
        }

        /// <summary>
        /// Every key here is a fixed literal, so this class offers no way to fetch a canton text
        /// from a code held in a variable. A caller holding such a code has to build the key, for
        /// example "Canton" + code, and pass it to ResourceManager.GetString directly.
        /// </summary>
        internal static string CantonFR
        {
            get
            {
                return ResourceManager.GetString("CantonFR", resourceCulture);
            }
        }

        internal static string CantonGE
        {
            get
            {
                return ResourceManager.GetString("CantonGE", resourceCulture);
            }
        }

        internal static string CantonGL
        {
            get
            {
                return ResourceManager.GetString("CantonGL", resourceCulture);
            }
        }

        internal static string CantonGR
        {
            get
            {
                return ResourceManager.GetString("CantonGR", resourceCulture);
            }
        }

        /// <summary>
        /// The Canton properties run in alphabetical key order, as does the whole class when case
        /// is ignored. The order has no effect on lookups, which match by name only.
        /// </summary>
        internal static string CantonJU
        {
            get
            {
                return ResourceManager.GetString("CantonJU", resourceCulture);
            }
        }

        internal static string CantonLU
        {
            get
            {
                return ResourceManager.GetString("CantonLU", resourceCulture);
            }
        }

        internal static string CantonNE
        {
            get
            {
                return ResourceManager.GetString("CantonNE", resourceCulture);
            }
        }

        internal static string CantonNW
        {
            get
            {
                return ResourceManager.GetString("CantonNW", resourceCulture);
            }
        }

        internal static string CantonOW
        {
            get
            {
                return ResourceManager.GetString("CantonOW", resourceCulture);
            }
        }

        internal static string CantonSG
        {
            get
            {
                return ResourceManager.GetString("CantonSG", resourceCulture);
            }
        }

        /// <summary>
        /// A missing translation for one canton does not affect the others, since each property
        /// reads its own entry independently through the same fallback chain.
        /// </summary>
        internal static string CantonSH
        {
            get
            {
                return ResourceManager.GetString("CantonSH", resourceCulture);
            }
        }

        internal static string CantonSO
        {
            get
            {
                return ResourceManager.GetString("CantonSO", resourceCulture);
            }
        }

        internal static string CantonSZ
        {
            get
            {
                return ResourceManager.GetString("CantonSZ", resourceCulture);
            }
        }

        internal static string CantonTG
        {
            get
            {
                return ResourceManager.GetString("CantonTG", resourceCulture);
            }
        }

        internal static string CantonTI
        {
            get
            {
                return ResourceManager.GetString("CantonTI", resourceCulture);
            }
        }

        internal static string CantonUR
        {
            get
            {
                return ResourceManager.GetString("CantonUR", resourceCulture);
            }
        }

        /// <summary>
        /// Adding or removing a canton means adding or removing a .resx entry and the matching
        /// property here. The two must stay in step, or the property returns null or the entry is
        /// simply never read.
        /// </summary>
        internal static string CantonVD
        {
            get
            {
                return ResourceManager.GetString("CantonVD", resourceCulture);
            }
        }

        internal static string CantonVS
        {
            get
            {
                return ResourceManager.GetString("CantonVS", resourceCulture);
            }
        }

        internal static string CantonZG
        {
            get
            {
                return ResourceManager.GetString("CantonZG", resourceCulture);
            }
        }

        internal static string CantonZH
        {
            get
            {
                // Last of the Canton group. The properties that follow use a Compte prefix, and
                // most of them come in pairs ending in Description and Nom over a shared stem.
                return ResourceManager.GetString("CantonZH", resourceCulture);
            }
        }

        /// <summary>
        /// Pair pattern: for a stem such as ArrondiAchat there is a ...Description and a ...Nom
        /// property, each reading its own key. The two are separate entries, so one can be
        /// translated while the other is missing, and only the property whose key is missing
        /// returns null.
        /// </summary>
        internal static string CompteArrondiAchatDescription
        {
            get
            {
                return ResourceManager.GetString("CompteArrondiAchatDescription", resourceCulture);
            }
        }

        internal static string CompteArrondiAchatNom
        {
            get
            {
                return ResourceManager.GetString("CompteArrondiAchatNom", resourceCulture);
            }
        }

        /// <summary>
        /// The Vente stem mirrors the Achat stem above it with its own pair of keys. Nothing is
        /// shared between them: each of the four properties performs its own lookup.
        /// </summary>
        internal static string CompteArrondiVenteDescription
        {
            get
            {
                return ResourceManager.GetString("CompteArrondiVenteDescription", resourceCulture);
            }
        }

        internal static string CompteArrondiVenteNom
        {
            get
            {
                return ResourceManager.GetString("CompteArrondiVenteNom", resourceCulture);
            }
        }

        /// <summary>
        /// Four Article stems (AchatMainOeuvre, AchatMarchandises, VenteMainOeuvre,
        /// VenteMarchandises) and the Article Credit and Debit stems each read their own key pair.
        /// The Article prefix keeps these apart from the plain CompteCreditDescription and
        /// CompteDebitDescription entries further down, which read different keys and may hold
        /// different texts.
        /// </summary>
        internal static string CompteArticleAchatMainOeuvreDescription
        {
            get
            {
                return ResourceManager.GetString("CompteArticleAchatMainOeuvreDescription", resourceCulture);
            }
        }

        internal static string CompteArticleAchatMainOeuvreNom
        {
            get
            {
                return ResourceManager.GetString("CompteArticleAchatMainOeuvreNom", resourceCulture);
            }
        }

        internal static string CompteArticleAchatMarchandisesDescription
        {
            get
            {
                return ResourceManager.GetString("CompteArticleAchatMarchandisesDescription", resourceCulture);
            }
        }

        internal static string CompteArticleAchatMarchandisesNom
        {
            get
            {
                return ResourceManager.GetString("CompteArticleAchatMarchandisesNom", resourceCulture);
            }
        }

        /// <summary>
        /// Credit and Debit sort after the Achat stems but before the Vente stems because the
        /// ordering is alphabetical on the full key. Position in the class says nothing about how
        /// the texts relate.
        /// </summary>
        internal static string CompteArticleCreditDescription
        {
            get
            {
                return ResourceManager.GetString("CompteArticleCreditDescription", resourceCulture);
            }
        }

        internal static string CompteArticleCreditNom
        {
            get
            {
                return ResourceManager.GetString("CompteArticleCreditNom", resourceCulture);
            }
        }

        internal static string CompteArticleDebitDescription
        {
            get
            {
                return ResourceManager.GetString("CompteArticleDebitDescription", resourceCulture);
            }
        }

        internal static string CompteArticleDebitNom
        {
            get
            {
                return ResourceManager.GetString("CompteArticleDebitNom", resourceCulture);
            }
        }

        internal static string CompteArticleVenteMainOeuvreDescription
        {
            get
            {
                return ResourceManager.GetString("CompteArticleVenteMainOeuvreDescription", resourceCulture);
            }
        }

        internal static string CompteArticleVenteMainOeuvreNom
        {
            get
            {
                return ResourceManager.GetString("CompteArticleVenteMainOeuvreNom", resourceCulture);
            }
        }

        internal static string CompteArticleVenteMarchandisesDescription
        {
            get
            {
                return ResourceManager.GetString("CompteArticleVenteMarchandisesDescription", resourceCulture);
            }
        }

        internal static string CompteArticleVenteMarchandisesNom
        {
            get
            {
                return ResourceManager.GetString("CompteArticleVenteMarchandisesNom", resourceCulture);
            }
        }

        /// <summary>
        /// Six Attente stems follow (Autres, CProf, IS, OP, RAMB, Refugies), each with a
        /// Description and a Nom key. The upper-case runs in these stems are part of the key text
        /// and must appear the same way in the .resx.
        /// </summary>
        internal static string CompteAttenteAutresDescription
        {
            get
            {
                return ResourceManager.GetString("CompteAttenteAutresDescription", resourceCulture);
            }
        }

        internal static string CompteAttenteAutresNom
        {
            get
            {
                return ResourceManager.GetString("CompteAttenteAutresNom", resourceCulture);
            }
        }

        internal static string CompteAttenteCProfDescription
        {
            get
            {
                return ResourceManager.GetString("CompteAttenteCProfDescription", resourceCulture);
            }
        }

        internal static string CompteAttenteCProfNom
        {
            get
            {
                return ResourceManager.GetString("CompteAttenteCProfNom", resourceCulture);
            }
        }

        /// <summary>
        /// With only two letters, IS and OP are short stems, yet they are full keys like any other.
        /// A lookup for CompteAttenteISDescription never matches a longer or shorter key by prefix.
        /// </summary>
        internal static string CompteAttenteISDescription
        {
            get
            {
                return ResourceManager.GetString("CompteAttenteISDescription", resourceCulture);
            }
        }

        internal static string CompteAttenteISNom
        {
            get
            {
                return ResourceManager.GetString("CompteAttenteISNom", resourceCulture);
            }
        }

        internal static string CompteAttenteOPDescription
        {
            get
            {
                return ResourceManager.GetString("CompteAttenteOPDescription", resourceCulture);
            }
        }

        internal static string CompteAttenteOPNom
        {
            get
            {
                return ResourceManager.GetString("CompteAttenteOPNom", resourceCulture);
            }
        }

        internal static string CompteAttenteRAMBDescription
        {
            get
            {
                return ResourceManager.GetString("CompteAttenteRAMBDescription", resourceCulture);
            }
        }

        internal static string CompteAttenteRAMBNom
        {
            get
            {
                return ResourceManager.GetString("CompteAttenteRAMBNom", resourceCulture);
            }
        }

        internal static string CompteAttenteRefugiesDescription
        {
            get
            {
                return ResourceManager.GetString("CompteAttenteRefugiesDescription", resourceCulture);
            }
        }

        internal static string CompteAttenteRefugiesNom
        {
            get
            {
                return ResourceManager.GetString("CompteAttenteRefugiesNom", resourceCulture);
            }
        }

        /// <summary>
        /// BVR0, BVR1 and BVR2 are three separate key pairs. The digit is part of the key text, not
        /// an index, so there is no numeric access here. A fourth slot would need a new pair of
        /// .resx entries and a new pair of properties.
        /// </summary>
        internal static string CompteBVR0Description
        {
            get
            {
                return ResourceManager.GetString("CompteBVR0Description", resourceCulture);
            }
        }

        internal static string CompteBVR0Nom
        {
            get
            {
                return ResourceManager.GetString("CompteBVR0Nom", resourceCulture);
            }
        }

        internal static string CompteBVR1Description
        {
            get
            {
                return ResourceManager.GetString("CompteBVR1Description", resourceCulture);
            }
        }

        internal static string CompteBVR1Nom
        {
            get
            {
                return ResourceManager.GetString("CompteBVR1Nom", resourceCulture);
            }
        }

        internal static string CompteBVR2Description
        {
            get
            {
                return ResourceManager.GetString("CompteBVR2Description", resourceCulture);
            }
        }

        internal static string CompteBVR2Nom
        {
            get
            {
                return ResourceManager.GetString("CompteBVR2Nom", resourceCulture);
            }
        }

        /// <summary>
        /// Ten Charge stems follow: ALFA, Autres, AVS, CProf, IJMCompl, IJM, LAACompl, LAA,
        /// LPPCompl and LPP. Mixed case inside stems such as ALFA and Autres only affects where
        /// they sort; the lookup itself is exact.
        /// </summary>
        internal static string CompteChargeALFADescription
        {
            get
            {
                return ResourceManager.GetString("CompteChargeALFADescription", resourceCulture);
            }
        }

        internal static string CompteChargeALFANom
        {
            get
            {
                return ResourceManager.GetString("CompteChargeALFANom", resourceCulture);
            }
        }

        internal static string CompteChargeAutresDescription
        {
            get
            {
                return ResourceManager.GetString("CompteChargeAutresDescription", resourceCulture);
            }
        }

        internal static string CompteChargeAutresNom
        {
            get
            {
                return ResourceManager.GetString("CompteChargeAutresNom", resourceCulture);
            }
        }

        internal static string CompteChargeAVSDescription
        {
            get
            {
                return ResourceManager.GetString("CompteChargeAVSDescription", resourceCulture);
            }
        }

        internal static string CompteChargeAVSNom
        {
            get
            {
                return ResourceManager.GetString("CompteChargeAVSNom", resourceCulture);
            }
        }

        internal static string CompteChargeCProfDescription
        {
            get
            {
                return ResourceManager.GetString("CompteChargeCProfDescription", resourceCulture);
            }
        }

        internal static string CompteChargeCProfNom
        {
            get
            {
                return ResourceManager.GetString("CompteChargeCProfNom", resourceCulture);
            }
        }

        /// <summary>
        /// IJMCompl sorts before IJM because, after the common prefix, the C of Compl is compared
        /// with the D of Description. The same effect places each Compl variant ahead of its base
        /// stem in this file and in the Creancier group below.
        /// </summary>
        internal static string CompteChargeIJMComplDescription
        {
            get
            {
                return ResourceManager.GetString("CompteChargeIJMComplDescription", resourceCulture);
            }
        }

        internal static string CompteChargeIJMComplNom
        {
            get
            {
                return ResourceManager.GetString("CompteChargeIJMComplNom", resourceCulture);
            }
        }

        internal static string CompteChargeIJMDescription
        {
            get
            {
                return ResourceManager.GetString("CompteChargeIJMDescription", resourceCulture);
            }
        }

        internal static string CompteChargeIJMNom
        {
            get
            {
                return ResourceManager.GetString("CompteChargeIJMNom", resourceCulture);
            }
        }

        internal static string CompteChargeLAAComplDescription
        {
            get
            {
                return ResourceManager.GetString("CompteChargeLAAComplDescription", resourceCulture);
            }
        }

        internal static string CompteChargeLAAComplNom
        {
            get
            {
                return ResourceManager.GetString("CompteChargeLAAComplNom", resourceCulture);
            }
        }

        internal static string CompteChargeLAADescription
        {
            get
            {
                return ResourceManager.GetString("CompteChargeLAADescription", resourceCulture);
            }
        }

        internal static string CompteChargeLAANom
        {
            get
            {
                return ResourceManager.GetString("CompteChargeLAANom", resourceCulture);
            }
        }

        /// <summary>
        /// LPPCompl and LPP are unrelated lookups despite the shared prefix. A missing LPPCompl
        /// entry does not fall back to the LPP text; it follows only the culture fallback for its
        /// own key.
        /// </summary>
        internal static string CompteChargeLPPComplDescription
        {
            get
            {
                return ResourceManager.GetString("CompteChargeLPPComplDescription", resourceCulture);
            }
        }

        internal static string CompteChargeLPPComplNom
        {
            get
            {
                return ResourceManager.GetString("CompteChargeLPPComplNom", resourceCulture);
            }
        }

        internal static string CompteChargeLPPDescription
        {
            get
            {
                return ResourceManager.GetString("CompteChargeLPPDescription", resourceCulture);
            }
        }

        internal static string CompteChargeLPPNom
        {
            get
            {
                return ResourceManager.GetString("CompteChargeLPPNom", resourceCulture);
            }
        }

        /// <summary>
        /// Ten Creancier stems follow: AACompl, AA, AASurcompl, ALFA, Autres, AVS, IJMCompl, IJM,
        /// PPCompl and PP. AASurcompl sorts after AA because the S of Surcompl comes after the D of
        /// Description.
        /// </summary>
        internal static string CompteCreancierAAComplDescription
        {
            get
            {
                return ResourceManager.GetString("CompteCreancierAAComplDescription", resourceCulture);
            }
        }

        internal static string CompteCreancierAAComplNom
        {
            get
            {
                return ResourceManager.GetString("CompteCreancierAAComplNom", resourceCulture);
            }
        }

        internal static string CompteCreancierAADescription
        {
            get
            {
                return ResourceManager.GetString("CompteCreancierAADescription", resourceCulture);
            }
        }

        internal static string CompteCreancierAANom
        {
            get
            {
                return ResourceManager.GetString("CompteCreancierAANom", resourceCulture);
            }
        }

        internal static string CompteCreancierAASurcomplDescription
        {
            get
            {
                return ResourceManager.GetString("CompteCreancierAASurcomplDescription", resourceCulture);
            }
        }

        internal static string CompteCreancierAASurcomplNom
        {
            get
            {
                return ResourceManager.GetString("CompteCreancierAASurcomplNom", resourceCulture);
            }
        }

        /// <summary>
        /// The Creancier ALFA, AVS and IJM keys are distinct from the Charge keys of the same stem.
        /// Each of the two groups can be translated independently.
        /// </summary>
        internal static string CompteCreancierALFADescription
        {
            get
            {
                return ResourceManager.GetString("CompteCreancierALFADescription", resourceCulture);
            }
        }

        internal static string CompteCreancierALFANom
        {
            get
            {
                return ResourceManager.GetString("CompteCreancierALFANom", resourceCulture);
            }
        }

        internal static string CompteCreancierAutresDescription
        {
            get
            {
                return ResourceManager.GetString("CompteCreancierAutresDescription", resourceCulture);
            }
        }

        internal static string CompteCreancierAutresNom
        {
            get
            {
                return ResourceManager.GetString("CompteCreancierAutresNom", resourceCulture);
            }
        }

        internal static string CompteCreancierAVSDescription
        {
            get
            {
                return ResourceManager.GetString("CompteCreancierAVSDescription", resourceCulture);
            }
        }

        internal static string CompteCreancierAVSNom
        {
            get
            {
                return ResourceManager.GetString("CompteCreancierAVSNom", resourceCulture);
            }
        }

        internal static string CompteCreancierIJMComplDescription
        {
            get
            {
                return ResourceManager.GetString("CompteCreancierIJMComplDescription", resourceCulture);
            }
        }

        internal static string CompteCreancierIJMComplNom
        {
            get
            {
                return ResourceManager.GetString("CompteCreancierIJMComplNom", resourceCulture);
            }
        }

        internal static string CompteCreancierIJMDescription
        {
            get
            {
                return ResourceManager.GetString("CompteCreancierIJMDescription", resourceCulture);
            }
        }

        internal static string CompteCreancierIJMNom
        {
            get
            {
                return ResourceManager.GetString("CompteCreancierIJMNom", resourceCulture);
            }
        }

        /// <summary>
        /// PPCompl and PP close the Creancier group, again with the Compl variant sorting ahead of
        /// its base stem.
        /// </summary>
        internal static string CompteCreancierPPComplDescription
        {
            get
            {
                return ResourceManager.GetString("CompteCreancierPPComplDescription", resourceCulture);
            }
        }

        internal static string CompteCreancierPPComplNom
        {
            get
            {
                return ResourceManager.GetString("CompteCreancierPPComplNom", resourceCulture);
            }
        }

        internal static string CompteCreancierPPDescription
        {
            get
            {
                return ResourceManager.GetString("CompteCreancierPPDescription", resourceCulture);
            }
        }

        internal static string CompteCreancierPPNom
        {
            get
            {
                return ResourceManager.GetString("CompteCreancierPPNom", resourceCulture);
            }
        }

        /// <summary>
        /// This reads CompteCreditDescription, a different key from CompteArticleCreditDescription.
        /// The two may hold different texts in every culture.
        /// </summary>
        internal static string CompteCreditDescription
        {
            get
            {
                return ResourceManager.GetString("CompteCreditDescription", resourceCulture);
            }
        }

        internal static string CompteCreditNom
        {
            get
            {
                return ResourceManager.GetString("CompteCreditNom", resourceCulture);
            }
        }

        internal static string CompteDebitDescription
        {
            get
            {
                return ResourceManager.GetString("CompteDebitDescription", resourceCulture);
            }
        }

        internal static string CompteDebitNom
        {
            get
            {
                return ResourceManager.GetString("CompteDebitNom", resourceCulture);
            }
        }

        /// <summary>
        /// DTA0 through DTA4 are five separate key pairs. As with the BVR pairs, the digit is part
        /// of the literal key and is not an index.
        /// </summary>
        internal static string CompteDTA0Description
        {
            get
            {
                return ResourceManager.GetString("CompteDTA0Description", resourceCulture);
            }
        }

        internal static string CompteDTA0Nom
        {
            get
            {
                return ResourceManager.GetString("CompteDTA0Nom", resourceCulture);
            }
        }

        internal static string CompteDTA1Description
        {
            get
            {
                return ResourceManager.GetString("CompteDTA1Description", resourceCulture);
            }
        }

        internal static string CompteDTA1Nom
        {
            get
            {
                return ResourceManager.GetString("CompteDTA1Nom", resourceCulture);
            }
        }

        /// <summary>
        /// Each numbered DTA pair falls back through cultures on its own. If DTA2 is untranslated
        /// in a culture, DTA2 alone shows the neutral text while the other numbers keep their
        /// localized ones.
        /// </summary>
        internal static string CompteDTA2Description
        {
            get
            {
                return ResourceManager.GetString("CompteDTA2Description", resourceCulture);
            }
        }

        internal static string CompteDTA2Nom
        {
            get
            {
                return ResourceManager.GetString("CompteDTA2Nom", resourceCulture);
            }
        }

        internal static string CompteDTA3Description
        {
            get
            {
                return ResourceManager.GetString("CompteDTA3Description", resourceCulture);
            }
        }

        internal static string CompteDTA3Nom
        {
            get
            {
                return ResourceManager.GetString("CompteDTA3Nom", resourceCulture);
            }
        }

        internal static string CompteDTA4Description
        {
            get
            {
                return ResourceManager.GetString("CompteDTA4Description", resourceCulture);
            }
        }

        internal static string CompteDTA4Nom
        {
            get
            {
                return ResourceManager.GetString("CompteDTA4Nom", resourceCulture);
            }
        }

        /// <summary>
        /// Accorde and Obtenu are two independent stems, each with its own Description and Nom key.
        /// </summary>
        internal static string CompteEscompteAccordeDescription
        {
            get
            {
                return ResourceManager.GetString("CompteEscompteAccordeDescription", resourceCulture);
            }
        }

        internal static string CompteEscompteAccordeNom
        {
            get
            {
                return ResourceManager.GetString("CompteEscompteAccordeNom", resourceCulture);
            }
        }

        internal static string CompteEscompteObtenuDescription
        {
            get
            {
                return ResourceManager.GetString("CompteEscompteObtenuDescription", resourceCulture);
            }
        }

        internal static string CompteEscompteObtenuNom
        {
            get
            {
                return ResourceManager.GetString("CompteEscompteObtenuNom", resourceCulture);
            }
        }

        /// <summary>
        /// The property and its key both use the spelling Drescription, while the Nom partner below
        /// is spelled as written there. Lookups compare keys literally by default, so the .resx
        /// entry must carry exactly this name for the text to be found.
        /// </summary>
        internal static string CompteFraisAchatDrescription
        {
            get
            {
                return ResourceManager.GetString("CompteFraisAchatDrescription", resourceCulture);
            }
        }

        internal static string CompteFraisAchatNom
        {
            get
            {
                return ResourceManager.GetString("CompteFraisAchatNom", resourceCulture);
            }
        }

        internal static string CompteFraisAutresDescription
        {
            get
            {
                return ResourceManager.GetString("CompteFraisAutresDescription", resourceCulture);
            }
        }

        internal static string CompteFraisAutresNom
        {
            get
            {
                return ResourceManager.GetString("CompteFraisAutresNom", resourceCulture);
            }
        }

        /// <summary>
        /// Three FraisEffectifs stems follow (RepasNuitees, Representation, Voyage), each read as a
        /// Description and Nom pair.
        /// </summary>
        internal static string CompteFraisEffectifsRepasNuiteesDescription
        {
            get
            {
                return ResourceManager.GetString("CompteFraisEffectifsRepasNuiteesDescription", resourceCulture);
            }
        }

        internal static string CompteFraisEffectifsRepasNuiteesNom
        {
            get
            {
                return ResourceManager.GetString("CompteFraisEffectifsRepasNuiteesNom", resourceCulture);
            }
        }

        internal static string CompteFraisEffectifsRepresentationDescription
        {
            get
            {
                return ResourceManager.GetString("CompteFraisEffectifsRepresentationDescription", resourceCulture);
            }
        }

        internal static string CompteFraisEffectifsRepresentationNom
        {
            get
            {
                return ResourceManager.GetString("CompteFraisEffectifsRepresentationNom", resourceCulture);
            }
        }

        internal static string CompteFraisEffectifsVoyageDescription
        {
            get
            {
                return ResourceManager.GetString("CompteFraisEffectifsVoyageDescription", resourceCulture);
            }
        }

        internal static string CompteFraisEffectifsVoyageNom
        {
            get
            {
                return ResourceManager.GetString("CompteFraisEffectifsVoyageNom", resourceCulture);
            }
        }

        /// <summary>
        /// Forfaitaires and Formation sort by their full key, so their position next to the
        /// FraisEffectifs entries does not group them with those stems.
        /// </summary>
        internal static string CompteFraisForfaitairesDescription
        {
            get
            {
                return ResourceManager.GetString("CompteFraisForfaitairesDescription", resourceCulture);
            }
        }

        internal static string CompteFraisForfaitairesNom
        {
            get
            {
                return ResourceManager.GetString("CompteFraisForfaitairesNom", resourceCulture);
            }
        }

        internal static string CompteFraisFormationDescription
        {
            get
            {
                return ResourceManager.GetString("CompteFraisFormationDescription", resourceCulture);
            }
        }

        internal static string CompteFraisFormationNom
        {
            get
            {
                return ResourceManager.GetString("CompteFraisFormationNom", resourceCulture);
            }
        }

        /// <summary>
        /// The PortAchat pair uses Description, but PortVente below uses Drescription. Each key
        /// must appear in the .resx exactly as its literal here is written.
        /// </summary>
        internal static string CompteFraisPortAchatDescription
        {
            get
            {
                return ResourceManager.GetString("CompteFraisPortAchatDescription", resourceCulture);
            }
        }

        internal static string CompteFraisPortAchatNom
        {
            get
            {
                return ResourceManager.GetString("CompteFraisPortAchatNom", resourceCulture);
            }
        }

        /// <summary>
        /// Property and key share the Drescription spelling, so both must change together if the
        /// entry name ever changes.
        /// </summary>
        internal static string CompteFraisPortVenteDrescription
        {
            get
            {
                return ResourceManager.GetString("CompteFraisPortVenteDrescription", resourceCulture);
            }
        }

        internal static string CompteFraisPortVenteNom
        {
            get
            {
                return ResourceManager.GetString("CompteFraisPortVenteNom", resourceCulture);
            }
        }

        internal static string CompteFraisRappelDescription
        {
            get
            {
                return ResourceManager.GetString("CompteFraisRappelDescription", resourceCulture);
            }
        }

        internal static string CompteFraisRappelNom
        {
            get
            {
                return ResourceManager.GetString("CompteFraisRappelNom", resourceCulture);
            }
        }

        /// <summary>
        /// Drescription appears here too, with the same literal key match required in the .resx.
        /// </summary>
        internal static string CompteFraisVenteDrescription
        {
            get
            {
                return ResourceManager.GetString("CompteFraisVenteDrescription", resourceCulture);
            }
        }

        internal static string CompteFraisVenteNom
        {
            get
            {
                return ResourceManager.GetString("CompteFraisVenteNom", resourceCulture);
            }
        }

        /// <summary>
        /// Unlike the paired texts, this entry stands alone and, like every other entry, is
        /// returned as a string. Nothing here converts it, so a caller needing a number must parse
        /// it and cope with null when the key is absent.
        /// </summary>
        internal static string CompteLabelWidth
        {
            get
            {
                return ResourceManager.GetString("CompteLabelWidth", resourceCulture);
            }
        }

        /// <summary>
        /// CompteManquePourAchatVentes and CompteManquePourSalaires are single entries with no
        /// Description or Nom partner.
        /// </summary>
        internal static string CompteManquePourAchatVentes
        {
            get
            {
                return ResourceManager.GetString("CompteManquePourAchatVentes", resourceCulture);
            }
        }

        internal static string CompteManquePourSalaires
        {
            get
            {
                return ResourceManager.GetString("CompteManquePourSalaires", resourceCulture);
            }
        }

        internal static string ComptePaiementVenteDescription
        {
            get
            {
                return ResourceManager.GetString("ComptePaiementVenteDescription", resourceCulture);
            }
        }

        internal static string ComptePaiementVenteNom
        {
            get
            {
                return ResourceManager.GetString("ComptePaiementVenteNom", resourceCulture);
            }
        }

        internal static string ComptePassageDescription
        {
            get
            {
                return ResourceManager.GetString("ComptePassageDescription", resourceCulture);
            }
        }

        /// <summary>
        /// From here to ComptePassageIndRHTNom, nine Ind stems each read a Description and a Nom
        /// key: Acc, AI, APGMil, AssMatCompl, AssMat, AssMil, Autres, Mal and RHT.
        /// </summary>
        internal static string ComptePassageIndAccDescription
        {
            get
            {
                return ResourceManager.GetString("ComptePassageIndAccDescription", resourceCulture);
            }
        }

        internal static string ComptePassageIndAccNom
        {
            get
            {
                return ResourceManager.GetString("ComptePassageIndAccNom", resourceCulture);
            }
        }

        internal static string ComptePassageIndAIDescription
        {
            get
            {
                return ResourceManager.GetString("ComptePassageIndAIDescription", resourceCulture);
            }
        }

        internal static string ComptePassageIndAINom
        {
            get
            {
                return ResourceManager.GetString("ComptePassageIndAINom", resourceCulture);
            }
        }

        /// <summary>
        /// This key uses a lower-case ind, unlike the Nom key that follows. Matching is
        /// case-sensitive by default, so each .resx entry must use the casing written here. Setting
        /// IgnoreCase on the shared manager would relax this for every property at once.
        /// </summary>
        internal static string ComptePassageindAPGMilDescription
        {
            get
            {
                return ResourceManager.GetString("ComptePassageindAPGMilDescription", resourceCulture);
            }
        }

        internal static string ComptePassageIndAPGMilNom
        {
            get
            {
                return ResourceManager.GetString("ComptePassageIndAPGMilNom", resourceCulture);
            }
        }

        /// <summary>
        /// AssMatCompl sorts before AssMat for the same C-before-D reason as the Charge and
        /// Creancier groups.
        /// </summary>
        internal static string ComptePassageIndAssMatComplDescription
        {
            get
            {
                return ResourceManager.GetString("ComptePassageIndAssMatComplDescription", resourceCulture);
            }
        }

        internal static string ComptePassageIndAssMatComplNom
        {
            get
            {
                return ResourceManager.GetString("ComptePassageIndAssMatComplNom", resourceCulture);
            }
        }

        internal static string ComptePassageIndAssMatDescription
        {
            get
            {
                return ResourceManager.GetString("ComptePassageIndAssMatDescription", resourceCulture);
            }
        }

        internal static string ComptePassageIndAssMatNom
        {
            get
            {
                return ResourceManager.GetString("ComptePassageIndAssMatNom", resourceCulture);
            }
        }

        internal static string ComptePassageIndAssMilDescription
        {
            get
            {
                return ResourceManager.GetString("ComptePassageIndAssMilDescription", resourceCulture);
            }
        }

        internal static string ComptePassageIndAssMilNom
        {
            get
            {
                return ResourceManager.GetString("ComptePassageIndAssMilNom", resourceCulture);
            }
        }

        internal static string ComptePassageIndAutresDescription
        {
            get
            {
                return ResourceManager.GetString("ComptePassageIndAutresDescription", resourceCulture);
            }
        }

        internal static string ComptePassageIndAutresNom
        {
            get
            {
                return ResourceManager.GetString("ComptePassageIndAutresNom", resourceCulture);
            }
        }

        internal static string ComptePassageIndMalDescription
        {
            get
            {
                return ResourceManager.GetString("ComptePassageIndMalDescription", resourceCulture);
            }
        }

        internal static string ComptePassageIndMalNom
        {
            get
            {
                return ResourceManager.GetString("ComptePassageIndMalNom", resourceCulture);
            }
        }

        internal static string ComptePassageIndRHTDescription
        {
            get
            {
                return ResourceManager.GetString("ComptePassageIndRHTDescription", resourceCulture);
            }
        }

        internal static string ComptePassageIndRHTNom
        {
            get
            {
                return ResourceManager.GetString("ComptePassageIndRHTNom", resourceCulture);
            }
        }

        /// <summary>
        /// Completes the ComptePassage pair whose Description key appears before the Ind entries.
        /// </summary>
        internal static string ComptePassageNom
        {
            get
            {
                return ResourceManager.GetString("ComptePassageNom", resourceCulture);
            }
        }

        /// <summary>
        /// CompteRemplace is a single entry, as are CompteSupprime and CompteUtilise further down.
        /// None of them has a Description or Nom partner.
        /// </summary>
        internal static string CompteRemplace
        {
            get
            {
                return ResourceManager.GetString("CompteRemplace", resourceCulture);
            }
        }

        /// <summary>
        /// Nine Salaire stems follow: APayer, AVentiler, Base, ConseilAdministration,
        /// DiversNonSoumis, DiversSoumis, PrimeSoumis, Provisions and Variable. Each has a
        /// Description and a Nom key.
        /// </summary>
        internal static string CompteSalaireAPayerDescription
        {
            get
            {
                return ResourceManager.GetString("CompteSalaireAPayerDescription", resourceCulture);
            }
        }

        internal static string CompteSalaireAPayerNom
        {
            get
            {
                return ResourceManager.GetString("CompteSalaireAPayerNom", resourceCulture);
            }
        }

        internal static string CompteSalaireAVentilerDescription
        {
            get
            {
                return ResourceManager.GetString("CompteSalaireAVentilerDescription", resourceCulture);
            }
        }

        internal static string CompteSalaireAVentilerNom
        {
            get
            {
                return ResourceManager.GetString("CompteSalaireAVentilerNom", resourceCulture);
            }
        }

        internal static string CompteSalaireBaseDescription
        {
            get
            {
                return ResourceManager.GetString("CompteSalaireBaseDescription", resourceCulture);
            }
        }

        internal static string CompteSalaireBaseNom
        {
            get
            {
                return ResourceManager.GetString("CompteSalaireBaseNom", resourceCulture);
            }
        }

        internal static string CompteSalaireConseilAdministrationDescription
        {
            get
            {
                return ResourceManager.GetString("CompteSalaireConseilAdministrationDescription", resourceCulture);
            }
        }

        internal static string CompteSalaireConseilAdministrationNom
        {
            get
            {
                return ResourceManager.GetString("CompteSalaireConseilAdministrationNom", resourceCulture);
            }
        }

        /// <summary>
        /// DiversNonSoumis and DiversSoumis are separate keys. The shorter name is not a prefix
        /// match for the longer one, and each lookup finds only its exact entry.
        /// </summary>
        internal static string CompteSalaireDiversNonSoumisDescription
        {
            get
            {
                return ResourceManager.GetString("CompteSalaireDiversNonSoumisDescription", resourceCulture);
            }
        }

        internal static string CompteSalaireDiversNonSoumisNom
        {
            get
            {
                return ResourceManager.GetString("CompteSalaireDiversNonSoumisNom", resourceCulture);
            }
        }

        internal static string CompteSalaireDiversSoumisDescription
        {
            get
            {
                return ResourceManager.GetString("CompteSalaireDiversSoumisDescription", resourceCulture);
            }
        }

        internal static string CompteSalaireDiversSoumisNom
        {
            get
            {
                return ResourceManager.GetString("CompteSalaireDiversSoumisNom", resourceCulture);
            }
        }

        internal static string CompteSalairePrimeSoumisDescription
        {
            get
            {
                return ResourceManager.GetString("CompteSalairePrimeSoumisDescription", resourceCulture);
            }
        }

        internal static string CompteSalairePrimeSoumisNom
        {
            get
            {
                return ResourceManager.GetString("CompteSalairePrimeSoumisNom", resourceCulture);
            }
        }

        internal static string CompteSalaireProvisionsDescription
        {
            get
            {
                return ResourceManager.GetString("CompteSalaireProvisionsDescription", resourceCulture);
            }
        }

        internal static string CompteSalaireProvisionsNom
        {
            get
            {
                return ResourceManager.GetString("CompteSalaireProvisionsNom", resourceCulture);
            }
        }

        /// <summary>
        /// Last of the Salaire pairs. The standalone CompteSupprime and CompteUtilise entries
        /// follow before the final Compte pair.
        /// </summary>
        internal static string CompteSalaireVariableDescription
        {
            get
            {
                return ResourceManager.GetString("CompteSalaireVariableDescription", resourceCulture);
            }
        }

        internal static string CompteSalaireVariableNom
        {
            get
            {
                return ResourceManager.GetString("CompteSalaireVariableNom", resourceCulture);
            }
        }

        /// <summary>
        /// Like CompteRemplace, this single entry reads one key and has no paired partner.
        /// </summary>
        internal static string CompteSupprime
        {
            get
            {
                return ResourceManager.GetString("CompteSupprime", resourceCulture);
            }
        }

        internal static string CompteUtilise
        {
            get
            {
                return ResourceManager.GetString("CompteUtilise", resourceCulture);
            }
        }

        /// <summary>
        /// The last Compte pair. The properties after it switch to a Description prefix followed by
        /// a group name.
        /// </summary>
        internal static string CompteYellowBillDescription
        {
            get
            {
                return ResourceManager.GetString("CompteYellowBillDescription", resourceCulture);
            }
        }

        internal static string CompteYellowBillNom
        {
            get
            {
                return ResourceManager.GetString("CompteYellowBillNom", resourceCulture);
            }
        }

        /// <summary>
        /// From here the keys start with Description and a group name such as BV, BVR, DTA,
        /// Entreprise, Finance, TabPage or Yb. These are single entries rather than Description and
        /// Nom pairs.
        /// </summary>
        internal static string DescriptionBVBanque
        {
            get
            {
                return ResourceManager.GetString("DescriptionBVBanque", resourceCulture);
            }
        }

        internal static string DescriptionBVCodage1
        {
            get
            {
                return ResourceManager.GetString("DescriptionBVCodage1", resourceCulture);
            }
        }

        internal static string DescriptionBVCodage2
        {
            get
            {
                return ResourceManager.GetString("DescriptionBVCodage2", resourceCulture);
            }
        }

        /// <summary>
        /// The BV and BVR groups are separate key sets even where suffixes match.
        /// DescriptionBVBanque and DescriptionBVRBanque, for example, read different entries and
        /// can be translated differently.
        /// </summary>
        internal static string DescriptionBVCompteBanque
        {
            get
            {
                return ResourceManager.GetString("DescriptionBVCompteBanque", resourceCulture);
            }
        }

        internal static string DescriptionBVEnFaveurDe
        {
            get
            {
                return ResourceManager.GetString("DescriptionBVEnFaveurDe", resourceCulture);
            }
        }

        internal static string DescriptionBVEntrepriseAutre
        {
            get
            {
                return ResourceManager.GetString("DescriptionBVEntrepriseAutre", resourceCulture);
            }
        }

        internal static string DescriptionBVEntrepriseDefaut
        {
            get
            {
                return ResourceManager.GetString("DescriptionBVEntrepriseDefaut", resourceCulture);
            }
        }

        /// <summary>
        /// Ligne1 and Ligne2 are two independent keys. Neither falls back to the other when one is
        /// missing in a culture.
        /// </summary>
        internal static string DescriptionBVLigne1
        {
            get
            {
                return ResourceManager.GetString("DescriptionBVLigne1", resourceCulture);
            }
        }

        internal static string DescriptionBVLigne2
        {
            get
            {
                return ResourceManager.GetString("DescriptionBVLigne2", resourceCulture);
            }
        }

        internal static string DescriptionBVNumero
        {
            get
            {
                return ResourceManager.GetString("DescriptionBVNumero", resourceCulture);
            }
        }

        internal static string DescriptionBVPostFinance
        {
            get
            {
                return ResourceManager.GetString("DescriptionBVPostFinance", resourceCulture);
            }
        }

        /// <summary>
        /// DescriptionBVR0 is a different key from CompteBVR0Description. The shared digit does not
        /// link the two lookups in any way.
        /// </summary>
        internal static string DescriptionBVR0
        {
            get
            {
                return ResourceManager.GetString("DescriptionBVR0", resourceCulture);
            }
        }

        internal static string DescriptionBVR1
        {
            get
            {
                return ResourceManager.GetString("DescriptionBVR1", resourceCulture);
            }
        }

        internal static string DescriptionBVR2
        {
            get
            {
                return ResourceManager.GetString("DescriptionBVR2", resourceCulture);
            }
        }

        internal static string DescriptionBVRAV
        {
            get
            {
                return ResourceManager.GetString("DescriptionBVRAV", resourceCulture);
            }
        }

        internal static string DescriptionBVRBanque
        {
            get
            {
                return ResourceManager.GetString("DescriptionBVRBanque", resourceCulture);
            }
        }

        /// <summary>
        /// Chemin and Parcourir are separate entries in the BVR group; reading one never loads or
        /// checks the other.
        /// </summary>
        internal static string DescriptionBVRChemin
        {
            get
            {
                return ResourceManager.GetString("DescriptionBVRChemin", resourceCulture);
            }
        }

        internal static string DescriptionBVRCompte
        {
            get
            {
                return ResourceManager.GetString("DescriptionBVRCompte", resourceCulture);
            }
        }

        internal static string DescriptionBVRCompteBanque
        {
            get
            {
                return ResourceManager.GetString("DescriptionBVRCompteBanque", resourceCulture);
            }
        }

        internal static string DescriptionBVREnFaveurDe
        {
            get
            {
                return ResourceManager.GetString("DescriptionBVREnFaveurDe", resourceCulture);
            }
        }

        internal static string DescriptionBVREntreprise
        {
            get
            {
                return ResourceManager.GetString("DescriptionBVREntreprise", resourceCulture);
            }
        }

        internal static string DescriptionBVREntrepriseAutre
        {
            get
            {
                return ResourceManager.GetString("DescriptionBVREntrepriseAutre", resourceCulture);
            }
        }

        /// <summary>
        /// The Autre and Defaut variants are separate keys, so a missing Defaut entry does not fall
        /// back to the Autre text or the reverse.
        /// </summary>
        internal static string DescriptionBVREntrepriseDefaut
        {
            get
            {
                return ResourceManager.GetString("DescriptionBVREntrepriseDefaut", resourceCulture);
            }
        }

        internal static string DescriptionBVRFixe
        {
            get
            {
                return ResourceManager.GetString("DescriptionBVRFixe", resourceCulture);
            }
        }

        internal static string DescriptionBVRLigne1
        {
            get
            {
                return ResourceManager.GetString("DescriptionBVRLigne1", resourceCulture);
            }
        }

        internal static string DescriptionBVRLigne2
        {
            get
            {
                return ResourceManager.GetString("DescriptionBVRLigne2", resourceCulture);
            }
        }

        internal static string DescriptionBVRNumero
        {
            get
            {
                return ResourceManager.GetString("DescriptionBVRNumero", resourceCulture);
            }
        }

        internal static string DescriptionBVRParcourir
        {
            get
            {
                return ResourceManager.GetString("DescriptionBVRParcourir", resourceCulture);
            }
        }

        internal static string DescriptionBVRPostFinance
        {
            get
            {
                return ResourceManager.GetString("DescriptionBVRPostFinance", resourceCulture);
            }
        }

        /// <summary>
        /// Single entry read like all the others. Its ComptesReset suffix shares no lookup with the
        /// Reinitialiser entries near the end of the class.
        /// </summary>
        internal static string DescriptionComptesReset
        {
            get
            {
                return ResourceManager.GetString("DescriptionComptesReset", resourceCulture);
            }
        }

        internal static string DescriptionDBLignesEntreprise
        {
            get
            {
                return ResourceManager.GetString("DescriptionDBLignesEntreprise", resourceCulture);
            }
        }

        /// <summary>
        /// DescriptionDTA0 through DescriptionDTA4 are five literal keys, distinct from the
        /// CompteDTA pairs above despite the matching digits.
        /// </summary>
        internal static string DescriptionDTA0
        {
            get
            {
                return ResourceManager.GetString("DescriptionDTA0", resourceCulture);
            }
        }

        internal static string DescriptionDTA1
        {
            get
            {
                return ResourceManager.GetString("DescriptionDTA1", resourceCulture);
            }
        }

        internal static string DescriptionDTA2
        {
            get
            {
                return ResourceManager.GetString("DescriptionDTA2", resourceCulture);
            }
        }

        internal static string DescriptionDTA3
        {
            get
            {
                return ResourceManager.GetString("DescriptionDTA3", resourceCulture);
            }
        }

        internal static string DescriptionDTA4
        {
            get
            {
                return ResourceManager.GetString("DescriptionDTA4", resourceCulture);
            }
        }

        /// <summary>
        /// The Adresse, AdresseAutre and AdresseDefaut keys are three separate entries in the DTA
        /// group. The shared prefix plays no part in matching.
        /// </summary>
        internal static string DescriptionDTAAdresse
        {
            get
            {
                return ResourceManager.GetString("DescriptionDTAAdresse", resourceCulture);
            }
        }

        internal static string DescriptionDTAAdresseAutre
        {
            get
            {
                return ResourceManager.GetString("DescriptionDTAAdresseAutre", resourceCulture);
            }
        }

        internal static string DescriptionDTAAdresseDefaut
        {
            get
            {
                return ResourceManager.GetString("DescriptionDTAAdresseDefaut", resourceCulture);
            }
        }

        internal static string DescriptionDTAAV
        {
            get
            {
                return ResourceManager.GetString("DescriptionDTAAV", resourceCulture);
            }
        }

        internal static string DescriptionDTABanque
        {
            get
            {
                return ResourceManager.GetString("DescriptionDTABanque", resourceCulture);
            }
        }

        internal static string DescriptionDTACCP
        {
            get
            {
                return ResourceManager.GetString("DescriptionDTACCP", resourceCulture);
            }
        }

        internal static string DescriptionDTAChemin
        {
            get
            {
                return ResourceManager.GetString("DescriptionDTAChemin", resourceCulture);
            }
        }

        internal static string DescriptionDTACompte
        {
            get
            {
                return ResourceManager.GetString("DescriptionDTACompte", resourceCulture);
            }
        }

        /// <summary>
        /// Each DTA description reads its own key, so how these texts are shown together is decided
        /// outside this class.
        /// </summary>
        internal static string DescriptionDTAIBAN
        {
            get
            {
                return ResourceManager.GetString("DescriptionDTAIBAN", resourceCulture);
            }
        }

        internal static string DescriptionDTAIdentite
        {
            get
            {
                return ResourceManager.GetString("DescriptionDTAIdentite", resourceCulture);
            }
        }

        internal static string DescriptionDTAParcourir
        {
            get
            {
                return ResourceManager.GetString("DescriptionDTAParcourir", resourceCulture);
            }
        }

        internal static string DescriptionDTAPostFinance
        {
            get
            {
                return ResourceManager.GetString("DescriptionDTAPostFinance", resourceCulture);
            }
        }

        internal static string DescriptionDTASalaires
        {
            get
            {
                return ResourceManager.GetString("DescriptionDTASalaires", resourceCulture);
            }
        }

        /// <summary>
        /// The Entreprise group runs through DescriptionEntrpriseWeb. That last key has a different
        /// spelling, which sorts it after DescriptionEntrepriseTVANumero because p follows e.
        /// </summary>
        internal static string DescriptionEntrepriseAdresse
        {
            get
            {
                return ResourceManager.GetString("DescriptionEntrepriseAdresse", resourceCulture);
            }
        }

        internal static string DescriptionEntrepriseCanton
        {
            get
            {
                return ResourceManager.GetString("DescriptionEntrepriseCanton", resourceCulture);
            }
        }

        internal static string DescriptionEntrepriseCompteJaune
        {
            get
            {
                return ResourceManager.GetString("DescriptionEntrepriseCompteJaune", resourceCulture);
            }
        }

        internal static string DescriptionEntrepriseCP
        {
            get
            {
                return ResourceManager.GetString("DescriptionEntrepriseCP", resourceCulture);
            }
        }

        internal static string DescriptionEntrepriseEmail
        {
            get
            {
                return ResourceManager.GetString("DescriptionEntrepriseEmail", resourceCulture);
            }
        }

        internal static string DescriptionEntrepriseEnTete
        {
            get
            {
                return ResourceManager.GetString("DescriptionEntrepriseEnTete", resourceCulture);
            }
        }

        /// <summary>
        /// EnTete, EnTeteDroite and EnTeteGauche are three independent keys despite the common
        /// stem.
        /// </summary>
        internal static string DescriptionEntrepriseEnTeteDroite
        {
            get
            {
                return ResourceManager.GetString("DescriptionEntrepriseEnTeteDroite", resourceCulture);
            }
        }

        internal static string DescriptionEntrepriseEnTeteGauche
        {
            get
            {
                return ResourceManager.GetString("DescriptionEntrepriseEnTeteGauche", resourceCulture);
            }
        }

        internal static string DescriptionEntrepriseEntreprise
        {
            get
            {
                return ResourceManager.GetString("DescriptionEntrepriseEntreprise", resourceCulture);
            }
        }

        internal static string DescriptionEntrepriseFax
        {
            get
            {
                return ResourceManager.GetString("DescriptionEntrepriseFax", resourceCulture);
            }
        }

        internal static string DescriptionEntrepriseLocalite
        {
            get
            {
                return ResourceManager.GetString("DescriptionEntrepriseLocalite", resourceCulture);
            }
        }

        internal static string DescriptionEntrepriseNom
        {
            get
            {
                return ResourceManager.GetString("DescriptionEntrepriseNom", resourceCulture);
            }
        }

        internal static string DescriptionEntrepriseNPA
        {
            get
            {
                return ResourceManager.GetString("DescriptionEntrepriseNPA", resourceCulture);
            }
        }

        internal static string DescriptionEntrepriseTel
        {
            get
            {
                return ResourceManager.GetString("DescriptionEntrepriseTel", resourceCulture);
            }
        }

        internal static string DescriptionEntrepriseTVANumero
        {
            get
            {
                return ResourceManager.GetString("DescriptionEntrepriseTVANumero", resourceCulture);
            }
        }

        /// <summary>
        /// Property and key share this spelling. The .resx entry must be named the same way for the
        /// lookup to find it.
        /// </summary>
        internal static string DescriptionEntrpriseWeb
        {
            get
            {
                return ResourceManager.GetString("DescriptionEntrpriseWeb", resourceCulture);
            }
        }

        /// <summary>
        /// This key reads FinanceData while its neighbours read FinanceDate, which is why it sorts
        /// first in this run. The literal must match the .resx entry exactly.
        /// </summary>
        internal static string DescriptionFinanceDataEscompteVente1
        {
            get
            {
                return ResourceManager.GetString("DescriptionFinanceDataEscompteVente1", resourceCulture);
            }
        }

        internal static string DescriptionFinanceDateEscompteAchat0
        {
            get
            {
                return ResourceManager.GetString("DescriptionFinanceDateEscompteAchat0", resourceCulture);
            }
        }

        internal static string DescriptionFinanceDateEscompteAchat1
        {
            get
            {
                return ResourceManager.GetString("DescriptionFinanceDateEscompteAchat1", resourceCulture);
            }
        }

        internal static string DescriptionFinanceDateEscompteVente0
        {
            get
            {
                return ResourceManager.GetString("DescriptionFinanceDateEscompteVente0", resourceCulture);
            }
        }

        /// <summary>
        /// The four Mode entries cover Achat and Vente with digits 0 and 1. As elsewhere, each
        /// digit is part of the key text, not an index.
        /// </summary>
        internal static string DescriptionFinanceModeEscompteAchat0
        {
            get
            {
                return ResourceManager.GetString("DescriptionFinanceModeEscompteAchat0", resourceCulture);
            }
        }

        internal static string DescriptionFinanceModeEscompteAchat1
        {
            get
            {
                return ResourceManager.GetString("DescriptionFinanceModeEscompteAchat1", resourceCulture);
            }
        }

        internal static string DescriptionFinanceModeEscompteVente0
        {
            get
            {
                return ResourceManager.GetString("DescriptionFinanceModeEscompteVente0", resourceCulture);
            }
        }

        internal static string DescriptionFinanceModeEscompteVente1
        {
            get
            {
                return ResourceManager.GetString("DescriptionFinanceModeEscompteVente1", resourceCulture);
            }
        }

        internal static string DescriptionFinanceMonnaieBase
        {
            get
            {
                return ResourceManager.GetString("DescriptionFinanceMonnaieBase", resourceCulture);
            }
        }

        /// <summary>
        /// Ten FinanceTVA entries follow. Each reads its own key, so, for example, the HT and TTC
        /// texts can be translated separately.
        /// </summary>
        internal static string DescriptionFinanceTVAAchatHT
        {
            get
            {
                return ResourceManager.GetString("DescriptionFinanceTVAAchatHT", resourceCulture);
            }
        }

        internal static string DescriptionFinanceTVAAchatTTC
        {
            get
            {
                return ResourceManager.GetString("DescriptionFinanceTVAAchatTTC", resourceCulture);
            }
        }

        internal static string DescriptionFinanceTVAAffiche
        {
            get
            {
                return ResourceManager.GetString("DescriptionFinanceTVAAffiche", resourceCulture);
            }
        }

        internal static string DescriptionFinanceTVAConvenu
        {
            get
            {
                return ResourceManager.GetString("DescriptionFinanceTVAConvenu", resourceCulture);
            }
        }

        internal static string DescriptionFinanceTVAForfait
        {
            get
            {
                return ResourceManager.GetString("DescriptionFinanceTVAForfait", resourceCulture);
            }
        }

        /// <summary>
        /// NonSoumis and Soumis are separate keys, and the ordering places NonSoumis first because
        /// N precedes S.
        /// </summary>
        internal static string DescriptionFinanceTVANonSoumis
        {
            get
            {
                return ResourceManager.GetString("DescriptionFinanceTVANonSoumis", resourceCulture);
            }
        }

        internal static string DescriptionFinanceTVARecu
        {
            get
            {
                return ResourceManager.GetString("DescriptionFinanceTVARecu", resourceCulture);
            }
        }

        internal static string DescriptionFinanceTVASoumis
        {
            get
            {
                return ResourceManager.GetString("DescriptionFinanceTVASoumis", resourceCulture);
            }
        }

        internal static string DescriptionFinanceTVAVenteHT
        {
            get
            {
                return ResourceManager.GetString("DescriptionFinanceTVAVenteHT", resourceCulture);
            }
        }

        internal static string DescriptionFinanceTVAVenteTTC
        {
            get
            {
                return ResourceManager.GetString("DescriptionFinanceTVAVenteTTC", resourceCulture);
            }
        }

        /// <summary>
        /// Eight TabPage entries follow, one key per name suffix. Each returns null independently
        /// if its key is missing.
        /// </summary>
        internal static string DescriptionTabPageBV
        {
            get
            {
                return ResourceManager.GetString("DescriptionTabPageBV", resourceCulture);
            }
        }

        internal static string DescriptionTabPageBVR
        {
            get
            {
                return ResourceManager.GetString("DescriptionTabPageBVR", resourceCulture);
            }
        }

        internal static string DescriptionTabPageComptes
        {
            get
            {
                return ResourceManager.GetString("DescriptionTabPageComptes", resourceCulture);
            }
        }

        internal static string DescriptionTabPageDTA
        {
            get
            {
                return ResourceManager.GetString("DescriptionTabPageDTA", resourceCulture);
            }
        }

        internal static string DescriptionTabPageEntreprise
        {
            get
            {
                return ResourceManager.GetString("DescriptionTabPageEntreprise", resourceCulture);
            }
        }

        internal static string DescriptionTabPageFinances
        {
            get
            {
                return ResourceManager.GetString("DescriptionTabPageFinances", resourceCulture);
            }
        }

        internal static string DescriptionTabPageTwixTel
        {
            get
            {
                return ResourceManager.GetString("DescriptionTabPageTwixTel", resourceCulture);
            }
        }

        /// <summary>
        /// The lower-case Yb suffix must appear exactly so in the .resx, since matching is
        /// case-sensitive by default.
        /// </summary>
        internal static string DescriptionTabPageYb
        {
            get
            {
                return ResourceManager.GetString("DescriptionTabPageYb", resourceCulture);
            }
        }

        internal static string DescriptionTwixTelAuto
        {
            get
            {
                return ResourceManager.GetString("DescriptionTwixTelAuto", resourceCulture);
            }
        }

        /// <summary>
        /// Chemin1 and Chemin2 are independent keys. Neither provides a fallback for the other.
        /// </summary>
        internal static string DescriptionTwixTelChemin1
        {
            get
            {
                return ResourceManager.GetString("DescriptionTwixTelChemin1", resourceCulture);
            }
        }

        internal static string DescriptionTwixTelChemin2
        {
            get
            {
                return ResourceManager.GetString("DescriptionTwixTelChemin2", resourceCulture);
            }
        }

        internal static string DescriptionTwixTelMessage
        {
            get
            {
                return ResourceManager.GetString("DescriptionTwixTelMessage", resourceCulture);
            }
        }

        internal static string DescriptionTwixTelOnOff
        {
            get
            {
                return ResourceManager.GetString("DescriptionTwixTelOnOff", resourceCulture);
            }
        }

        /// <summary>
        /// Five Yb entries follow. Each is read the same way as every other property and returns
        /// whatever string its .resx entry holds in the resolved culture.
        /// </summary>
        internal static string DescriptionYbBiller
        {
            get
            {
                return ResourceManager.GetString("DescriptionYbBiller", resourceCulture);
            }
        }

        internal static string DescriptionYbBillerId
        {
            get
            {
                return ResourceManager.GetString("DescriptionYbBillerId", resourceCulture);
            }
        }

        internal static string DescriptionYbBillerPwd
        {
            get
            {
                return ResourceManager.GetString("DescriptionYbBillerPwd", resourceCulture);
            }
        }

        internal static string DescriptionYbCompte
        {
            get
            {
                return ResourceManager.GetString("DescriptionYbCompte", resourceCulture);
            }
        }

        internal static string DescriptionYbUse
        {
            get
            {
                return ResourceManager.GetString("DescriptionYbUse", resourceCulture);
            }
        }

        /// <summary>
        /// Single entry. Like every property here, the text is looked up anew on each read, so a
        /// Culture change takes effect at the next read.
        /// </summary>
        internal static string DialogueTitre
        {
            get
            {
                return ResourceManager.GetString("DialogueTitre", resourceCulture);
            }
        }

        /// <summary>
        /// Message keys use both the Erreur and Error prefixes. The lookup treats them alike, and
        /// the Erreur entries sort first because e precedes o.
        /// </summary>
        internal static string ErreurCreationImage
        {
            get
            {
                return ResourceManager.GetString("ErreurCreationImage", resourceCulture);
            }
        }

        internal static string ErreurLectureImage
        {
            get
            {
                return ResourceManager.GetString("ErreurLectureImage", resourceCulture);
            }
        }

        internal static string ErreurLogoDepuisBureau
        {
            get
            {
                return ResourceManager.GetString("ErreurLogoDepuisBureau", resourceCulture);
            }
        }

        internal static string ErreurLogoVersBureau
        {
            get
            {
                return ResourceManager.GetString("ErreurLogoVersBureau", resourceCulture);
            }
        }

        /// <summary>
        /// Error entries read their own keys. A missing entry yields null rather than an exception,
        /// so a caller showing the text receives null in that case.
        /// </summary>
        internal static string ErrorDTAOPAE
        {
            get
            {
                return ResourceManager.GetString("ErrorDTAOPAE", resourceCulture);
            }
        }

        internal static string ErrorEntrepriseTVA
        {
            get
            {
                return ResourceManager.GetString("ErrorEntrepriseTVA", resourceCulture);
            }
        }

        internal static string ErrorPlanVigueur
        {
            get
            {
                return ResourceManager.GetString("ErrorPlanVigueur", resourceCulture);
            }
        }

        /// <summary>
        /// Single short entry, read through the same culture fallback as every other property.
        /// </summary>
        internal static string Etc
        {
            get
            {
                return ResourceManager.GetString("Etc", resourceCulture);
            }
        }

        /// <summary>
        /// ImporterTitre, LogoTitre and DialogueTitre are unrelated keys that happen to share a
        /// suffix.
        /// </summary>
        internal static string ImporterTitre
        {
            get
            {
                return ResourceManager.GetString("ImporterTitre", resourceCulture);
            }
        }

        internal static string LogoBureauNom
        {
            get
            {
                return ResourceManager.GetString("LogoBureauNom", resourceCulture);
            }
        }

        internal static string LogoTitre
        {
            get
            {
                return ResourceManager.GetString("LogoTitre", resourceCulture);
            }
        }

        /// <summary>
        /// The Singulier and Pluriel keys are two separate entries, spelled TexteSingulier and
        /// TextesPluriel exactly as written here. Nothing in this class picks one from a count, so
        /// the caller decides which property to read.
        /// </summary>
        internal static string ReinitialiserComptesTexteSingulier
        {
            get
            {
                return ResourceManager.GetString("ReinitialiserComptesTexteSingulier", resourceCulture);
            }
        }

        internal static string ReinitialiserComptesTextesPluriel
        {
            get
            {
                return ResourceManager.GetString("ReinitialiserComptesTextesPluriel", resourceCulture);
            }
        }

        internal static string ReinitialiserComptesTitre
        {
            get
            {
                return ResourceManager.GetString("ReinitialiserComptesTitre", resourceCulture);
            }
        }

        /// <summary>
        /// TypeCompteCCP and TypeCompteIBAN are two independent entries. Each returns the text for
        /// its own key in the resolved culture.
        /// </summary>
        internal static string TypeCompteCCP
        {
            get
            {
                return ResourceManager.GetString("TypeCompteCCP", resourceCulture);
            }
        }

        internal static string TypeCompteIBAN
        {
            get
            {
                return ResourceManager.GetString("TypeCompteIBAN", resourceCulture);
            }
        }

        /// <summary>
        /// UtiliseCompteAchatVentes and UtiliseCompteSalaires close the alphabetical run. They are
        /// separate keys from CompteUtilise and from the CompteManquePour entries above.
        /// </summary>
        internal static string UtiliseCompteAchatVentes
        {
            get
            {
                return ResourceManager.GetString("UtiliseCompteAchatVentes", resourceCulture);
            }
        }

        /// <summary>
        /// Last property. Like the rest, it goes through ResourceManager, so the first property
        /// read anywhere in the class, this one included, is what creates the shared manager.
        /// </summary>
        internal static string UtiliseCompteSalaires
        {
            get
            {
                return ResourceManager.GetString("UtiliseCompteSalaires", resourceCulture);
            }
        }
    }
}
