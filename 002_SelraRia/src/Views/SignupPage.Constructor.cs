/*
 * Shows a signup page whose back button never leaves the page and instead replaces any open popups
 * with an error popup.
 */
using System;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignupPage : ContentPage
    {
        public SignupPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            FlashErrorPopup($"SingUP Failed - 2");

            // Returning true marks the back press as handled, so the page stays open.
            return true;
        }

        private async void FlashErrorPopup(string ErrorMessage)
        {
            try            {
                // Any failure while closing existing popups is ignored, so the error popup still
                // opens.
                await Navigation.PopAllPopupAsync(true);
            }
            catch (Exception)
            {
            }

            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);
        }
    }
}
