using System;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.RequestViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RequestOptionsPopup : PopupPage
    {
        bool isSameCountry;

        /// <summary>
        /// Asks whom the money is requested from. The answer is the TransactionTypes name in
        /// BindingContext, read by RequestPage when the popup disappears: for the user's own
        /// country SelraRiatoSelraRiaTransfer or SelraRiatoNonSelraRiaTransfer, for another
        /// country SelraRiatoSelraRiaTransferCrossBorder or
        /// SelraRiatoNonSelraRiaCrossBorderTransfer; null when closed without a choice.
        /// </summary>
        public RequestOptionsPopup(bool isSameCountry)
        {
            InitializeComponent();
            this.isSameCountry = isSameCountry;
            BindingContext = null;
        }

        void UserHandle_Clicked(object sender, EventArgs e)
        {
            BindingContext = isSameCountry ? "SelraRiatoSelraRiaTransfer" : "SelraRiatoSelraRiaTransferCrossBorder";
            Navigation.PopPopupAsync();
        }

        void AnyoneHandle_Clicked(object sender, EventArgs e)
        {
            BindingContext = isSameCountry ? "SelraRiatoNonSelraRiaTransfer" : "SelraRiatoNonSelraRiaCrossBorderTransfer";
            Navigation.PopPopupAsync();
        }
    }
}
