/*
 * Xamarin.Forms page code-behind whose constructor loads the page layout from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.POSViews
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SalesHistoryPage : ContentPage
	{
		public SalesHistoryPage ()
		{
			InitializeComponent ();
		}
	}
}
