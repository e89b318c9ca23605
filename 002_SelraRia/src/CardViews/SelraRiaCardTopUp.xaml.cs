/*
 * Shows a popup where an amount and a recipient ID are entered. Continue derives fee and amount
 * fields from the amount, writes them into the transaction summary given to the constructor, sets
 * the binding context to "Completed" and closes the popup. Cancel sets the binding context to null
 * and closes without writing anything to the summary. Errors go to Settings.Default.ShowError and
 * are not rethrown.
 */
using System;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SelraRia.Helpers;
using Rg.Plugins.Popup.Services;
using Rg.Plugins.Popup.Extensions;
using SelraRia.DataModel;
using System.Net.Http;
using System.Net.Http.Headers;

namespace SelraRia.CardViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelraRiaCardTopUp : Rg.Plugins.Popup.Pages.PopupPage
	{
        public DataModel.TransactionSummary mTransactionSummary = new DataModel.TransactionSummary();
        public SelraRiaCardTopUp (DataModel.TransactionSummary oTransactionSummary)
		{
			try
			{
				InitializeComponent ();
				// Keeps the supplied summary so the Continue handler can write its results into
				// it.
				mTransactionSummary = oTransactionSummary;



            }




            catch (Exception ex)
            {
                Settings.Default.ShowError(ex.Message);
            }


        }

        private async void ContinueHandle_Clicked(object sender, EventArgs e)
        {
            try
            {

                mTransactionSummary.AmountSending = txtAmount.Text;
                double dblAmountSending = Convert.ToDouble(txtAmount.Text);
                double FinalFee;
                double AmountReceiving;
                double AmountSending;
                // Amounts up to and including 50 use a 1.16% rate and larger ones use 2.32%. For
                // example, 40 gives 0.464, shown as 0.46, and 100 gives 2.32.
                if (dblAmountSending<=50)
                {
                    FinalFee = dblAmountSending * 1.16 / 100;
                    AmountSending = dblAmountSending / 2;
                    // The N2 format shows two decimals with group separators in the current
                    // culture.
                    mTransactionSummary.Fees = ((dblAmountSending * 1.16 / 100).ToString("N2"));
                    mTransactionSummary.AmountReceiving = FinalFee.ToString("N2");
                    mTransactionSummary.AmountSending = AmountSending.ToString("N2");
                }
                else
                {
                    FinalFee = (dblAmountSending * 2.32 / 100);
                    AmountSending = dblAmountSending / 2;
                    mTransactionSummary.Fees = ((dblAmountSending * 2.32 / 100).ToString("N2"));
                    mTransactionSummary.AmountReceiving = FinalFee.ToString("N2");
                    mTransactionSummary.AmountSending = AmountSending.ToString("N2");
                }
                
                // The recipient ID is copied as typed, with no check for an empty value.
                mTransactionSummary.RecipientID = txtCustomerID.Text;
                this.BindingContext = "Completed";
                await this.Navigation.PopPopupAsync(true);
            }
            catch (Exception ex)
            {
                Settings.Default.ShowError(ex.Message);
            }

        }

        private async void goCheckUserDetails(string strTelephoneNo)
        {
        }

        private void CancelHandle_Clicked(object sender, EventArgs e)
        {
            try
            {
                this.BindingContext = null;

                this.Navigation.PopPopupAsync(true);

            }

            catch (Exception ex)
            {
                Settings.Default.ShowError(ex.Message);
            }

        }
    }
}
