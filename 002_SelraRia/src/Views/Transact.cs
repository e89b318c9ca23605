/*
 * A Xamarin.Forms page with its navigation bar hidden; both its tap and click handlers push a new
 * TopUpPage onto the navigation stack.
 */
using System;
using SelraRia.TopupViews;
using Xamarin.Forms;

namespace SelraRia.Views
{
    public partial class Transact : ContentPage
    {
        public Transact()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }

        private void Handle_Tapped(object sender, EventArgs e)
        {
            // The push is not awaited, and each tap creates a new page, so quick repeated taps can
            // stack several top-up pages.
            Navigation.PushAsync(new TopUpPage());
        }

        private void Handle_Clicked(object sender, EventArgs e)
        {
            Navigation.PushAsync(new TopUpPage());
        }
    }
}
