/*
 * Holds one debit/credit line of an accounting entry: an account to debit, an account to credit, a
 * label, an amount and optional VAT and analytic codes. It can be filled through its properties or
 * parsed from a semicolon-separated string in which "..." stands for a missing account, and Check
 * reports the first rule it breaks.
 */
namespace Quanotra.CresusToolkit
{
    public sealed class CresusComptaEcritureSimple
    {
        /// <summary>
        /// Expects at least four semicolon-separated fields in the order debit, credit, label,
        /// amount; fewer raise IndexOutOfRangeException and extra fields are ignored. For example
        /// "1000;...;Vente;12" gives Débit "1000", Crédit null, Libellé "Vente" and Montant 12; the
        /// amount is parsed with the current culture, and a non-numeric value throws.
        /// </summary>
        public CresusComptaEcritureSimple(string text)
        {
            var items = text.Split(';');
            int rank = 0;

            string compte = items[rank++];
            // The "..." token is read back as null, the same token GetEcritureLine writes for an
            // empty account.
            this.Débit = (compte == "...") ? null : compte;

            compte = items[rank++];
            this.Crédit = (compte == "...") ? null : compte;

            this.Libellé = items[rank++];
            this.Montant = decimal.Parse(items[rank++]);
        }

        /// <summary>
        /// Leaves every field at its default, so Check fails until at least one account and a label
        /// are set.
        /// </summary>
        public CresusComptaEcritureSimple()
        {
        }


        public string Débit
        {
            get
            {
                return this.débit;
            }

            set
            {
                this.débit = value;
            }
        }

        public string Crédit
        {
            get
            {
                return this.crédit;
            }

            set
            {
                this.crédit = value;
            }
        }

        public string Libellé
        {
            get
            {
                return this.libellé;
            }

            set
            {
                this.libellé = value;
            }
        }

        public decimal Montant
        {
            get
            {
                return this.montant;
            }

            set
            {
                this.montant = value;
            }
        }

        public string TypeTva
        {
            get
            {
                return this.typeTva;
            }

            set
            {
                this.typeTva = value;
            }
        }

        public string NuméroTva
        {
            get
            {
                return this.numéroTva;
            }

            set
            {
                this.numéroTva = value;
            }
        }

        public string CodeTva
        {
            get
            {
                return this.codeTva;
            }

            set
            {
                this.codeTva = value;
            }
        }

        public string CodeAnalytique
        {
            get
            {
                return this.codeAnalytique;
            }
            
            set
            {
                this.codeAnalytique = value;
            }
        }


        /// <summary>
        /// Tests in order and returns only the first failure: no account on either side, then an
        /// empty label; the amount is not checked, so zero passes.
        /// </summary>
        public CresusComptaJournalError Check()
        {
            if (string.IsNullOrEmpty(this.Débit) && string.IsNullOrEmpty(this.Crédit))
            {
                return CresusComptaJournalError.EcritureMultipleInvalide;
            }

            if (string.IsNullOrEmpty(this.Libellé))
            {
                return CresusComptaJournalError.LibelléEcritureVide;
            }

            return CresusComptaJournalError.Ok;
        }

        /// <summary>
        /// Null accounts appear as empty text between the separating spaces.
        /// </summary>
        public override string ToString()
        {
            return this.Débit + " " + this.Crédit + " " + this.Libellé + " " + this.Montant.ToString();
        }


        private string débit;
        private string crédit;
        private string libellé;
        private decimal montant;
        private string typeTva;
        private string numéroTva;
        private string codeTva;
        private string codeAnalytique;
    }
}
