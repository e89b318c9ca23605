/*
 * Offers a choice of payment methods in a popup. Each button handler closes the popup and stores a
 * fixed string naming the chosen method in BindingContext, where the selection stays readable
 * after the popup closes.
 */
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.POSViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class POSPaymentOptionPopup : PopupPage
    {
        public POSPaymentOptionPopup()
        {
            InitializeComponent();
        }

        private void CCHandle_Clicked(object sender, EventArgs e)
        {
            // PopAsync is not awaited, so BindingContext is assigned as soon as the close
            // animation starts, not after it ends.
            PopupNavigation.PopAsync(true);
            BindingContext = "CreditCard";
        }

        private void CashHandle_Clicked(object sender, EventArgs e)
        {
            PopupNavigation.PopAsync(true);
            BindingContext = "Cash";

        }

        private void MobileMoneyHandle_Clicked(object sender, EventArgs e)
        {
            PopupNavigation.PopAsync(true);
            BindingContext = "MobileMoney";

        }

        private void SelraRiaHandle_Clicked(object sender, EventArgs e)
        {
            PopupNavigation.PopAsync(true);
            BindingContext = "SelraRia";

        }
    }
}
