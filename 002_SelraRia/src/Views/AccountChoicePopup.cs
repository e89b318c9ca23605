/*
 * Shows the wallet and card balances and lets the user pick which account to use. A pick is stored
 * in both BindingContext and Settings.Default.CurrentAccount as "Wallet" or "Card", and then the
 * popup closes. Picking the card is refused with an error when no card client ID is linked.
 */
using SelraRia.Helpers;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Extensions;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountChoicePopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        public AccountChoicePopup(string strLabel)
        {
            InitializeComponent();

            lblTitle.Text = strLabel;

            // "N2" gives group separators and two decimals, e.g. 1234.5 becomes "1,234.50" under
            // an en-US culture.
            lblWAmount.Text = Settings.Default.AccountDetails.Balance.ToString("N2");
            lblCAmount.Text = Settings.Default.AccountDetails.SelraRiaCardBalance.ToString("N2");


            // BindingContext stays null unless a button sets it, so closing the popup any other
            // way leaves no choice recorded.
            BindingContext = null;
        }

        async void CCHandle_Clicked(object sender, System.EventArgs e)
        {
            // A client ID that is null, empty, or holds nothing once "Removed" is stripped, counts
            // as no linked card; the popup then stays open and shows the error.
            if (string.IsNullOrEmpty(((string)Settings.Default.UserDetails.SelraRiaCardClientID)?.Replace("Removed", "")))
            {
                Settings.Default.ShowError2(Resx.AppResources.NoCardAvailable);
            }
            else
            {
                BindingContext = "Card";
                Settings.Default.CurrentAccount = "Card";

                // Both values are set before closing, so they are already in place when the popup
                // is gone.
                await Navigation.PopPopupAsync();
            }
        }

        async void WalletHandle_Clicked(object sender, System.EventArgs e)
        {
            // Unlike the card, the wallet needs no check.
            BindingContext = "Wallet";
            Settings.Default.CurrentAccount = "Wallet";

            await Navigation.PopPopupAsync();
        }
    }
}
