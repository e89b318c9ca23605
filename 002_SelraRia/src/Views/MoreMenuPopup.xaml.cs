/*
 * A popup menu that records which of six options was tapped by setting its BindingContext to a
 * string key, then closes itself. BindingContext starts null, so a null value means no option was
 * tapped.
 */
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MoreMenuPopup : PopupPage
    {
        public MoreMenuPopup()
        {
            InitializeComponent();
            BindingContext = null;
        }

        private void Option1_Clicked(object sender, EventArgs e)
        {
            // The key is set before the pop starts, so it is already in place while the popup
            // closes.
            BindingContext = "BuyAirtime";
            // The pop is not awaited, so this handler returns before the popup has finished
            // closing.
            this.Navigation.PopPopupAsync();
        }

        private void Option2_Clicked(object sender, EventArgs e)
        {
            BindingContext = "SelraRiaCard";
            this.Navigation.PopPopupAsync();
        }

        private void Option3_Clicked(object sender, EventArgs e)
        {
            BindingContext = "Rewards";
            this.Navigation.PopPopupAsync();
        }

        private void Option4_Clicked(object sender, EventArgs e)
        {
            BindingContext = "Agency";
            this.Navigation.PopPopupAsync();
        }

        private void Option5_Clicked(object sender, EventArgs e)
        {
            BindingContext = "POS";
            this.Navigation.PopPopupAsync();
        }

        private void Option6_Clicked(object sender, EventArgs e)
        {
            BindingContext = "MSecure";
            this.Navigation.PopPopupAsync();
        }
    }
}
