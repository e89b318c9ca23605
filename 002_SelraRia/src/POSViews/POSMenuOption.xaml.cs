/*
 * A popup page offers four choices. Each click handler dismisses the topmost popup and then stores
 * a fixed string naming the choice ("NewCard", "TopUp", "Balance" or "Withdraw") in
 * BindingContext, so the selection is kept on the page after it closes.
 */
using Rg.Plugins.Popup.Pages;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.POSViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class POSMenuOption : PopupPage
    {
        public POSMenuOption()
        {
            InitializeComponent();
        }

        void NewCard_Clicked(object sender, EventArgs e)
        {
            Rg.Plugins.Popup.Services.PopupNavigation.PopAsync();
            // The other three handlers follow this same pattern, differing only in the stored
            // string.
            BindingContext = "NewCard";
        }

        void TopUp_Clicked(object sender, EventArgs e)
        {
            Rg.Plugins.Popup.Services.PopupNavigation.PopAsync();
            BindingContext = "TopUp";
        }

        void Balance_Clicked(object sender, EventArgs e)
        {
            Rg.Plugins.Popup.Services.PopupNavigation.PopAsync();
            BindingContext = "Balance";
        }

        void Withdraw_Clicked(object sender, EventArgs e)
        {
            Rg.Plugins.Popup.Services.PopupNavigation.PopAsync();
            BindingContext = "Withdraw";
        }
    }
}
