using Xamarin.Forms;

namespace SelraRia.ViewModels
{
    /// <summary>
    /// The login page's binding context; the page binds nothing to it.
    /// </summary>
    public class MainPageViewModel
    {
        public MainPageViewModel(INavigation navigation)
        {
        }
    }
}
