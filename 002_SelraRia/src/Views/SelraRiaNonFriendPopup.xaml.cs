/*
 * Collects a non-friend beneficiary's name, phone number and reference into the TransactionSummary
 * given to the constructor, then closes. BindingContext serves as the result marker: "Continue"
 * after a confirmed entry, null after cancel or on each appearance.
 */
using SelraRia.DataModel;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelraRiaNonFriendPopup : PopupPage
    {
        public TransactionSummary mTransactionSummary = new TransactionSummary();
        public SelraRiaNonFriendPopup(TransactionSummary oTransactionSummary)
        {
            InitializeComponent();
            // Replaces the field's default instance, so the Continue handler writes into the
            // passed object.
            mTransactionSummary = oTransactionSummary;
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Clears any "Continue" left from an earlier showing of this popup.
            BindingContext = null;
            txtAccountName.Focus();
        }
        private void ContinueHandle_Clicked(object sender, EventArgs e)
        {
            mTransactionSummary.BeneficiaryName = txtAccountName.Text;
            mTransactionSummary.BeneficiaryNumber = txtTelephoneNumber.Text;
            mTransactionSummary.RecipientEmail = "none@none.com";
            mTransactionSummary.PaymentReference = txtReference.Text;
            mTransactionSummary.RecipientID = "";
            // For example, name "Ann" and phone "555" give "Ann : 555".
            mTransactionSummary.TypeDetails = txtAccountName.Text + " : " + txtTelephoneNumber.Text;
            BindingContext = "Continue";
            Navigation.PopPopupAsync();
        }

        private void CancelHandle_Clicked(object sender, EventArgs e)
        {
            // Cancel leaves the summary untouched and marks no result.
            BindingContext = null;
            Navigation.PopPopupAsync();
        }
    }
}
