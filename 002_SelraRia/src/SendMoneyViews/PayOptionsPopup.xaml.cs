/*
 * Shows a popup of payment options. Each button handler stores a fixed option string as the page's
 * BindingContext and then closes the popup, so the choice stays readable on the page object after
 * it is dismissed. No other state is kept.
 */
using System;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.SendMoneyViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PayOptionsPopup : PopupPage
    {
        /// <summary>
        /// Loads the compiled XAML layout for the popup.
        /// </summary>
        public PayOptionsPopup()
        {
            InitializeComponent();
        }

        private void ToQRHandle_Clicked(object sender, EventArgs e)
        {
            // Each press replaces the previous BindingContext, so only the last pressed option is
            // recorded. It is set before closing so the value is already in place when the popup
            // is removed.
            this.BindingContext = "QRCodePayment";
            // The returned task is not awaited, so the handler returns without waiting for the
            // close to finish.
            Navigation.PopPopupAsync();
        }

        private void AgentHandle_Clicked(object sender, EventArgs e)
        {
            this.BindingContext = "SelraRiatoNonSelraRiaTransferCash";
            Navigation.PopPopupAsync();
        }

        private void qrcode_Clicked(object sender, EventArgs e)
        {
            this.BindingContext = "SelraRiatoSelraRiaTransferQRcode";
            Navigation.PopPopupAsync();
        }

        private void UserHandle_Clicked(object sender, EventArgs e)
        {
            this.BindingContext = "SelraRiatoSelraRiaTransfer";
            Navigation.PopPopupAsync();
        }

        private void CompanyHandle_Clicked(object sender, EventArgs e)
        {
            this.BindingContext = "SelraRiaPmtToInstitution";
            Navigation.PopPopupAsync();
        }

        private void BankHandle_Clicked(object sender, EventArgs e)
        {
            this.BindingContext = "SelraRiatoNonSelraRiaTransferBank";
            Navigation.PopPopupAsync();
        }

        private void ToCardHandle_Clicked(object sender, EventArgs e)
        {
            this.BindingContext = "SelraRiatoNonSelraRiaTransferCard";
            Navigation.PopPopupAsync();
        }

        private void MobileHandle_Clicked(object sender, EventArgs e)
        {
            this.BindingContext = "SelraRiatoNonSelraRiaTransferMobile";
            Navigation.PopPopupAsync();
        }

        private void NGOHandle_Clicked(object sender, EventArgs e)
        {
            // Follows the same pattern as the institution handler, differing only in the recorded
            // string.
            this.BindingContext = "SelraRiaPmtToInstitutionNotCharged";
            Navigation.PopPopupAsync();
        }
    }
}
