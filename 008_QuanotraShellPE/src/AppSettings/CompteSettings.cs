/*
 * Keeps a set of account strings that callers reach three ways: by property, by name through
 * GetCompte and SetCompte, or by index through GetDTA/SetDTA and GetBVR/SetBVR. The name switches
 * use nameof keys, so each key is the exact property name. Comptes walks the same accounts in the
 * same order for bulk iteration. SetCompte also copies four Charge values into the matching
 * SalPartFac fields, so writes to those names have side effects. Any account that is never set
 * stays null in every view.
 */
using System.Collections.Generic;

namespace Quanotra.ShellPE.AppSettings
{
    /// <summary>
    /// No constructor sets any values, so every account string starts null and the three ints start
    /// at 0. Nothing checks the account text.
    /// </summary>
    internal class CompteSettings
    {

        /// <summary>
        /// Maps a property name to its value through one string switch, which compares ordinally
        /// and is case-sensitive. Accents count: "Credit" misses where "Crédit" hits. A null or
        /// unknown name falls to default and yields null, the same result as a known account that
        /// is unset, so the return value cannot tell the two apart.
        /// </summary>
        public string GetCompte(string name)
        {
            switch (name)
            {
                // This is the only key written as a literal. It matches the property name now but
                // will not follow a rename of the property, unlike the nameof keys.
                case "Yellowbill": return this.Yellowbill;

                // Because nameof makes each key the property name, renaming a property also
                // renames its key, and any stored name strings that used the old name stop
                // matching.
                case nameof(ArticleCrédit): return this.ArticleCrédit;

                case nameof(ArticleDébit): return this.ArticleDébit;

                case nameof(EscompteAccordé): return this.EscompteAccordé;

                case nameof(EscompteObtenu): return this.EscompteObtenu;

                case nameof(FraisAchat): return this.FraisAchat;

                case nameof(FraisPortAchat): return this.FraisPortAchat;

                case nameof(FraisPortVente): return this.FraisPortVente;

                case nameof(FraisRappel): return this.FraisRappel;

                case nameof(FraisVente): return this.FraisVente;

                // Accented keys need the caller to send the same composed characters. A string
                // spelled with a combining accent is not equal under ordinal comparison and falls
                // to default.
                case nameof(Crédit): return this.Crédit;

                case nameof(Débit): return this.Débit;

                case nameof(PaiementVente): return this.PaiementVente;

                case nameof(ArrondiAchat): return this.ArrondiAchat;

                case nameof(ArrondiVente): return this.ArrondiVente;

                case nameof(ArticleVenteMarchandises): return this.ArticleVenteMarchandises;

                case nameof(ArticleVenteMainOeuvre): return this.ArticleVenteMainOeuvre;

                case nameof(ArticleAchatMarchandises): return this.ArticleAchatMarchandises;

                case nameof(ArticleAchatMainOeuvre): return this.ArticleAchatMainOeuvre;

                // DTA0 to DTA4 are also reachable by index through GetDTA, and both paths read the
                // same property.
                case nameof(DTA0): return this.DTA0;

                case nameof(DTA1): return this.DTA1;

                case nameof(DTA2): return this.DTA2;

                case nameof(DTA3): return this.DTA3;

                case nameof(DTA4): return this.DTA4;

                // BVR0 to BVR2 are likewise shared with GetBVR.
                case nameof(BVR0): return this.BVR0;

                case nameof(BVR1): return this.BVR1;

                case nameof(BVR2): return this.BVR2;

                case nameof(SalBase): return this.SalBase;

                case nameof(SalVariables): return this.SalVariables;

                case nameof(SalPrimesSoumis): return this.SalPrimesSoumis;

                case nameof(SalDiversSoumis): return this.SalDiversSoumis;

                case nameof(SalDiversNonSoumis): return this.SalDiversNonSoumis;

                case nameof(SalConseilAdmin): return this.SalConseilAdmin;

                case nameof(FraisEffectifsVoyage): return this.FraisEffectifsVoyage;

                case nameof(FraisEffectifsRepasNuitées): return this.FraisEffectifsRepasNuitées;

                case nameof(FraisForfaitaires): return this.FraisForfaitaires;

                case nameof(FraisEffectifsReprTelDiv): return this.FraisEffectifsReprTelDiv;

                case nameof(FraisEffectifsFormation): return this.FraisEffectifsFormation;

                case nameof(FraisEffectifsAutres): return this.FraisEffectifsAutres;

                case nameof(SalPartFacLPP): return this.SalPartFacLPP;

                case nameof(SalPartFacLAA): return this.SalPartFacLAA;

                case nameof(SalPartFacIJM): return this.SalPartFacIJM;

                case nameof(SalPartFacAutres): return this.SalPartFacAutres;

                case nameof(ChargeAVS): return this.ChargeAVS;

                case nameof(ChargeALFA): return this.ChargeALFA;

                case nameof(ChargeLPP): return this.ChargeLPP;

                case nameof(ChargeLPPCompl): return this.ChargeLPPCompl;

                case nameof(ChargeLAA): return this.ChargeLAA;

                case nameof(ChargeLAACompl): return this.ChargeLAACompl;

                case nameof(ChargeIJM): return this.ChargeIJM;

                case nameof(ChargeIJMCompl): return this.ChargeIJMCompl;

                case nameof(ChargeAutres): return this.ChargeAutres;

                case nameof(ChargeCProf): return this.ChargeCProf;

                case nameof(CréancierAVS): return this.CréancierAVS;

                case nameof(CréancierAA): return this.CréancierAA;

                case nameof(CréancierAACompl): return this.CréancierAACompl;

                case nameof(CréancierAASurcompl): return this.CréancierAASurcompl;

                case nameof(CréancierALFA): return this.CréancierALFA;

                case nameof(CréancierPP): return this.CréancierPP;

                case nameof(CréancierPPCompl): return this.CréancierPPCompl;

                case nameof(CréancierIJM): return this.CréancierIJM;

                case nameof(CréancierIJMCompl): return this.CréancierIJMCompl;

                case nameof(CréancierAutres): return this.CréancierAutres;

                case nameof(PassageIndAcc): return this.PassageIndAcc;

                case nameof(PassageIndMal): return this.PassageIndMal;

                case nameof(PassageIndAssMat): return this.PassageIndAssMat;

                case nameof(PassageIndAssMatCompl): return this.PassageIndAssMatCompl;

                case nameof(PassageIndAPGMil): return this.PassageIndAPGMil;

                case nameof(PassageIndAssMil): return this.PassageIndAssMil;

                case nameof(PassageIndRHT): return this.PassageIndRHT;

                case nameof(PassageIndAI): return this.PassageIndAI;

                case nameof(PassageIndAutres): return this.PassageIndAutres;

                case nameof(AttenteIS): return this.AttenteIS;

                case nameof(AttenteRéfugiés): return this.AttenteRéfugiés;

                case nameof(AttenteOP): return this.AttenteOP;

                case nameof(AttenteRAMB): return this.AttenteRAMB;

                case nameof(AttenteCProf): return this.AttenteCProf;

                case nameof(AttenteAutres): return this.AttenteAutres;

                // SalProvisions, Passage, SalAPayer and SalAVentiler close the switch, and Comptes
                // ends with the same four. A new account needs a case here, a case in SetCompte, a
                // property and a yield in Comptes to stay consistent across all the views.
                case nameof(SalProvisions): return this.SalProvisions;

                case nameof(Passage): return this.Passage;

                case nameof(SalAPayer): return this.SalAPayer;

                case nameof(SalAVentiler): return this.SalAVentiler;

                // There is no case for the int properties DTA, DTASalaires and BVR, so asking for
                // those names returns null even though the properties exist.
                default: return null;
            }
        }

        /// <summary>
        /// Mirrors GetCompte for writes, with the same keys and the same case and accent rules. A
        /// null or unknown name matches no case, and the call does nothing and raises no error, so
        /// a misspelled name's value is dropped without notice.
        /// </summary>
        public void SetCompte(string name, string value)
        {
            switch (name)
            {
                // This is the same literal key as in GetCompte, and the two must change together.
                case "Yellowbill": this.Yellowbill = value; break;

                case nameof(ArticleCrédit): this.ArticleCrédit = value; break;

                case nameof(ArticleDébit): this.ArticleDébit = value; break;

                case nameof(EscompteAccordé): this.EscompteAccordé = value; break;

                case nameof(EscompteObtenu): this.EscompteObtenu = value; break;

                case nameof(FraisAchat): this.FraisAchat = value; break;

                case nameof(FraisPortAchat): this.FraisPortAchat = value; break;

                case nameof(FraisPortVente): this.FraisPortVente = value; break;

                case nameof(FraisRappel): this.FraisRappel = value; break;

                case nameof(FraisVente): this.FraisVente = value; break;

                case nameof(Crédit): this.Crédit = value; break;

                case nameof(Débit): this.Débit = value; break;

                case nameof(PaiementVente): this.PaiementVente = value; break;

                case nameof(ArrondiAchat): this.ArrondiAchat = value; break;

                case nameof(ArrondiVente): this.ArrondiVente = value; break;

                case nameof(ArticleVenteMarchandises): this.ArticleVenteMarchandises = value; break;

                case nameof(ArticleVenteMainOeuvre): this.ArticleVenteMainOeuvre = value; break;

                case nameof(ArticleAchatMarchandises): this.ArticleAchatMarchandises = value; break;

                case nameof(ArticleAchatMainOeuvre): this.ArticleAchatMainOeuvre = value; break;

                case nameof(DTA0): this.DTA0 = value; break;

                case nameof(DTA1): this.DTA1 = value; break;

                case nameof(DTA2): this.DTA2 = value; break;

                case nameof(DTA3): this.DTA3 = value; break;

                case nameof(DTA4): this.DTA4 = value; break;

                case nameof(BVR0): this.BVR0 = value; break;

                case nameof(BVR1): this.BVR1 = value; break;

                case nameof(BVR2): this.BVR2 = value; break;

                case nameof(SalBase): this.SalBase = value; break;

                case nameof(SalVariables): this.SalVariables = value; break;

                case nameof(SalPrimesSoumis): this.SalPrimesSoumis = value; break;

                case nameof(SalDiversSoumis): this.SalDiversSoumis = value; break;

                case nameof(SalDiversNonSoumis): this.SalDiversNonSoumis = value; break;

                case nameof(SalConseilAdmin): this.SalConseilAdmin = value; break;

                case nameof(FraisEffectifsVoyage): this.FraisEffectifsVoyage = value; break;

                case nameof(FraisEffectifsRepasNuitées): this.FraisEffectifsRepasNuitées = value; break;

                case nameof(FraisForfaitaires): this.FraisForfaitaires = value; break;

                case nameof(FraisEffectifsReprTelDiv): this.FraisEffectifsReprTelDiv = value; break;

                case nameof(FraisEffectifsFormation): this.FraisEffectifsFormation = value; break;

                case nameof(FraisEffectifsAutres): this.FraisEffectifsAutres = value; break;

                // A direct write to SalPartFacLPP changes only that field. The ChargeLPP case
                // below also writes it, so whichever of the two writes comes last wins.
                case nameof(SalPartFacLPP): this.SalPartFacLPP = value; break;

                case nameof(SalPartFacLAA): this.SalPartFacLAA = value; break;

                case nameof(SalPartFacIJM): this.SalPartFacIJM = value; break;

                case nameof(SalPartFacAutres): this.SalPartFacAutres = value; break;

                case nameof(ChargeAVS): this.ChargeAVS = value; break;

                // ChargeAVS and ChargeALFA have no SalPartFac counterpart. Only ChargeLPP,
                // ChargeLAA, ChargeIJM and ChargeAutres copy their value.
                case nameof(ChargeALFA): this.ChargeALFA = value; break;

                // Setting ChargeLPP also copies the value into SalPartFacLPP. For example,
                // SetCompte("ChargeLPP", "4200") makes GetCompte("SalPartFacLPP") return "4200". A
                // later SetCompte("SalPartFacLPP", "4210") changes only SalPartFacLPP. The copy
                // never runs the other way: writing SalPartFacLPP leaves ChargeLPP alone.
                case nameof(ChargeLPP): this.ChargeLPP = value; this.SalPartFacLPP = value; break;

                // ChargeLPPCompl has no SalPartFac counterpart and is written alone.
                case nameof(ChargeLPPCompl): this.ChargeLPPCompl = value; break;

                // The same pairing applies for LAA: ChargeLAA also writes SalPartFacLAA, while
                // ChargeLAACompl below copies nothing.
                case nameof(ChargeLAA): this.ChargeLAA = value; this.SalPartFacLAA = value; break;

                case nameof(ChargeLAACompl): this.ChargeLAACompl = value; break;

                // The same pairing applies for IJM: ChargeIJM also writes SalPartFacIJM, while
                // ChargeIJMCompl copies nothing.
                case nameof(ChargeIJM): this.ChargeIJM = value; this.SalPartFacIJM = value; break;

                case nameof(ChargeIJMCompl): this.ChargeIJMCompl = value; break;

                // ChargeAutres also writes SalPartFacAutres. This is the last of the four
                // pairings.
                case nameof(ChargeAutres): this.ChargeAutres = value; this.SalPartFacAutres = value; break;

                case nameof(ChargeCProf): this.ChargeCProf = value; break;

                case nameof(CréancierAVS): this.CréancierAVS = value; break;

                case nameof(CréancierAA): this.CréancierAA = value; break;

                case nameof(CréancierAACompl): this.CréancierAACompl = value; break;

                case nameof(CréancierAASurcompl): this.CréancierAASurcompl = value; break;

                case nameof(CréancierALFA): this.CréancierALFA = value; break;

                case nameof(CréancierPP): this.CréancierPP = value; break;

                case nameof(CréancierPPCompl): this.CréancierPPCompl = value; break;

                case nameof(CréancierIJM): this.CréancierIJM = value; break;

                case nameof(CréancierIJMCompl): this.CréancierIJMCompl = value; break;

                case nameof(CréancierAutres): this.CréancierAutres = value; break;

                case nameof(PassageIndAcc): this.PassageIndAcc = value; break;

                case nameof(PassageIndMal): this.PassageIndMal = value; break;

                case nameof(PassageIndAssMat): this.PassageIndAssMat = value; break;

                case nameof(PassageIndAssMatCompl): this.PassageIndAssMatCompl = value; break;

                case nameof(PassageIndAPGMil): this.PassageIndAPGMil = value; break;

                case nameof(PassageIndAssMil): this.PassageIndAssMil = value; break;

                case nameof(PassageIndRHT): this.PassageIndRHT = value; break;

                case nameof(PassageIndAI): this.PassageIndAI = value; break;

                case nameof(PassageIndAutres): this.PassageIndAutres = value; break;

                case nameof(AttenteIS): this.AttenteIS = value; break;

                case nameof(AttenteRéfugiés): this.AttenteRéfugiés = value; break;

                case nameof(AttenteOP): this.AttenteOP = value; break;

                case nameof(AttenteRAMB): this.AttenteRAMB = value; break;

                case nameof(AttenteCProf): this.AttenteCProf = value; break;

                case nameof(AttenteAutres): this.AttenteAutres = value; break;

                case nameof(SalProvisions): this.SalProvisions = value; break;

                case nameof(Passage): this.Passage = value; break;

                case nameof(SalAPayer): this.SalAPayer = value; break;

                case nameof(SalAVentiler): this.SalAVentiler = value; break;
            }
        }


        /// <summary>
        /// These are plain auto-properties with no defaults. The name switches and Comptes read and
        /// write these same properties.
        /// </summary>
        public string Yellowbill
        {
            get; set;
        }
        public string ArticleCrédit
        {
            get; set;
        }
        public string ArticleDébit
        {
            get; set;
        }


        public string EscompteAccordé
        {
            get; set;
        }
        public string EscompteObtenu
        {
            get; set;
        }


        public string FraisAchat
        {
            get; set;
        }
        public string FraisPortAchat
        {
            get; set;
        }
        public string FraisPortVente
        {
            get; set;
        }
        public string FraisRappel
        {
            get; set;
        }
        public string FraisVente
        {
            get; set;
        }


        public string Crédit
        {
            get; set;
        }
        public string Débit
        {
            get; set;
        }
        public string PaiementVente
        {
            get; set;
        }


        public string ArrondiAchat
        {
            get; set;
        }
        public string ArrondiVente
        {
            get; set;
        }


        public string ArticleVenteMarchandises
        {
            get; set;
        }
        public string ArticleVenteMainOeuvre
        {
            get; set;
        }
        public string ArticleAchatMarchandises
        {
            get; set;
        }
        public string ArticleAchatMainOeuvre
        {
            get; set;
        }


        /// <summary>
        /// These three are ints that GetCompte, SetCompte and Comptes do not cover. They are
        /// reached only through the properties themselves and start at 0.
        /// </summary>
        public int DTA
        {
            get; set;
        }
        public int DTASalaires
        {
            get; set;
        }
        public int BVR
        {
            get; set;
        }


        public string SalBase
        {
            get; set;
        }
        public string SalVariables
        {
            get; set;
        }
        public string SalPrimesSoumis
        {
            get; set;
        }
        public string SalDiversSoumis
        {
            get; set;
        }
        public string SalDiversNonSoumis
        {
            get; set;
        }
        public string SalConseilAdmin
        {
            get; set;
        }

        public string FraisEffectifsVoyage
        {
            get; set;
        }
        public string FraisEffectifsRepasNuitées
        {
            get; set;
        }
        public string FraisForfaitaires
        {
            get; set;
        }
        public string FraisEffectifsReprTelDiv
        {
            get; set;
        }
        public string FraisEffectifsFormation
        {
            get; set;
        }
        public string FraisEffectifsAutres
        {
            get; set;
        }

        /// <summary>
        /// The four SalPartFac fields can also change as a side effect of SetCompte on the matching
        /// Charge names. Assigning a Charge property directly does not make that copy.
        /// </summary>
        public string SalPartFacLPP
        {
            get; set;
        }
        public string SalPartFacLAA
        {
            get; set;
        }
        public string SalPartFacIJM
        {
            get; set;
        }
        public string SalPartFacAutres
        {
            get; set;
        }


        public string ChargeAVS
        {
            get; set;
        }
        public string ChargeALFA
        {
            get; set;
        }
        /// <summary>
        /// Assigning ChargeLPP through this property skips the SalPartFacLPP copy that SetCompte
        /// makes. To keep the two in step, go through SetCompte or set both.
        /// </summary>
        public string ChargeLPP
        {
            get; set;
        }
        public string ChargeLPPCompl
        {
            get; set;
        }
        public string ChargeLAA
        {
            get; set;
        }
        public string ChargeLAACompl
        {
            get; set;
        }
        public string ChargeIJM
        {
            get; set;
        }
        public string ChargeIJMCompl
        {
            get; set;
        }
        public string ChargeAutres
        {
            get; set;
        }
        public string ChargeCProf
        {
            get; set;
        }
        public string CréancierAVS
        {
            get; set;
        }
        public string CréancierAA
        {
            get; set;
        }
        public string CréancierAACompl
        {
            get; set;
        }
        public string CréancierAASurcompl
        {
            get; set;
        }
        public string CréancierALFA
        {
            get; set;
        }
        public string CréancierPP
        {
            get; set;
        }
        public string CréancierPPCompl
        {
            get; set;
        }
        public string CréancierIJM
        {
            get; set;
        }
        public string CréancierIJMCompl
        {
            get; set;
        }
        public string CréancierAutres
        {
            get; set;
        }
        public string PassageIndAcc
        {
            get; set;
        }
        public string PassageIndMal
        {
            get; set;
        }
        public string PassageIndAssMat
        {
            get; set;
        }
        public string PassageIndAssMatCompl
        {
            get; set;
        }
        public string PassageIndAPGMil
        {
            get; set;
        }
        public string PassageIndAssMil
        {
            get; set;
        }
        public string PassageIndRHT
        {
            get; set;
        }
        public string PassageIndAI
        {
            get; set;
        }
        public string PassageIndAutres
        {
            get; set;
        }
        public string AttenteIS
        {
            get; set;
        }
        public string AttenteRéfugiés
        {
            get; set;
        }
        public string AttenteOP
        {
            get; set;
        }
        public string AttenteRAMB
        {
            get; set;
        }
        public string AttenteCProf
        {
            get; set;
        }
        public string AttenteAutres
        {
            get; set;
        }
        public string SalProvisions
        {
            get; set;
        }
        public string Passage
        {
            get; set;
        }
        public string SalAPayer
        {
            get; set;
        }
        public string SalAVentiler
        {
            get; set;
        }


        /// <summary>
        /// Gives an index view of DTA0 to DTA4, where indexes 0 to 4 map to those properties. Any
        /// other index, including a negative one, returns null, so GetDTA(5) and an unset DTA4 look
        /// the same to the caller.
        /// </summary>
        public string GetDTA(int index)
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

        /// <summary>
        /// An out-of-range index matches no case and is ignored, so SetDTA(5, x) changes nothing.
        /// </summary>
        public void SetDTA(int index, string value)
        {
            switch (index)
            {
                case 0: this.DTA0 = value; break;
                case 1: this.DTA1 = value; break;
                case 2: this.DTA2 = value; break;
                case 3: this.DTA3 = value; break;
                case 4: this.DTA4 = value; break;
            }
        }

        /// <summary>
        /// These properties are the storage behind both GetDTA/SetDTA and the DTA0 to DTA4 name
        /// keys, so an index write is visible by name and the reverse. For example, after SetDTA(2,
        /// "x"), GetCompte("DTA2") returns "x".
        /// </summary>
        public string DTA0
        {
            get; set;
        }
        public string DTA1
        {
            get; set;
        }
        public string DTA2
        {
            get; set;
        }
        public string DTA3
        {
            get; set;
        }
        public string DTA4
        {
            get; set;
        }

        /// <summary>
        /// Indexes 0 to 2 map to BVR0 to BVR2, and any other index gives null.
        /// </summary>
        public string GetBVR(int index)
        {
            switch (index)
            {
                case 0: return this.BVR0;
                case 1: return this.BVR1;
                case 2: return this.BVR2;
                default: return null;
            }
        }

        /// <summary>
        /// Indexes outside 0 to 2 are ignored.
        /// </summary>
        public void SetBVR(int index, string value)
        {
            switch (index)
            {
                case 0: this.BVR0 = value; break;
                case 1: this.BVR1 = value; break;
                case 2: this.BVR2 = value; break;
            }
        }

        /// <summary>
        /// These are shared by GetBVR/SetBVR and the BVR0 to BVR2 name keys. After
        /// SetCompte("BVR1", v), GetBVR(1) returns v.
        /// </summary>
        public string BVR0
        {
            get; set;
        }
        public string BVR1
        {
            get; set;
        }
        public string BVR2
        {
            get; set;
        }

        /// <summary>
        /// A lazy iterator over every name the GetCompte switch knows, in the same order. Each
        /// value is read when the enumeration reaches it, so changes made before or during a walk
        /// show up. Unset accounts come out as null rather than being skipped, so callers that want
        /// only configured accounts must filter them. The int properties DTA, DTASalaires and BVR
        /// are not included.
        /// </summary>
        public IEnumerable<string> Comptes()
        {
            yield return this.Yellowbill;
            yield return this.ArticleCrédit;
            yield return this.ArticleDébit;
            yield return this.EscompteAccordé;
            yield return this.EscompteObtenu;
            yield return this.FraisAchat;
            yield return this.FraisPortAchat;
            yield return this.FraisPortVente;
            yield return this.FraisRappel;
            yield return this.FraisVente;
            yield return this.Crédit;
            yield return this.Débit;
            yield return this.PaiementVente;
            yield return this.ArrondiAchat;
            yield return this.ArrondiVente;
            yield return this.ArticleVenteMarchandises;
            yield return this.ArticleVenteMainOeuvre;
            yield return this.ArticleAchatMarchandises;
            yield return this.ArticleAchatMainOeuvre;
            // The DTA and BVR slots appear as their individual properties, so this sequence agrees
            // with the index views.
            yield return this.DTA0;
            yield return this.DTA1;
            yield return this.DTA2;
            yield return this.DTA3;
            yield return this.DTA4;
            yield return this.BVR0;
            yield return this.BVR1;
            yield return this.BVR2;
            yield return this.SalBase;
            yield return this.SalVariables;
            yield return this.SalPrimesSoumis;
            yield return this.SalDiversSoumis;
            yield return this.SalDiversNonSoumis;
            yield return this.SalConseilAdmin;
            yield return this.FraisEffectifsVoyage;
            yield return this.FraisEffectifsRepasNuitées;
            yield return this.FraisForfaitaires;
            yield return this.FraisEffectifsReprTelDiv;
            yield return this.FraisEffectifsFormation;
            yield return this.FraisEffectifsAutres;
            // SalPartFac values come out before the Charge values. If a caller replays this
            // sequence into SetCompte in order, each later ChargeLPP, ChargeLAA, ChargeIJM and
            // ChargeAutres write overwrites the SalPartFac value replayed earlier.
            yield return this.SalPartFacLPP;
            yield return this.SalPartFacLAA;
            yield return this.SalPartFacIJM;
            yield return this.SalPartFacAutres;
            yield return this.ChargeAVS;
            yield return this.ChargeALFA;
            yield return this.ChargeLPP;
            yield return this.ChargeLPPCompl;
            yield return this.ChargeLAA;
            yield return this.ChargeLAACompl;
            yield return this.ChargeIJM;
            yield return this.ChargeIJMCompl;
            yield return this.ChargeAutres;
            yield return this.ChargeCProf;
            yield return this.CréancierAVS;
            yield return this.CréancierAA;
            yield return this.CréancierAACompl;
            yield return this.CréancierAASurcompl;
            yield return this.CréancierALFA;
            yield return this.CréancierPP;
            yield return this.CréancierPPCompl;
            yield return this.CréancierIJM;
            yield return this.CréancierIJMCompl;
            yield return this.CréancierAutres;
            yield return this.PassageIndAcc;
            yield return this.PassageIndMal;
            yield return this.PassageIndAssMat;
            yield return this.PassageIndAssMatCompl;
            yield return this.PassageIndAPGMil;
            yield return this.PassageIndAssMil;
            yield return this.PassageIndRHT;
            yield return this.PassageIndAI;
            yield return this.PassageIndAutres;
            yield return this.AttenteIS;
            yield return this.AttenteRéfugiés;
            yield return this.AttenteOP;
            yield return this.AttenteRAMB;
            yield return this.AttenteCProf;
            yield return this.AttenteAutres;
            yield return this.SalProvisions;
            yield return this.Passage;
            yield return this.SalAPayer;
            yield return this.SalAVentiler;
        }
    }
}
