/*
 * Collects a beneficiary's details for a money transfer in a popup, showing only the entry fields
 * that the chosen payer's service and destination country need. The constructor stores the payer
 * item and the transaction summary. OnAppearing then copies the payer's Extra1, Extra2 and Extra3
 * into service_id, CountryCode and Currrency and uses them to show or hide fields. validateform
 * reads those same three values to decide which fields are required, and it writes a Type label
 * onto the summary. OnAppearing must therefore run before validateform, because the values stay
 * empty until then. A device contact can prefill the name, email and phone fields, and Cancel
 * closes the popup.
 */
using SelraRia.DataModel;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Xamarin.Essentials.Permissions;
namespace SelraRia.SendMoneyViews
{
    public partial class SendMoneyBenPopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        /// <summary>
        /// Replaced by the constructor's argument; validateform sets its Type to the service label
        /// before it checks any field.
        /// </summary>
        TransactionSummary oTransactionSummary = new TransactionSummary();

        /// <summary>
        /// Stays empty until OnAppearing runs; while empty, no service branch matches, so
        /// validateform returns true and OnAppearing changes no visibility.
        /// </summary>
        string service_id = "";
        string CountryName = "";
        string CountryId = "";
        /// <summary>
        /// Filled from the payer's Extra3; validateform and OnAppearing compare it only with "EUR",
        /// and that rule works alongside the country-code rules.
        /// </summary>
        string Currrency = "";
        /// <summary>
        /// Filled from the payer's Extra2 and compared with three-letter codes such as "CHN" or
        /// "CAN" in both the visibility and validation logic.
        /// </summary>
        string CountryCode = "";
        /// <summary>
        /// Its Extra1, Extra2 and Extra3 become service_id, CountryCode and Currrency, and its
        /// Title is shown next to the country name.
        /// </summary>
        SelraRia.Views.ListItems sendmonayPayer = new Views.ListItems();
        /// <summary>
        /// Only stores its inputs; nothing depends on the fields being shown until OnAppearing
        /// runs.
        /// </summary>
        public SendMoneyBenPopup(SelraRia.Views.ListItems Payer, TransactionSummary transactionSummary)
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);

            oTransactionSummary = transactionSummary;
            // CountryName comes from the summary and not from the payer, so the heading label
            // combines both sources.
            CountryId = transactionSummary.CountryID;
            CountryName = transactionSummary.Country;
            sendmonayPayer = Payer;
        }
        private async void AddContactHandle_Clicked(object sender, EventArgs e)
        {
            // Any exception from the picker or from filling the fields ends the handler silently;
            // fields already assigned before the failure keep their new values.
            try
            {

                // A null result, as when the user closes the picker without choosing, leaves every
                // field unchanged.
                var contact = await Contacts.PickContactAsync();
                if (contact == null)
                    return;

                var id = contact.Id;
                var prefix = contact.NamePrefix;
                var fName = contact.GivenName;
                var middle = contact.MiddleName;
                var lName = contact.FamilyName;
                var suffix = contact.NameSuffix;
                var display = contact.DisplayName;
                var phones = contact.Phones;
                var emails = contact.Emails;

                // First and last name are overwritten even when the contact lacks them, whereas
                // email and phone below are set only when present.
                BeneFirstname.Text = fName;
                BeneLastname.Text = lName;
                // Takes only the first phone number and removes spaces; other separators such as
                // dashes remain and count toward the length check below.
                string fnumber = phones?.FirstOrDefault()?.PhoneNumber?.Replace(" ", "").Trim();
                string email = emails?.FirstOrDefault()?.EmailAddress?.Replace(" ", "").Trim();
                // Without an email the field keeps whatever text it already had.
                if (email != null)
                {
                    BeneEmail.Text = email;
                }
                if (fnumber != null)
                {
                    // Keeps the last nine characters and adds a leading zero: "+254 712 345 678"
                    // becomes "+254712345678" (13 characters), whose last nine are "712345678",
                    // giving "0712345678".
                    if (fnumber.Length >= 9)
                    {
                        BenePhoneNumber.Text = "0" + fnumber.Substring(fnumber.Length - 9);
                    }
                    else
                    {
                        // Numbers shorter than nine characters are copied as they are, with no
                        // zero added.
                        BenePhoneNumber.Text = fnumber;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Returns true unless a required field is blank. Inside each else-if chain, only the first
        /// blank field gets focus, so the user is led through the fields in order.
        /// </summary>
        bool validateform()
        {
            // Starts true and is only ever set to false, so a later passing check cannot undo an
            // earlier failure.
            bool IsValidate = true;

            if (service_id == "1")
            {
                // Type is written before any check, so the summary carries the label even when
                // validation fails.
                oTransactionSummary.Type = "Mobile Wallet"; //Mobile Wallet

                if (string.IsNullOrWhiteSpace(BeneFirstname.Text))
                {
                    BeneFirstname.Focus();
                    IsValidate = false;
                }
                else if (string.IsNullOrWhiteSpace(BeneLastname.Text))
                {
                    BeneLastname.Focus();
                    IsValidate = false;
                }
                else if (string.IsNullOrWhiteSpace(BeneEmail.Text))
                {
                    BeneEmail.Focus();
                    IsValidate = false;
                }
                else if (string.IsNullOrWhiteSpace(BenePhoneNumber.Text))
                {
                    BenePhoneNumber.Focus();
                    IsValidate = false;
                }
            }
            else if (service_id == "3")
            {
                // Cash pickup requires the same four fields as the mobile wallet, and OnAppearing
                // shows the same set for both.
                oTransactionSummary.Type = "Cash Pickup"; //Cash Pickup

                if (string.IsNullOrWhiteSpace(BeneFirstname.Text))
                {
                    BeneFirstname.Focus();
                    IsValidate = false;
                }
                else if (string.IsNullOrWhiteSpace(BeneLastname.Text))
                {
                    BeneLastname.Focus();
                    IsValidate = false;
                }
                else if (string.IsNullOrWhiteSpace(BeneEmail.Text))
                {
                    BeneEmail.Focus();
                    IsValidate = false;
                }
                else if (string.IsNullOrWhiteSpace(BenePhoneNumber.Text))
                {
                    BenePhoneNumber.Focus();
                    IsValidate = false;
                }
            }
            else if (service_id == "2")
            {
                oTransactionSummary.Type = "Bank Account"; //Bank Account

                // China uses a separate rule set that skips first name, email and phone;
                // OnAppearing hides those three fields for "CHN".
                if (CountryCode == "CHN")
                {
                    if (string.IsNullOrWhiteSpace(BeneLastname.Text))
                    {
                        BeneLastname.Focus();
                        IsValidate = false;
                    }
                    else if (string.IsNullOrWhiteSpace(BeneBankAccount.Text))
                    {
                        BeneBankAccount.Focus();
                        IsValidate = false;
                    }
                    else if (string.IsNullOrWhiteSpace(BeneCity.Text))
                    {
                        BeneCity.Focus();
                        IsValidate = false;
                    }
                    else if (string.IsNullOrWhiteSpace(BeneProvince.Text))
                    {
                        BeneProvince.Focus();
                        IsValidate = false;
                    }
                   
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(BeneFirstname.Text))
                    {
                        BeneFirstname.Focus();
                        IsValidate = false;
                    }
                    else if (string.IsNullOrWhiteSpace(BeneLastname.Text))
                    {
                        BeneLastname.Focus();
                        IsValidate = false;
                    }
                    else if (string.IsNullOrWhiteSpace(BeneEmail.Text))
                    {
                        BeneEmail.Focus();
                        IsValidate = false;

                    }
                    else if (string.IsNullOrWhiteSpace(BenePhoneNumber.Text))
                    {

                        BenePhoneNumber.Focus();
                        IsValidate = false;
                    }
                   
                    else
                    {
                        // These country checks are separate ifs rather than an else-if chain. A
                        // country rule and the EUR currency rule can both fail together; the last
                        // failing check then takes focus, and the result stays false.
                        if (CountryCode == "CIV" && string.IsNullOrWhiteSpace(IBAN.Text))
                        {
                            IBAN.Focus();
                            IsValidate = false;
                        }
                        if (CountryCode == "SEN" && string.IsNullOrWhiteSpace(IBAN.Text))
                        {
                            IBAN.Focus();
                            IsValidate = false;
                        }
                        if (CountryCode == "TUR" && string.IsNullOrWhiteSpace(IBAN.Text))
                        {
                            IBAN.Focus();
                            IsValidate = false;
                        }

                        if (CountryCode == "GHA" && string.IsNullOrWhiteSpace(BeneBankAccount.Text))
                        {
                            BeneBankAccount.Focus();
                            IsValidate = false;
                        }
                        if (CountryCode == "KEN" && string.IsNullOrWhiteSpace(BeneBankAccount.Text))
                        {
                            BeneBankAccount.Focus();
                            IsValidate = false;
                        }
                        if (CountryCode == "NGA" && string.IsNullOrWhiteSpace(BeneBankAccount.Text))
                        {
                            BeneBankAccount.Focus();
                            IsValidate = false;
                        }
                        if (CountryCode == "RWA" && string.IsNullOrWhiteSpace(BeneBankAccount.Text))
                        {
                            BeneBankAccount.Focus();
                            IsValidate = false;
                        }
                        // India needs the account before the IFSC code; IFSC is checked only once
                        // the account is filled.
                        if (CountryCode == "IND")
                        {
                            if (string.IsNullOrWhiteSpace(BeneBankAccount.Text))
                            {
                                BeneBankAccount.Focus();
                                IsValidate = false;
                            }
                            else if (string.IsNullOrWhiteSpace(IFSC.Text))
                            {
                                IFSC.Focus();
                                IsValidate = false;
                            }

                        }

                        if (CountryCode == "PAK" && string.IsNullOrWhiteSpace(BeneBankAccount.Text))
                        {
                            BeneBankAccount.Focus();
                            IsValidate = false;
                        }
                        // Brazil checks ID number, account, branch and account type in that order.
                        // The account type is a selector, so its SelectedItem text is tested, and
                        // a null selection counts as blank.
                        if (CountryCode == "BRA")
                        {
                            if (string.IsNullOrWhiteSpace(BeneIdNumber.Text))
                            {
                                BeneIdNumber.Focus();
                                IsValidate = false;

                            }
                            else if (string.IsNullOrWhiteSpace(BeneBankAccount.Text))
                            {
                                BeneBankAccount.Focus();
                                IsValidate = false;
                            }
                            else if (string.IsNullOrWhiteSpace(BeneBranchNumber.Text))
                            {

                                BeneBranchNumber.Focus();
                                IsValidate = false;
                            }
                            else if (string.IsNullOrWhiteSpace(BeneAccountType.SelectedItem?.ToString()))
                            {
                                BeneAccountType.Focus();
                                IsValidate = false;
                            }

                        }

                        // Keyed on currency rather than country, so any bank payout in EUR needs
                        // both IBAN and BIC, with IBAN checked first.
                        if (Currrency == "EUR")
                        {

                            if (string.IsNullOrWhiteSpace(IBAN.Text))
                            {
                                IBAN.Focus();
                                IsValidate = false;
                            }
                            else if (string.IsNullOrWhiteSpace(BIC.Text))
                            {
                                BIC.Focus();
                                IsValidate = false;
                            }

                        }
                        if (CountryCode == "GBR")
                        {

                            if (string.IsNullOrWhiteSpace(IBAN.Text))
                            {
                                IBAN.Focus();
                                IsValidate = false;
                            }
                            else if (string.IsNullOrWhiteSpace(BIC.Text))
                            {
                                BIC.Focus();
                                IsValidate = false;
                            }

                        }

                        if (CountryCode == "HKG" && string.IsNullOrWhiteSpace(BeneBankAccount.Text))
                        {
                            BeneBankAccount.Focus();
                            IsValidate = false;
                        }
                        if (CountryCode == "TZA" && string.IsNullOrWhiteSpace(BeneBankAccount.Text))
                        {
                            BeneBankAccount.Focus();
                            IsValidate = false;
                        }

                        if (CountryCode == "ZAF" && string.IsNullOrWhiteSpace(BeneBankAccount.Text))
                        {
                            BeneBankAccount.Focus();
                            IsValidate = false;
                        }

                        if (CountryCode == "COD" && string.IsNullOrWhiteSpace(BeneBankAccount.Text))
                        {
                            BeneBankAccount.Focus();
                            IsValidate = false;
                        }

                        // Passes for "ARE" unless the user clears the city, because OnAppearing
                        // prefills it.
                        if (CountryCode == "ARE" && string.IsNullOrWhiteSpace(BeneCity.Text))
                        {
                            BeneCity.Focus();
                            IsValidate = false;
                        }
                        // Canada requires the account number first, then the routing code.
                        if (CountryCode == "CAN")
                        {
                            if (string.IsNullOrWhiteSpace(BeneAccountNumber.Text))
                            {
                                BeneAccountNumber.Focus();
                                IsValidate = false;
                            }
                            else if (string.IsNullOrWhiteSpace(BeneRoutingCode.Text))
                            {
                                BeneRoutingCode.Focus();
                                IsValidate = false;
                            }
                        }
                    }

                }
            }
            // For service codes other than "1", "2" and "3", this returns true and Type is left
            // unchanged.
            return IsValidate;
        }
        /// <summary>
        /// Runs each time the popup appears, so visibility is reset and rebuilt from the payer
        /// every time, not just once.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // These assignments must come first, because every branch below and every check in
            // validateform reads these fields.
            Currrency = sendmonayPayer.Extra3;
            CountryCode = sendmonayPayer.Extra2;
            service_id = sendmonayPayer.Extra1;
            // For example, CountryName "X" and payer title "Y" give "X : Y".
            lblCountry.Text = CountryName + " : " + sendmonayPayer.Title;

            // Only the phone field is shown among the optional fields. Name and email fields are
            // left as the layout defines them, so they stay visible.
            if (service_id == "1")
            {
                BeneFirstname.Focus();

                BenePhoneNumber.IsVisible = true;
                BeneBankAccount.IsVisible = false;
                BeneBranchNumber.IsVisible = false;
                BeneAccountType.IsVisible = false;
                IBAN.IsVisible = false;
                BIC.IsVisible = false;
                IFSC.IsVisible = false;
                BeneSortCode.IsVisible = false;
                BeneAccountNumber.IsVisible = false;
                BeneRoutingCode.IsVisible = false;
                BeneIdType.IsVisible = false;
                BeneIdNumber.IsVisible = false;
                BeneAddress.IsVisible = false;
                BeneCity.IsVisible = false;
                BeneProvince.IsVisible = false;
            }
            if (service_id == "3")
            {
                BeneFirstname.Focus();

                BeneBranchNumber.IsVisible = false;
                BeneBankAccount.IsVisible = false;
                BenePhoneNumber.IsVisible = true;
                BeneAccountType.IsVisible = false;
                IBAN.IsVisible = false;
                BIC.IsVisible = false;
                IFSC.IsVisible = false;
                BeneSortCode.IsVisible = false;
                BeneIdType.IsVisible = false;
                BeneIdNumber.IsVisible = false;
                BeneAddress.IsVisible = false;
                BeneCity.IsVisible = false;
                BeneAccountNumber.IsVisible = false;
                BeneRoutingCode.IsVisible = false;
                BeneProvince.IsVisible = false;
            }
            // Bank payouts start from the same hidden baseline as the other services; the country
            // and currency blocks below then turn on only what that destination needs.
            if (service_id == "2")
            {
                BeneFirstname.Focus();

                BenePhoneNumber.IsVisible = true;
                BeneBankAccount.IsVisible = false;
                BeneBranchNumber.IsVisible = false;
                BeneAccountType.IsVisible = false;
                IBAN.IsVisible = false;
                BIC.IsVisible = false;
                IFSC.IsVisible = false;
                BeneSortCode.IsVisible = false;
                BeneAccountNumber.IsVisible = false;
                BeneRoutingCode.IsVisible = false;
                BeneIdType.IsVisible = false;
                BeneIdNumber.IsVisible = false;
                BeneAddress.IsVisible = false;
                BeneCity.IsVisible = false;
                BeneProvince.IsVisible = false;

                // These blocks are independent ifs, so a country block and the EUR currency block
                // can together show more than one field group.
                if (CountryCode == "CIV")
                {
                    IBAN.IsVisible = true;
                }
                if (CountryCode == "SEN")
                {
                    IBAN.IsVisible = true;
                }
                if (CountryCode == "TUR")
                {
                    IBAN.IsVisible = true;
                }

                if (CountryCode == "GHA")
                {
                    BeneBankAccount.IsVisible = true;
                }
                if (CountryCode == "KEN")
                {
                    BeneBankAccount.IsVisible = true;
                }
                if (CountryCode == "NGA")
                {
                    BeneBankAccount.IsVisible = true;
                }
                if (CountryCode == "RWA")
                {
                    BeneBankAccount.IsVisible = true;
                }


                // First name is hidden here, so focus moves to the last name instead. Email and
                // phone are hidden too, which matches the China rules in validateform.
                if (CountryCode == "CHN")
                {
                    BeneLastname.Focus();
                    BeneFirstname.IsVisible = false;
                    BeneEmail.IsVisible = false;
                    BenePhoneNumber.IsVisible = false;
                    BeneBankAccount.IsVisible = true;
                    BeneCity.IsVisible = true;
                    BeneProvince.IsVisible = true;

                   
                }
                if (CountryCode == "IND")
                {
                    BeneBankAccount.IsVisible = true;
                    IFSC.IsVisible = true;
                }
                if (CountryCode == "PAK")
                {
                    BeneBankAccount.IsVisible = true;
                }
                if (CountryCode == "BRA")
                {
                    BeneIdNumber.IsVisible = true;
                    BeneBankAccount.IsVisible = true;
                    BeneBranchNumber.IsVisible = true;
                    BeneAccountType.IsVisible = true;
                }
                // Shows IBAN and BIC for any country paying in EUR, which is the same
                // currency-based rule that validateform applies.
                if (Currrency == "EUR")
                {
                    IBAN.IsVisible = true;
                    BIC.IsVisible = true;

                }
                if (CountryCode == "GBR")
                {
                    IBAN.IsVisible = true;
                    BIC.IsVisible = true;

                }
                if (CountryCode == "HKG")
                {
                    BeneBankAccount.IsVisible = true;
                }
                if (CountryCode == "TZA")
                {
                    BeneBankAccount.IsVisible = true;
                }
                if (CountryCode == "ZAF")
                {
                    BeneBankAccount.IsVisible = true;
                }
                if (CountryCode == "COD")
                {
                    BeneBankAccount.IsVisible = true;
                }
                if (CountryCode == "ARE")
                {
                    BeneCity.IsVisible = true;
                    // Overwrites the city each time the popup appears, so any earlier edit to it
                    // is replaced with "Dubai".
                    BeneCity.Text = "Dubai";
                }
                // Shows the two Canadian fields that validateform requires, in the order it checks
                // them.
                if (CountryCode == "CAN")
                {
                    BeneAccountNumber.IsVisible = true;
                    BeneRoutingCode.IsVisible = true;
                }

            }
        }

        private async void CancelHandle_Clicked(object sender, EventArgs e)
        {
            // The binding context is cleared before the popup is removed from the popup navigation
            // stack.
            BindingContext = null;
            await Navigation.PopPopupAsync();
        }

      

    }
}
