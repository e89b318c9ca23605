/*
 * Popup that copies an entered account name and email into the TransactionSummary it was given and
 * closes, leaving "Continue" or "Cancel" as its binding context to record which button closed it.
 */
using System;
using SelraRia.DataModel;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.SendMoneyViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PayPalAccountPopup : PopupPage
    {
        public TransactionSummary mTransactionSummary = new TransactionSummary();
        public PayPalAccountPopup(TransactionSummary oTransactionSummary)
        {
            InitializeComponent();
            mTransactionSummary = oTransactionSummary;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Reset on every appearance, so the popup reports "Cancel" unless Continue is pressed.
            BindingContext = "Cancel";
        }

        void ContinueHandle_Clicked(object sender, System.EventArgs e)
        {
            mTransactionSummary.BankAccountName = txtAccountName.Text;
            mTransactionSummary.PayPalEmail = txtEmail.Text;
            // The email doubles as TypeDetails.
            mTransactionSummary.TypeDetails = txtEmail.Text;
            BindingContext = "Continue";
            // The close is not awaited.
            Navigation.PopPopupAsync(true);
        }

        void CancelHandle_Clicked(object sender, System.EventArgs e)
        {
            BindingContext = "Cancel";
            Navigation.PopPopupAsync(true);
        }
    }
}
