/*
 * Shows a read-only summary of a transaction in a popup and lets the user confirm or cancel it.
 * The summary object passed to the constructor supplies the amounts, fees and type shown when the
 * popup appears. A payment reference row is shown and required only when the app setting for
 * references is on. The button pressed is recorded as the string "Continue" or "Cancel" in
 * BindingContext before the popup closes itself.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SelraRia.Resx;
using SelraRia.Helpers;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Rg.Plugins.Popup.Extensions;

namespace SelraRia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SummaryPopup : PopupPage
    {
        string strAmount = "";
        double dblAmount = 0;
        QuoteCalculation oQuoteCalculation = new QuoteCalculation();
        PageLoader oPageLoader = new PageLoader();
        TopupViews.TopUpOptionsPopup oTopUpOptionsPopup = new TopupViews.TopUpOptionsPopup();
        public DataModel.TransactionSummary mTransactionSummary = new DataModel.TransactionSummary();

        public SummaryPopup(DataModel.TransactionSummary oTransactionSummary)
        {
            InitializeComponent();
            mTransactionSummary = oTransactionSummary;
            // Starts as "Cancel" so the popup reads as cancelled unless Continue succeeds.
            BindingContext = "Cancel";
        }

        protected override void OnAppearing()
        {
            try
            {
                base.OnAppearing();
                // Amount strings are parsed as doubles and shown with two decimals and group
                // separators, so "1234.5" becomes "1,234.50"; a parse failure jumps to the catch
                // and leaves the later labels unset.
                lblReceive.Text = double.Parse(mTransactionSummary.AmountReceiving).ToString("N2");
                lblYouPay.Text = double.Parse(mTransactionSummary.AmountSending).ToString("N2");
                lblFees.Text = double.Parse(mTransactionSummary.Fees).ToString("N2");
                lblType.Text = mTransactionSummary.Type;
                lblTypeDesc.Text = mTransactionSummary.TypeDetails;
                // The reference row is hidden first and shown below only when the setting is true.
                stlReference.IsVisible = false;
                boxReference.IsVisible = false;
                if (string.IsNullOrWhiteSpace(mTransactionSummary.PaymentReference))
                {
                    mTransactionSummary.PaymentReference = "N/A";
                }
                if (Settings.Default.AppShowReference == true)
                {
                    stlReference.IsVisible = true;
                    boxReference.IsVisible = true;
                }
            }
            catch (Exception objEx)
            {
                Settings.Default.ShowError(objEx.Message);
            }
        }
        private void ContinueHandle_Clicked(object sender, EventArgs e)
        {
            string ErrorMessage = "";
            if (Settings.Default.AppShowReference == true)
            {
                // A whitespace-only reference counts as missing, so an error popup is pushed and
                // this popup stays open.
                if (string.IsNullOrWhiteSpace(txtReference.Text))
                {
                    ErrorMessage = AppResources.PaymentReferenceIsRequired;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                    });
                    return;
                }
                else
                {
                    mTransactionSummary.PaymentReference = txtReference.Text;
                }
            }
            // Set before popping so the result is already recorded when the popup closes.
            BindingContext = "Continue";
            Navigation.PopPopupAsync();
        }

        private void CancelHandle_Clicked(object sender, EventArgs e)
        {
            BindingContext = "Cancel";
            Navigation.PopPopupAsync();
        }
    }
}
