using Xamarin.Forms;

namespace SelraRia.Views
{
    /// <summary>
    /// The signed-in root page: the app's navigation page with the home screen (LandingPage) at
    /// its root, so it opens on home.
    /// </summary>
    public class AuthenticatedPage : Effects.TransitionNavigationPage
    {
        public AuthenticatedPage() : base(new LandingPage())
        {
        }
    }
}
