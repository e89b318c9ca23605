/*
 * Builds a page from its XAML-generated layout and hides the navigation bar.
 */
using Xamarin.Forms;
using Xamarin.Essentials;
using Newtonsoft.Json.Linq;

namespace SelraRia.Views
{
    public partial class QuickQoutePage : ContentPage
    {
        public QuickQoutePage()
        {
            InitializeComponent();

            // This only takes effect when the page is shown inside a NavigationPage.
            NavigationPage.SetHasNavigationBar(this, false);

        }
    }
}
