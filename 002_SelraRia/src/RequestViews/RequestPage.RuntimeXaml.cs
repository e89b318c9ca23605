/*
 * Builds the request page's visual tree at runtime by parsing the XAML tied to RequestPage, then
 * binds its named buttons, box views and labels to fields so the rest of the page's code can reach
 * them.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.RequestViews
{
    public partial class RequestPage :ContentPage
    {
        private void __InitComponentRuntime ()
        {
            // This must run first, because parsing the XAML creates the controls and registers
            // their x:Name values in the page's name scope, which every lookup below queries.
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml (this, typeof(global::SelraRia.RequestViews.RequestPage));
            // Each lookup matches the x:Name string exactly, so a name that is absent from the
            // XAML leaves its field null.
            btnOption = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Button> (this, "btnOption");
            btnAmount = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Button> (this, "btnAmount");
            boxAmount = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.BoxView> (this, "boxAmount");
            btnAmountPay = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Button> (this, "btnAmountPay");
            boxAmountPay = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.BoxView> (this, "boxAmountPay");
            lblAmount = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label> (this, "lblAmount");
            lblAmountPay = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label> (this, "lblAmountPay");
            lblFee = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label> (this, "lblFee");
            lblExchange = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label> (this, "lblExchange");
        }
    }
}
