/*
 * Xamarin.Forms page that loads its compiled XAML layout and hides the navigation bar.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NoNotificationsPage : ContentPage
    {
        public NoNotificationsPage()
        {
            InitializeComponent();
            // Takes effect only when a NavigationPage hosts this page.
            NavigationPage.SetHasNavigationBar(this, false);
        }
    }
}
