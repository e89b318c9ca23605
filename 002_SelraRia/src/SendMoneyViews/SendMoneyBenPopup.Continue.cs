/*
 * Handles the popup's continue action. When the form validates, it copies the matching country
 * record and the typed beneficiary details into the transaction summary field, builds a fresh
 * send-money payload on the shared Settings.Default object, and then closes the popup. When
 * validation fails it shows an error and leaves the popup open. Both the summary and the payload
 * are read from the page's controls and its country, code and payer fields.
 */
using SelraRia.Helpers;
using Rg.Plugins.Popup.Extensions;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SelraRia.Views;

namespace SelraRia.SendMoneyViews
{
    public partial class SendMoneyBenPopup : Rg.Plugins.Popup.Pages.PopupPage
    {

        private async void ContinueHandle_Clicked(object sender, EventArgs e)
        {
            this.BindingContext = "new";
            if (validateform())
            {
                // Every country whose Id equals CountryId overwrites the summary, so a duplicate
                // Id means the last match wins. If none match, the summary is left as it was, but
                // the payload below is still built.
                foreach (var x in Settings.Default.Countries)
                {
                    if(x.Id == CountryId)
                    {
                        // For the "BankAccount" service the beneficiary number becomes the account
                        // number with the IBAN text appended. For example, "12345" and "XY99" give
                        // "12345XY99". Any other service keeps the phone text.
                        string Phonewithszerostart = BenePhoneNumber.Text;
                        if (sendmonayPayer.ServiceName == "BankAccount")
                        {
                            Phonewithszerostart = BeneAccountNumber.Text + IBAN.Text;
                        }

                        oTransactionSummary.Country = x.Country;
                        oTransactionSummary.CountryCode = x.CountryCode;
                        oTransactionSummary.CountryID = x.Id;
                        oTransactionSummary.CountryPhoneCode = x.CountryPhoneCode;
                        oTransactionSummary.ReceivingCurrencyCode = x.ReceivingCurrencyCode;
                        oTransactionSummary.ReceivingCurrencyName = x.ReceivingCurrencyName;
                        oTransactionSummary.RecipientID = "";
                        // The first and last names are joined by one space, so an empty last name
                        // leaves a trailing space.
                        oTransactionSummary.BeneficiaryName = BeneFirstname.Text + " " + BeneLastname.Text;
                        oTransactionSummary.BeneficiaryNumber = Phonewithszerostart;
                        oTransactionSummary.RecipientCountryID = x.Id;
                        oTransactionSummary.RecipientEmail = BeneEmail.Text;
                        oTransactionSummary.PaymentReference = "";
                        // This reads BeneficiaryName, so it must run after that assignment. For
                        // example, payer "Alpha" and "Ann Lee" give "Alpha : Ann Lee".
                        oTransactionSummary.TypeDetails = sendmonayPayer.PayerName +" : " + oTransactionSummary.BeneficiaryName;
                        oTransactionSummary.Type = sendmonayPayer.ServiceName;
                    }
                }

                // A new object replaces any earlier payload, so no values from a previous attempt
                // carry over.
                Settings.Default.sendMoneyData = new DataModel.SendMoneyData();
                Settings.Default.sendMoneyData.payer_id = sendmonayPayer.PayerId;
                Settings.Default.sendMoneyData.beneficiary = new DataModel.SendMoneyData.AppBeneficiary();
                Settings.Default.sendMoneyData.beneficiary.address = BeneAddress.Text;
                Settings.Default.sendMoneyData.beneficiary.city = BeneCity.Text;
                // The same CountryCode fills the country, birth, ID and nationality codes.
                Settings.Default.sendMoneyData.beneficiary.country_iso_code = CountryCode;
                Settings.Default.sendMoneyData.beneficiary.country_of_birth_iso_code = CountryCode;
                Settings.Default.sendMoneyData.beneficiary.email = BeneEmail.Text;
                Settings.Default.sendMoneyData.beneficiary.firstname = BeneFirstname.Text;
                Settings.Default.sendMoneyData.beneficiary.id_country_iso_code = CountryCode;
                Settings.Default.sendMoneyData.beneficiary.id_number = BeneIdNumber.Text;
                // With nothing selected, id_type keeps the default of the new object rather than
                // getting a text value.
                if (BeneIdType.SelectedItem != null)
                {
                    Settings.Default.sendMoneyData.beneficiary.id_type = BeneIdType.SelectedItem.ToString();
                }
                Settings.Default.sendMoneyData.beneficiary.lastname = BeneLastname.Text;
                // This is the raw phone text, not the combined bank value used for the summary.
                Settings.Default.sendMoneyData.beneficiary.msisdn = BenePhoneNumber.Text;
                Settings.Default.sendMoneyData.beneficiary.nationality_country_iso_code = CountryCode;
                Settings.Default.sendMoneyData.beneficiary.occupation = "";
                Settings.Default.sendMoneyData.beneficiary.postal_code = "";






                // Every bank and mobile identifier is filled from its control whatever the
                // service, so unused ones carry whatever those controls hold.
                Settings.Default.sendMoneyData.credit_party_identifier = new DataModel.SendMoneyData.AppCreditPartyIdentifier();
                if (BeneAccountType.SelectedItem != null)
                {
                    Settings.Default.sendMoneyData.credit_party_identifier.account_type = BeneAccountType.SelectedItem.ToString();
                }
                Settings.Default.sendMoneyData.credit_party_identifier.bank_account_number = BeneBankAccount.Text;
                Settings.Default.sendMoneyData.credit_party_identifier.branch_number = BeneBranchNumber.Text;
                Settings.Default.sendMoneyData.credit_party_identifier.iban = IBAN.Text;
                Settings.Default.sendMoneyData.credit_party_identifier.ifs_code = IFSC.Text;
                Settings.Default.sendMoneyData.credit_party_identifier.msisdn = BenePhoneNumber.Text;
                Settings.Default.sendMoneyData.credit_party_identifier.sort_code = BeneSortCode.Text;
                Settings.Default.sendMoneyData.credit_party_identifier.swift_bic_code = BIC.Text;


                // The popup closes, with animation, only after the payload is fully written.
                await this.Navigation.PopPopupAsync(true);

            }
            else
            {
                // On failure nothing is written, and the popup stays open for correction.
                Settings.Default.ShowError2(SelraRia.Resx.AppResources.Provideallthedetails);
            }

        }
    }
}
