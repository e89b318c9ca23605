/*
 * Popup page for choosing a withdrawal method: each button handler puts a string naming its option
 * into the page's BindingContext and then closes the popup. The popup keeps no other record of the
 * choice, so that string stays readable on the page after it closes. If the popup closes any other
 * way, BindingContext keeps whatever value it already had.
 */
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.WithdrawalViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WithdrawalOptionsPopup : PopupPage
    {
        public WithdrawalOptionsPopup()
        {
            InitializeComponent();
        }


        async void AgentHandle_Clicked(object sender, EventArgs e)
        {
            // The value is set before popping so it is already in place when the popup is gone;
            // the other four handlers follow the same order.
            BindingContext = "AgentWithdrawal";
            await Navigation.PopPopupAsync();
        }
        async void BankHandle_Clicked(object sender, EventArgs e)
        {
            BindingContext = "AccountWithdrawal";
            await Navigation.PopPopupAsync();
        }

        async void PaypalHandle_Clicked(object sender, EventArgs e)
        {
            BindingContext = "AccountWithdrawalPayPal";
            await Navigation.PopPopupAsync();
        }

        async void GetCashHandle_Clicked(object sender, EventArgs e)
        {
            BindingContext = "AccountWithdrawalMobilePmt";
            await Navigation.PopPopupAsync();
        }

        async void ToCardHandle_Clicked(object sender, EventArgs e)
        {
            BindingContext = "AccountWithdrawalCard";
            await Navigation.PopPopupAsync();
        }
    }
}
