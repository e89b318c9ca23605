/*
 * A plain data object with three nested classes: the beneficiary, the account or wallet the money
 * is credited to, and the sender. Newtonsoft serialises public properties under their own names.
 * Renaming a property therefore changes the field the API receives. Nothing here fills or checks
 * values; callers set what each transfer needs.
 */
namespace SelraRia.DataModel
{
    /// <summary>
    /// The cross-border transfer request: it is sent as JSON in the "SendMoneyData" form field, so
    /// the property names are the field names the API reads.
    /// </summary>
    public class SendMoneyData
    {
        /// <summary>
        /// Decimal keeps the amount exact in JSON, so 10.10m is written as 10.10 rather than as a
        /// binary approximation.
        /// </summary>
        public decimal amount { get; set; }
        public string mode { get; set; }
        public string purpose_of_remittance { get; set; }
        public string sender_country_iso { get; set; }
        public string sender_currency { get; set; }
        public string transaction_type { get; set; }
        public string usertype { get; set; }
        public string Language { get; set; }
        /// <summary>
        /// Written as a JSON true or false, not as a string.
        /// </summary>
        public bool paylater { get; set; }
        public string payer_id { get; set; }
        public string userID { get; set; }
        public string username { get; set; }
        public string CurrentUserLoggedIn { get; set; }

        public AppBeneficiary beneficiary { get; set; }
        /// <summary>
        /// Only the identifiers that suit the payout need values; with default settings, unset
        /// strings are written as null rather than left out.
        /// </summary>
        public AppCreditPartyIdentifier credit_party_identifier { get; set; }
        public AppSender sender { get; set; }

        /// <summary>
        /// The nested classes are public, so code elsewhere names them as
        /// SendMoneyData.AppBeneficiary and so on.
        /// </summary>
        public class AppBeneficiary
        {
            public string firstname { get; set; }
            public string lastname { get; set; }
            public string email { get; set; }
            public string msisdn { get; set; }
            public string address { get; set; }
            public string city { get; set; }
            public string postal_code { get; set; }
            public string country_iso_code { get; set; }
            public string country_of_birth_iso_code { get; set; }
            public string nationality_country_iso_code { get; set; }
            public string id_country_iso_code { get; set; }
            public string id_type { get; set; }
            public string id_number { get; set; }
            public string occupation { get; set; }
        }

        public class AppCreditPartyIdentifier
        {
            public string msisdn { get; set; }
            public string bank_account_number { get; set; }
            public string account_type { get; set; }
            public string branch_number { get; set; }
            public string iban { get; set; }
            public string ifs_code { get; set; }
            public string sort_code { get; set; }
            public string swift_bic_code { get; set; }
        }

        /// <summary>
        /// Has gender, date_of_birth and id_delivery_date, which the beneficiary lacks; the dates
        /// are strings, so their format is whatever the caller writes.
        /// </summary>
        public class AppSender
        {
            public string firstname { get; set; }
            public string lastname { get; set; }
            public string email { get; set; }
            public string msisdn { get; set; }
            public string gender { get; set; }
            public string date_of_birth { get; set; }
            public string address { get; set; }
            public string city { get; set; }
            public string postal_code { get; set; }
            public string country_iso_code { get; set; }
            public string country_of_birth_iso_code { get; set; }
            public string nationality_country_iso_code { get; set; }
            public string id_type { get; set; }
            public string id_number { get; set; }
            public string id_delivery_date { get; set; }
            public string occupation { get; set; }
        }
    }
}
