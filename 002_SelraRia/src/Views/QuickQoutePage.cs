using Xamarin.Forms;
using SelraRia.ViewModels;
using Xamarin.Essentials;
using Newtonsoft.Json.Linq;
using SelraRia.Services;

namespace SelraRia.Views
{
    public partial class QuickQoutePage : ContentPage
    {
        public QuickQoutePage()
        {
            InitializeComponent();

            // Takes effect only while this page sits in a NavigationPage.
            NavigationPage.SetHasNavigationBar(this, false);

        }
    }
}
