/*
 * Help page that hides the navigation bar, so its own tap handler is the only way back, and opens
 * one web help topic per tapped item in an outside browser. Handle_Tapped leaves the page.
 * Help1_Tapped to Help8_Tapped each pass one fixed address to the platform and keep no state.
 */
using System;
using Xamarin.Forms;

namespace SelraRia.SettingViews
{
    public partial class Help : ContentPage
    {
        public Help()
        {
            InitializeComponent();
            // Without the navigation bar there is no built-in back button, so Handle_Tapped must
            // stay wired to a control on the page.
            NavigationPage.SetHasNavigationBar(this, false);
            BindingContext = null;
        }
        public void Handle_Tapped(object sender, System.EventArgs e)
        {
            // PopAsync is not awaited, so the handler returns before the page has finished
            // closing.
            Navigation.PopAsync();
        }
        public async void Help1_Tapped(object sender, System.EventArgs e)
        {
            // Device.OpenUri hands the address to the platform, which opens it outside the app;
            // the other Help handlers work the same way with different topics.
            Device.OpenUri(new Uri("https://www.walletapp.example/reload/"));
        }
        public async void Help2_Tapped(object sender, System.EventArgs e)
        {
            Device.OpenUri(new Uri("https://www.walletapp.example/how-to-request/"));
        }
        public async void Help3_Tapped(object sender, System.EventArgs e)
        {
            Device.OpenUri(new Uri("https://www.walletapp.example/send-money/"));
        }
        public async void Help4_Tapped(object sender, System.EventArgs e)
        {
            Device.OpenUri(new Uri("https://www.walletapp.example/how-to-withdraw/"));
        }
        public async void Help5_Tapped(object sender, System.EventArgs e)
        {
            Device.OpenUri(new Uri("https://www.walletapp.example/receive-money/"));
        }
        public async void Help6_Tapped(object sender, System.EventArgs e)
        {
            Device.OpenUri(new Uri("https://www.walletapp.example/buy-airtime/"));
        }
        public async void Help7_Tapped(object sender, System.EventArgs e)
        {
            Device.OpenUri(new Uri("https://www.walletapp.example/how-to-kyc-fica/"));
        }
        public async void Help8_Tapped(object sender, System.EventArgs e)
        {
            Device.OpenUri(new Uri("https://www.walletapp.example/how-to-m-secure/"));
        }

    }
}
