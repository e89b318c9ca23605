/*
 * Shows a list item's title and description in two editable fields, and closes itself when either
 * button is tapped. Each button wraps the current field text in a new ListItems, tags its Extra2
 * as "Save" or "Delete", and sets it as the page's BindingContext before popping the popup.
 */
using System;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SelraRia.Views;
using SelraRia.DataModel;

namespace SelraRia.POSViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ItemPopup : PopupPage
    {
        ListItems mItem = new ListItems();
        public TransactionSummary mTransactionSummary = new TransactionSummary();

        public ItemPopup(ListItems oListItems)
        {
            InitializeComponent();
            mItem = oListItems;

        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The fields are filled here rather than in the constructor, so they are reset from
            // mItem each time the page appears.
            txtProduct.Text = mItem.Title;
            txtPrice.Text = mItem.Description;

        }
 
        void ContinueHandle_Clicked(object sender, EventArgs e)
        {
            var newData = new ListItems
            {
                ImageURL = "",
                Title = txtProduct.Text,
                Description = txtPrice.Text,
                Extra2 = "Save"
            };

            // The result is held only in BindingContext. The popup is then closed with animation,
            // and that call is not awaited.
            this.BindingContext = newData;

            Navigation.PopPopupAsync(true);

        }

        void CancelHandle_Clicked(object sender, EventArgs e)
        {
            // Cancel also keeps the edited text. Only the Extra2 tag differs from Continue.
            var newData = new ListItems
            {
                ImageURL = "",
                Title = txtProduct.Text,
                Description = txtPrice.Text,
                Extra2 = "Delete"
            };

            this.BindingContext = newData;

            Navigation.PopPopupAsync(true);

        }
    }
}
