namespace Quanotra.SelleVex.WebStamp
{
    /// <summary>
    /// Class for WebStamp web service cash on delivery request
    /// </summary>
    public class CashOnDelivery
    {
        /// <summary>
        /// Gets or sets the beneficiary of the bank account.
        /// </summary>
        public Address Beneficiary
        {
            get;
            // The setters are private, so these values are fixed inside this class.
            private set;
        }

        /// <summary>
        /// Gets or sets the ESR customer number assigned by the issuing bank (only for transaction type ESR).
        /// </summary>
        public string ESRCustomerNumber
        {
            // Only meaningful when the transaction type is ESR, as the summary says.
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the IBAN of the beneficiary's bank account.
        /// </summary>
        public string IBAN
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the transaction type.
        /// </summary>
        public TransactionType TransactionType
        {
            get;
            private set;
        }

        /// <summary>
        /// Only the beneficiary is checked for null; the customer number and IBAN pass through as
        /// they are.
        /// </summary>
        public SelleVexWebStamp.wsws_cash_on_delivery ToServiceCashOnDelivery()
        {
            return new SelleVexWebStamp.wsws_cash_on_delivery
                       {
                           beneficiary = this.Beneficiary != null ? this.Beneficiary.ToServiceAddress() : null,
                           esr_customer_number = this.ESRCustomerNumber,
                           iban = this.IBAN,
                           transaction_type = this.TransactionType.ToServiceTransactionType()
                       };
        }
    }
}
