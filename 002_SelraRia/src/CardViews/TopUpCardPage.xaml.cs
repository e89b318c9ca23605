/*
 * Code-behind for a XAML-compiled page whose constructor just loads the markup-defined layout.
 */
using SelraRia.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.CardViews
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class TopUpCardPage : ContentPage
    {
        public TopUpCardPage ()
		{
			InitializeComponent ();
        }
    }
}
