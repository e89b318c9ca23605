/*
 * Code-behind for a Xamarin.Forms page; its controls come from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.AccountViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyCreditCard : ContentPage
    {
        public MyCreditCard()
        {
            InitializeComponent();
        }
    }
}
