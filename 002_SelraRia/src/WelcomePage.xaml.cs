/*
 * Shows a welcome screen whose instruction text and visible buttons depend on a constructor flag
 * and the carousel position, and pushes a login, sign-up or quick-quote page when a button is
 * clicked. A false flag hides b1 and b2 and shows b3 until the carousel reaches position 4.
 */
using SelraRia.Views;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace SelraRia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WelcomePage : ContentPage
    {
        /// <summary>
        /// Each field holds the most recently pushed page, and every click replaces it with a new
        /// instance.
        /// </summary>
        SelraRiaPage oSelraRiaPage;
        QuickQoutePage oQuickQoutePage;
        SignupPage oSignupPage;

        private void LoginHandle_Clicked(object sender, EventArgs e)
        {
            // Login navigates only when this page's parent is the transition navigation page;
            // otherwise the click does nothing.
            if (this.Parent is Effects.TransitionNavigationPage page)
            {
                page.TransitionType = Helpers.TransitionNavigationPage.Enums.TransitionType.SlideFromRight;
                oSelraRiaPage = new SelraRiaPage();
                Navigation.PushAsync(oSelraRiaPage);
            }                    
        }
        private void SignupHandle_Clicked(object sender, EventArgs e)
        {
            oSignupPage = new SignupPage();
            Navigation.PushAsync(oSignupPage);
        }
        private void Handle_Clicked(object sender, EventArgs e)
        {
            oQuickQoutePage = new QuickQoutePage();
            Navigation.PushAsync(oQuickQoutePage);
        }
        public WelcomePage(bool eUser)
        {

            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            // With a true flag, button visibility stays as declared in XAML.
            if (!eUser)
            {
                b1.IsVisible = false;
                b2.IsVisible = false;
                b3.IsVisible = true;
                lblinstruction.Text = Resx.AppResources.WelcomeText1;
            }
            else
            {
                lblinstruction.Text = Resx.AppResources.WelcomeText2;
            }
        }

        private void Handle_PositionSelected(object sender, CarouselView.FormsPlugin.Abstractions.PositionSelectedEventArgs e)
        {
            // Other positions change nothing, and moving away from position 4 does not restore the
            // earlier layout.
            if (e.NewValue == 4)
            {
                b1.IsVisible = true;
                b2.IsVisible = true;
                b3.IsVisible = false;
                lblinstruction.Text = Resx.AppResources.WelcomeText2;
            }
        }

        private void Handle_Scrolled(object sender, CarouselView.FormsPlugin.Abstractions.ScrolledEventArgs e)
        {
          
        }
    }
}
