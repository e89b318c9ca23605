/*
 * Defines the app's Shell page, with its layout declared in XAML that is compiled at build time.
 */
using SelraRia.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage : Shell
    {
        public MainPage()
        {
            // Builds the XAML-declared content; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
