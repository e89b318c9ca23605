/*
 * Code-behind for a XAML-compiled page; construction only loads the markup-defined layout.
 */
using SelraRia.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.Agency
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class AgencyCountry : ContentPage
    {
        public AgencyCountry ()
		{
			InitializeComponent ();
        }
    }
}
