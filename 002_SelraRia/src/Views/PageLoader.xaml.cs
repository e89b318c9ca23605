/*
 * A popup page that, on each appearance, puts a newly built loader view into the ThreeArc element
 * declared in its XAML.
 */
using SelraRia.Loader;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PageLoader : PopupPage
    {
        public PageLoader()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Each appearance builds a new loader, and assigning it replaces whatever ThreeArc
            // showed before.
            var loader = new MyLoader();
            ThreeArc.Content = loader;
        }
    }
}
