/*
 * Builds a page from its compiled XAML and hides the navigation bar a hosting NavigationPage would
 * draw.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.SettingViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InviteFriendsPage : ContentPage
    {
        public InviteFriendsPage()
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);

        }

    }
}
