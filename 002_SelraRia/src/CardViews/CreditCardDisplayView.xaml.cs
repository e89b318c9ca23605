/*
 * Code-behind for a StackLayout whose children are defined in XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.CardViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreditCardDisplayView : StackLayout
    {
        public CreditCardDisplayView()
        {
            // Builds the child elements declared in the markup; without this call the layout stays
            // empty.
            InitializeComponent();
        }
    }
}
