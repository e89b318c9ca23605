/*
 * Builds a Xamarin.Forms page from its XAML markup, then hides its navigation bar.
 */
namespace SelraRia.Views
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    public partial class SettingsPage : ContentPage
    {
        public SettingsPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }
    }
}
