/*
 * Shows a popup with a given message, and either button closes it, leaving "Yes" or null in
 * BindingContext as the result.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Services;

namespace SelraRia.Views
{
    public partial class ConfirmationPopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        public ConfirmationPopup(String Message)
        {
            InitializeComponent();
            lblConfirmationMessage.Text = Message;
        }

        void Handle_Clicked(object sender, System.EventArgs e)
        {
            this.BindingContext = "Yes";
            // PopAsync is not awaited, so this handler returns before the popup has closed.
            PopupNavigation.PopAsync();
            
        }
        void ResendHandle_Clicked(object sender, System.EventArgs e)
        {
            this.BindingContext = null;
            PopupNavigation.PopAsync();
        }

    }
}
