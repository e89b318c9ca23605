/*
 * Shows a popup list of mobile money providers from the stored settings that match the given
 * transaction's country, lets the user filter them by title, and closes on a choice or on cancel.
 * When the popup closes, BindingContext holds the chosen ListItems, or null after a cancel.
 */
using SelraRia.Helpers;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Extensions;
using SelraRia.DataModel;

namespace SelraRia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MobileMoneyListPopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        PageLoader oPageLoader = new PageLoader();

        public List<ListItems> list = new List<ListItems>();

        public TransactionSummary mTransactionSummary = new TransactionSummary();


        /// <summary>
        /// The summary's CountryID decides which providers OnAppearing keeps. BindingContext starts
        /// null, so no choice shows until a row is picked.
        /// </summary>
        public MobileMoneyListPopup(TransactionSummary oTransactionSummary)
		{
			InitializeComponent ();
            mTransactionSummary = oTransactionSummary;
            this.BindingContext = null;
        }

        void SearchBar_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.NewTextValue))
            {
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = list;
            }
            else
            {
                // Case-insensitive substring match on Title, so typing "wal" keeps a title like
                // "Cash Wallet".
                var list_result = list.Where(x => x.Title.ToLower().Contains(e.NewTextValue.ToLower())).ToList();
                // Cleared first so the list view rebinds to the new source.
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = list_result;
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            try
            {
                dynamic mList = Settings.Default.MobileMons;

                // Members are resolved at runtime. A missing one throws into the catch below,
                // which leaves the list only partly filled and not bound.
                foreach (dynamic item in mList)
                {
                    String title = item.ImagePath;
                    String CountryID = item.CountryID;
                    if (mTransactionSummary.CountryID.Equals(CountryID))
                    {
                        // Search and display use BankName as the Title, and the provider Id is
                        // carried in Extra1.
                        list.Add (new ListItems { ImageURL = title, Title = item.BankName, Description = item.CountryID, Extra1 = item.Id, Extra2 = "", Extra3 = "", Extra4 = "", Extra5 = "", Date = DateTime.Now.Date });
                    }
                }
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = list;
            }
            catch (Exception ex)
            {
                string error = ex.Message;
            }
        }

        void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // The `as` cast yields null for any other item type, which then reads the same as a
            // cancel.
            var selectedItem = e.SelectedItem as ListItems;
            this.BindingContext = selectedItem;
            Navigation.PopPopupAsync();
        }

        void CancelHandle(System.Object sender, System.EventArgs e)
        {
            this.BindingContext = null;
            Navigation.PopPopupAsync();
        }
    }
}
