/*
 * Menu page whose four click handlers each push a new AboutPage, passing a string key that picks
 * which section it shows.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.SettingViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutOptionPopup : Xamarin.Forms.ContentPage
    {
        public AboutOptionPopup()
        {
            InitializeComponent();

            // The bar is hidden only when this page sits in a NavigationPage, whose stack the
            // pushes below also use.
            NavigationPage.SetHasNavigationBar(this, false);
            // Clears any inherited context, so bindings in this page's XAML have no source.
            BindingContext = null;
        }

        private async void About_Clicked(object sender, System.EventArgs e)
        {
            AboutPage pageToSend = new AboutPage("AboutUs");
            // Each handler builds a fresh AboutPage per click rather than reusing one.
            await this.Navigation.PushAsync(pageToSend);
        }

        private async void Limits_Clicked(object sender, System.EventArgs e)
        {
            AboutPage pageToSend = new AboutPage("Limits");
            await this.Navigation.PushAsync(pageToSend);
        }

        private async void Terms_Clicked(object sender, System.EventArgs e)
        {
            AboutPage pageToSend = new AboutPage("TermsAndConditions");
            await this.Navigation.PushAsync(pageToSend);
        }

        private async void Privacy_Clicked(object sender, System.EventArgs e)
        {
            AboutPage pageToSend = new AboutPage("Privacypolicy");
            await this.Navigation.PushAsync(pageToSend);
        }
    }
}
