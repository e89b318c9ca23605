namespace SelraRia.DataModel
{
    /// <summary>
    /// Carries what the user chose for one transaction (type, recipient, bank, card, product and
    /// amounts) from page to page until it is sent to the API.
    /// </summary>
    public class TransactionSummary
    {
        public string Type { get; set; }
        public string TypeDetails { get; set; }
        public string PType { get; set; }

        public string AmountSending { get; set; }
        public string AmountReceiving { get; set; }
        public double dblAmountSending { get; set; }
        public double dblAmountReceiving { get; set; }
        public string Fees { get; set; }
        public double TotalCost { get; set; }
        public string PaymentReference { get; set; }
        public string PaymentSpeed { get; set; }
        public int PaymentMode { get; set; }
        public int? ExchangeRateMode { get; set; }

        /// <summary>
        /// Copied into QuoteCalculation.isSameCurrency, which starts as true; this starts the same
        /// way so a summary that never sets it does not turn a same-currency quote into a
        /// cross-currency one.
        /// </summary>
        public bool isSameCurrency { get; set; } = true;

        public string Country { get; set; }
        public string CountryCode { get; set; }
        public string CountryID { get; set; }
        public string CountryName { get; set; }
        public string CountryPhoneCode { get; set; }
        public string ReceivingCurrencyCode { get; set; }
        public string ReceivingCurrencyName { get; set; }

        public string RecipientID { get; set; }
        public string RecipientEmail { get; set; }
        public string RecipientCountryID { get; set; }
        public string BeneficiaryName { get; set; }
        public string BeneficiaryNumber { get; set; }
        public string PhoneNumber { get; set; }

        public string BankID { get; set; }
        public string BankName { get; set; }
        public string BankAccountName { get; set; }
        public string BankAccountNumber { get; set; }
        public string BankBankBranchCode { get; set; }
        public bool isBankIntegrated { get; set; }
        public bool isNetworkBank { get; set; }

        public string CardNumber { get; set; }
        public string RedactedCardNumber { get; set; }
        public string CardType { get; set; }
        public string CardDesc { get; set; }
        public string Cvv { get; set; }
        public string ExpiryMonth { get; set; }
        public string ExpiryYear { get; set; }
        public string PayPalEmail { get; set; }

        public string NetworkID { get; set; }
        public string NetworkName { get; set; }
        public string ProductID { get; set; }
        public string ProductName { get; set; }

        /// <summary>
        /// The logo's file name or URL. Pages assign it straight to Image.Source, which takes a
        /// string through ImageSource's conversion, and compare it with names such as "DSTV.png".
        /// </summary>
        public string ProductLogo { get; set; }

        public string SubscriberName { get; set; }
        public string SubscriberNumber { get; set; }
        public string SubscriberAddress { get; set; }

        public string ImageDocument { get; set; }
        public string ImageSelfie { get; set; }
    }
}
