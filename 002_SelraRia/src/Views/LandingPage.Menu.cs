/*
 * Opens a menu page from the landing page and pops a page from the navigation stack if the menu
 * closes after a sign-out; reloads the profile on each appearance unless busy.
 */
using System;
using Xamarin.Forms;

namespace SelraRia.Views
{
    public partial class LandingPage : ContentPage
    {
        public async void MenuHandle_Tapped(object sender, EventArgs e)
        {
            oMenuPage = new MenuPage();

            oMenuPage.Disappearing += async (sender2, e2) =>
            {
                // The menu signals sign-out by setting its BindingContext to a value whose string
                // is "SignOut"; a null or other context leaves navigation unchanged.
                if (oMenuPage.BindingContext != null && oMenuPage.BindingContext.ToString() == "SignOut")
                {
                    await Navigation.PopAsync();
                }
            };

            await Navigation.PushAsync(oMenuPage);
        }


        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Profile processing is skipped while isBusy is set.
            if (!isBusy)
                ProcessProfile();

            btnNotifications.IsVisible = false;
        }


    }
}
