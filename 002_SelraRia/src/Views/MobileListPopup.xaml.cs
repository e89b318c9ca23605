/*
 * Shows a popup listing the mobile payment operators stored in settings whose country matches the
 * given transaction summary, and lets the user filter them by title. The result is passed through
 * BindingContext: it holds the tapped ListItems after a selection, or null after cancel, and the
 * popup closes in both cases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MobileListPopup : PopupPage
    {
        PageLoader oPageLoader = new PageLoader();
        public List<ListItems> list = new List<ListItems>();
        public DataModel.TransactionSummary mTransactionSummary = new DataModel.TransactionSummary();
        public MobileListPopup(DataModel.TransactionSummary oTransactionSummary)
        {
            InitializeComponent();
            mTransactionSummary = oTransactionSummary;

            // Starts with no result, so closing without a selection leaves BindingContext null.
            BindingContext = null;
        }
        private void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            // An empty or cleared search shows the whole loaded list again.
            if (string.IsNullOrEmpty(e.NewTextValue))
            {
                // Clearing ItemsSource first makes the ListView rebind even when the same list
                // instance is assigned again.
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = list;
            }
            else
            {
                // Lowercasing both sides makes the match case-insensitive, so typing "bank a"
                // matches a title "Bank A".
                var searchResult = list.Where(x => x.Title.ToLower().Contains(e.NewTextValue.ToLower())).ToList();

                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = searchResult;
            }
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // If any step throws, the exception is caught below and ItemsSource is not reassigned.
            try
            {
                dynamic MobilesPayment = Helpers.Settings.Default.MobilePmts;
                foreach (dynamic Op in MobilesPayment)
                {
                    string ImageU = Op.ImagePath;
                    string CountryId = Op.CountryID;
                    // Only operators whose CountryID exactly equals the transaction's CountryID
                    // are added.
                    if (mTransactionSummary.CountryID.Equals(CountryId)) {
                        list.Add(new ListItems()
                        {
                            ImageURL = ImageU,
                            Title = Op.BankName,
                            Description = Op.CountryID,
                            Extra1 = Op.Id,
                            Extra2 = "",
                            Extra3 = "",
                            Extra4 = "",
                            Extra5 = "",
                            Date = DateTime.Now.Date,
                        });
                    }
                }
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = list;
            }
            catch (Exception ex)
            {
                var m = ex.Message;
            }
        }
        void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            ListItems tappedItem = e.SelectedItem as ListItems;
            // The selected item becomes the popup's result before it closes.
            BindingContext = tappedItem;
            Navigation.PopPopupAsync();
        }
        void CancelHandle(object sender, EventArgs e)
        {
            BindingContext = null;
            Navigation.PopPopupAsync();
        }
    }
}
