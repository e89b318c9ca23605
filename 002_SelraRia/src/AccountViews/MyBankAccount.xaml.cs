/*
 * Code-behind for a Xamarin.Forms page whose content comes entirely from XAML compiled at build
 * time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.AccountViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyBankAccount : ContentPage
    {
        public MyBankAccount()
        {
            InitializeComponent();
        }
    }
}
