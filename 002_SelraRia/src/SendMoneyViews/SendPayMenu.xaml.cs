/*
 * Popup menu with four buttons; each handler stores one fixed string naming the chosen option
 * ("Global", "Local", "LocalHistory" or "GlobalHistory") in BindingContext, then closes the popup.
 */
using System;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace SelraRia.SendMoneyViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SendPayMenu : PopupPage
    {
        public SendPayMenu()
        {
            InitializeComponent();
        }

        async void GlobalHandle_Clicked(object sender, EventArgs e)
        {
            // The choice is written before the pop, so it is already in place when the popup is
            // removed.
            BindingContext = "Global";
            await Navigation.PopPopupAsync();
        }

        async void LocalHandle_Clicked(object sender, EventArgs e)
        {
            BindingContext = "Local";
            await Navigation.PopPopupAsync();
        }

        /// <summary>
        /// Selects "LocalHistory", despite the generic handler name.
        /// </summary>
        async void Button_Clicked(object sender, EventArgs e)
        {
            BindingContext = "LocalHistory";
            await Navigation.PopPopupAsync();
        }

        /// <summary>
        /// Selects "GlobalHistory".
        /// </summary>
        async void Button_Clicked_1(object sender, EventArgs e)
        {
            BindingContext = "GlobalHistory";
            await Navigation.PopPopupAsync();
        }
    }
}
