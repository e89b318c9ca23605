/*
 * Collects product text in a popup and returns it through the page's BindingContext: the typed
 * text on Continue, null on Cancel, and then the popup closes itself.
 */
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.POSViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductDescPopup : PopupPage
    {
        public ProductDescPopup()
        {
            InitializeComponent();
            // Starts as null, so the result means "no text" unless Continue replaces it.
            this.BindingContext = null;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        private void ContinueHandle_Clicked(object sender, EventArgs e)
        {
            // Set before popping so the result is already in place when the popup closes.
            this.BindingContext = txtProduct.Text;
            Navigation.PopPopupAsync();
        }

        private void CancelHandle_Clicked(object sender, EventArgs e)
        {
            this.BindingContext = null;
            Navigation.PopPopupAsync();
        }
    }
}
