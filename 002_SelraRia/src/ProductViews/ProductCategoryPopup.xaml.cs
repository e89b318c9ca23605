/*
 * Shows a popup of product categories. Each button handler closes the topmost popup and then
 * stores the chosen category as a plain string in BindingContext, so the choice stays readable
 * from the page after it closes.
 */
using System;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.ProductViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductCategoryPopup : PopupPage
    {
        public ProductCategoryPopup()
        {
            InitializeComponent();
        }

        private void airtime_Clicked(object sender, EventArgs e)
        {
            // PopAsync is not awaited, so the next line runs without waiting for the popup to
            // finish closing.
            PopupNavigation.PopAsync();
            BindingContext = "airtime";
        }
        private void internet_Clicked(object sender, EventArgs e)
        {
            PopupNavigation.PopAsync();
            BindingContext = "internet";
        }
        private void tv_Clicked(object sender, EventArgs e)
        {
            PopupNavigation.PopAsync();
            BindingContext = "tv";
        }
        private void ticket_Clicked(object sender, EventArgs e)
        {
            PopupNavigation.PopAsync();
            BindingContext = "ticket";
        }
        private void vouchers_Clicked(object sender, EventArgs e)
        {
            PopupNavigation.PopAsync();
            // "Vouchers" and "Sports" are capitalised, unlike the other categories, so any
            // comparison against the stored string must match this exact casing.
            BindingContext = "Vouchers";
        }
        private void sports_Clicked(object sender, EventArgs e)
        {
            PopupNavigation.PopAsync();
            BindingContext = "Sports";
        }
    }
}
