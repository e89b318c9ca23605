/*
 * Shows a popup menu of card actions. Each button handler stores a string naming its action in the
 * page's BindingContext, then closes the popup with animation, so the page object still holds the
 * choice after it is dismissed.
 */
using System;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.CardViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelraRiaCardMenu : PopupPage
    {
        public SelraRiaCardMenu()
        {
            // Loads the layout from the page's compiled XAML.
            InitializeComponent();
        }
        private void Top_Up_Card_Clicked(object sender, EventArgs e)
        {
            // The string is set before the pop starts, so it is already in place when the popup
            // closes.
            BindingContext = "Top_Up_Card_Clicked";
            Navigation.PopPopupAsync(true);
        }
        private void Order_New_Card_Clicked(object sender, EventArgs e)
        {
            BindingContext = "Order_New_Card_Clicked";
            Navigation.PopPopupAsync(true);
        }
        private void Check_Card_Balance_Clicked(object sender, EventArgs e)
        {
            BindingContext = "Check_Card_Balance_Clicked";
            Navigation.PopPopupAsync(true);
        }
        private void My_Card_Details_Clicked(object sender, EventArgs e)
        {
            BindingContext = "My_Card_Details_Clicked";
            Navigation.PopPopupAsync(true);
        }
        private void Link_Clicked(object sender, EventArgs e)
        {
            BindingContext = "Link_Clicked";
            Navigation.PopPopupAsync(true);
        }
        private void Remove_Clicked(object sender, EventArgs e)
        {
            // If several buttons fire before the popup is gone, the last string written is the one
            // that remains.
            BindingContext = "Remove_Clicked";
            Navigation.PopPopupAsync(true);
        }
    }
}
