/*
 * Shows a popup of saved beneficiary accounts and records which one the user picked. Choosing an
 * account copies its country, name and payout details into the TransactionSummary given to the
 * constructor, and rebuilds the shared Settings.Default.sendMoneyData request from the same
 * account. The page then closes. BindingContext is left holding the outcome: the chosen item, null
 * on cancel, or the string "new". Typing in the search bar narrows the shown items by title.
 */
using System;
using System.ComponentModel;
using System.Linq;
using SelraRia.Helpers;
using SelraRia.Views;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.SendMoneyViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SendMoneyBenListPopup : PopupPage
    {
        /// <summary>
        /// The caller's summary object; selections write into it in place rather than returning a
        /// copy.
        /// </summary>
        DataModel.TransactionSummary oTransactionSummary;
        private ListItemsList list;

        public SendMoneyBenListPopup(DataModel.TransactionSummary oTransactionSummary)
        {
            InitializeComponent();
            this.oTransactionSummary = oTransactionSummary;
            list = new ListItemsList();
        }

        /// <summary>
        /// Leaves the TransactionSummary untouched when no country in Settings.Default.Countries
        /// has the account's CountryID. The send request is still rebuilt and the popup still
        /// closes.
        /// </summary>
        private async void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var _BankAccount = (e.SelectedItem as ListItems);

            BindingContext = _BankAccount;

            // The loop does not stop at the first match, so if several countries share the same
            // Id, the last one's values are the ones kept.
            foreach (var item in Settings.Default.Countries)
            {
                if (item.Id == _BankAccount.CountryID)
                {
                    oTransactionSummary.Country = item.Country;
                    oTransactionSummary.CountryCode = item.CountryCode;
                    oTransactionSummary.CountryID = item.Id;
                    oTransactionSummary.CountryPhoneCode = item.CountryPhoneCode;
                    oTransactionSummary.ReceivingCurrencyCode = item.ReceivingCurrencyCode;
                    oTransactionSummary.ReceivingCurrencyName = item.ReceivingCurrencyName;

                    // RecipientID and PaymentReference are cleared so values from an earlier
                    // selection are not carried into this transfer.
                    oTransactionSummary.RecipientID = "";

                    oTransactionSummary.BeneficiaryName = _BankAccount.FirstName + " " + _BankAccount.LastName;
                    oTransactionSummary.BeneficiaryNumber = _BankAccount.Description;

                    oTransactionSummary.RecipientCountryID = item.Id;
                    oTransactionSummary.RecipientEmail = _BankAccount.Email;
                    oTransactionSummary.PaymentReference = "";
                    // For example, PayerName "Bank X" with beneficiary "Ana Lee" gives "Bank X :
                    // Ana Lee". ServiceName fills both Type and PaymentSpeed.
                    oTransactionSummary.TypeDetails = _BankAccount.PayerName + " : " + oTransactionSummary.BeneficiaryName;
                    oTransactionSummary.Type = _BankAccount.ServiceName;

                    oTransactionSummary.PaymentSpeed = _BankAccount.ServiceName;
                }
            }

            // The request is replaced outright, so no field from a previous selection survives.
            // Only the fields set below carry values.
            Settings.Default.sendMoneyData = new DataModel.SendMoneyData();

            Settings.Default.sendMoneyData.payer_id = _BankAccount.PayerId;
            Settings.Default.sendMoneyData.beneficiary = new DataModel.SendMoneyData.AppBeneficiary();
            Settings.Default.sendMoneyData.beneficiary.address = _BankAccount.Address;
            Settings.Default.sendMoneyData.beneficiary.city = _BankAccount.City;
            Settings.Default.sendMoneyData.beneficiary.country_iso_code = _BankAccount.CountryIsoCode;
            // The account's single CountryIsoCode also stands in for the country of birth, the
            // ID-issuing country and the nationality.
            Settings.Default.sendMoneyData.beneficiary.country_of_birth_iso_code = _BankAccount.CountryIsoCode;
            Settings.Default.sendMoneyData.beneficiary.email = _BankAccount.Email;
            Settings.Default.sendMoneyData.beneficiary.firstname = _BankAccount.FirstName;
            Settings.Default.sendMoneyData.beneficiary.id_country_iso_code = _BankAccount.CountryIsoCode;
            Settings.Default.sendMoneyData.beneficiary.id_number = _BankAccount.IdNumber;
            Settings.Default.sendMoneyData.beneficiary.id_type = _BankAccount.IdType;
            Settings.Default.sendMoneyData.beneficiary.lastname = _BankAccount.LastName;
            Settings.Default.sendMoneyData.beneficiary.msisdn = _BankAccount.PhoneNumber;
            Settings.Default.sendMoneyData.beneficiary.nationality_country_iso_code = _BankAccount.CountryIsoCode;
            Settings.Default.sendMoneyData.beneficiary.occupation = "";
            Settings.Default.sendMoneyData.beneficiary.postal_code = "";

            Settings.Default.sendMoneyData.credit_party_identifier = new DataModel.SendMoneyData.AppCreditPartyIdentifier();
            Settings.Default.sendMoneyData.credit_party_identifier.account_type = _BankAccount.AccountType;
            Settings.Default.sendMoneyData.credit_party_identifier.bank_account_number = _BankAccount.AccountNumber;
            Settings.Default.sendMoneyData.credit_party_identifier.branch_number = _BankAccount.BranchNumber;
            Settings.Default.sendMoneyData.credit_party_identifier.iban = _BankAccount.IBAN;
            Settings.Default.sendMoneyData.credit_party_identifier.ifs_code = _BankAccount.IFSC;
            // The phone number is sent both as the beneficiary's msisdn and as the credit party's
            // msisdn.
            Settings.Default.sendMoneyData.credit_party_identifier.msisdn = _BankAccount.PhoneNumber;
            Settings.Default.sendMoneyData.credit_party_identifier.sort_code = _BankAccount.SortCode;
            Settings.Default.sendMoneyData.credit_party_identifier.swift_bic_code = _BankAccount.BIC;


            await Navigation.PopPopupAsync();
        }

        private void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            // An empty or cleared search restores the full list.
            if (string.IsNullOrEmpty(e.NewTextValue))
            {
                // ItemsSource is cleared before being set again. Reassigning the same list object
                // would not count as a change, so the view might not refresh.
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = list;
            }
            else
            {
                // Matching is a case-insensitive substring test on Title. For example, "ban"
                // matches "My Bank".
                var searchResult = list.Where(x => x.Title.ToLower().Contains(e.NewTextValue.ToLower())).ToList();
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = searchResult;
            }
        }

        private async void CancelHandle(object sender, EventArgs e)
        {
            BindingContext = null;
            await Navigation.PopPopupAsync();
        }

        private async void NewHandle(object sender, EventArgs e)
        {
            // The string "new" marks that the user asked to add a beneficiary instead of picking
            // an existing one.
            BindingContext = "new";
            await Navigation.PopPopupAsync();
        }
    }
}
