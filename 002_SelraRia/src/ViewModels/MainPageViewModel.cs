using Xamarin.Forms;

namespace SelraRia.ViewModels
{
    /// <summary>
    /// The login page's binding context; it keeps the page's navigation.
    /// </summary>
    public class MainPageViewModel
    {
        public MainPageViewModel(INavigation navigation)
        {
            Navigation = navigation;
        }

        public INavigation Navigation { get; }
    }
}
