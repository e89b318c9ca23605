/*
 * Popup that collects a product name and price; Continue stores a list item built from them as the
 * page's BindingContext and closes, while Cancel clears BindingContext and closes.
 */
using System;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SelraRia.DataModel;

namespace SelraRia.POSViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewItemPopup : PopupPage
    {
        public TransactionSummary mTransactionSummary = new TransactionSummary();

        public NewItemPopup()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        private void ContinueHandle_Clicked(object sender, EventArgs e)
        {
            // The popup stays open unchanged unless the name is non-blank and the price parses to
            // a positive number, so "0", "-5" or "abc" are rejected.
            if(!string.IsNullOrWhiteSpace(txtProduct.Text) && double.TryParse(txtPrice.Text, out var price) && price > 0)
            {
                var mLisItem = new Views.ListItems
                {
                    ImageURL = "",
                    Title = txtProduct.Text,
                    Description = txtPrice.Text
                };
                BindingContext = mLisItem;

                Navigation.PopPopupAsync(true);
            }
        }

        private void CancelHandle_Clicked(object sender, EventArgs e)
        {
            // Null leaves no item behind after a cancel.
            BindingContext = null;
            Navigation.PopPopupAsync(true);
        }
    }
}
