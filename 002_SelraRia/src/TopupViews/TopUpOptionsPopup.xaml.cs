/*
 * Lets the user pick a top-up method from a popup. Each handler wired to a method button stores a
 * fixed string, such as "AccountReloadWithPaypal", as the popup's BindingContext and then closes
 * the popup. The popup itself never navigates further, so the chosen option is exposed only
 * through that BindingContext value.
 */
using System;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.TopupViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TopUpOptionsPopup
    {
        public TopUpOptionsPopup()
        {
            InitializeComponent();
            // Starts the result at null, so closing the popup without pressing a method button
            // leaves no selection rather than a stale one.
            BindingContext = null;
        }

        async void CCHandle_Clicked(System.Object sender, System.EventArgs e)
        {
            // The choice is stored before the pop is awaited, so it is already set when the popup
            // leaves the stack.
            BindingContext = "AccountReload";
            await Navigation.PopPopupAsync();
        }
        async void PaypalHandle_Clicked(System.Object sender, System.EventArgs e)
        {
            BindingContext = "AccountReloadWithPaypal";
            await Navigation.PopPopupAsync();
        }
        async void InternetHandle_Clicked(System.Object sender, System.EventArgs e)
        {
            BindingContext = "AccountReloadWithInternetBanking";
            await Navigation.PopPopupAsync();
        }
        async void BankHandle_Clicked(System.Object sender, System.EventArgs e)
        {
            // Bank transfer maps to the EFT string, not a name matching the handler.
            BindingContext = "AccountReloadWithEFT";
            await Navigation.PopPopupAsync();
        }
        async void RetailHandle_Clicked(System.Object sender, System.EventArgs e)
        {
            BindingContext = "AccountReloadWithRetailer";
            await Navigation.PopPopupAsync();
        }
        async void MobileHandle_Clicked(System.Object sender, System.EventArgs e)
        {
            BindingContext = "AccountReloadWithMobileMoney";
            await Navigation.PopPopupAsync();
        }
        async void AgentHandle_Clicked(System.Object sender, System.EventArgs e)
        {
            // Same pattern as the other buttons: select the agent option, then dismiss.
            BindingContext = "AccountReloadWithAgent";
            await Navigation.PopPopupAsync();
        }

        async void VoucherHandle_Clicked(System.Object sender, System.EventArgs e)
        {
            
        }
    }
}
