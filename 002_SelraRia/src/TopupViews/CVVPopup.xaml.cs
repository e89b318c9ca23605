/*
 * Asks for a card's CVV in a popup that shows the redacted card number. Continue stores the
 * entered text in the transaction summary, and both buttons close the popup. BindingContext holds
 * the outcome as the string "Continue" or "Cancel".
 */
using System;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.TopupViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CVVPopup: PopupPage
    {
        public DataModel.TransactionSummary mTransactionSummary = new DataModel.TransactionSummary();
        
        public CVVPopup(DataModel.TransactionSummary oTransactionSummary)
        {
            InitializeComponent ();

            // Replaces the default summary; Continue later writes the CVV into this instance.
            mTransactionSummary = oTransactionSummary;
            
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();

            lblCVVInstruction.Text = "Card : " + mTransactionSummary.RedactedCardNumber;

            // Resets the outcome each time the popup appears, so closing it without pressing
            // Continue leaves "Cancel".
            BindingContext = "Cancel";

            txtCVV.Focus();
        }

        private void ContinueHandle_Clicked(object sender, EventArgs e)
        {
            // Text is stored as typed, with no length or digit check here.
            mTransactionSummary.Cvv = txtCVV.Text;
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
