/*
 * Code-behind for a Xamarin.Forms page with no logic; its layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.AccountViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyMobileMoney : ContentPage
    {
        public MyMobileMoney()
        {
            InitializeComponent();
        }
    }
}
