/*
 * Code-behind for a Xamarin.Forms page; the constructor only loads its layout from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.AccountViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyUserFriend : ContentPage
    {
        public MyUserFriend()
        {
            InitializeComponent();
        }
    }
}
