/*
 * A Xamarin.Forms page whose XAML is compiled at build time and whose bindings resolve against a
 * view model created in its constructor.
 */
using SelraRia.DataModel;
using SelraRia.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.CardViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreditCardPage : ContentPage
    {
        private TransactionSummary mTransactionSummary = new TransactionSummary();
        PageLoader oPageLoader = new PageLoader();

        public CreditCardPage()
        {
            InitializeComponent();
            // Each page instance creates its own view model, so no binding state is shared between
            // separately opened credit card pages.
            BindingContext = new CreditCardPageViewModel();
        }
    }
}
