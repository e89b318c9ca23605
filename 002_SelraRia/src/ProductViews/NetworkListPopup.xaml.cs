/*
 * Shows a popup with a searchable list of network providers taken from
 * Settings.Default.NetworkList. Each provider is mapped to a ListItems holding its logo, name and
 * Id. Search text narrows the list by title. Picking a row leaves that item in BindingContext as
 * the popup closes, and cancelling leaves null.
 */
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SelraRia.Views;
using SelraRia.Helpers;
using SelraRia.DataModel;

namespace SelraRia.ProductViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NetworkListPopup : PopupPage
    {
        PageLoader oPageLoader = new PageLoader();
        /// <summary>
        /// Holds the full provider list; search results are always filtered from it, never from the
        /// shown subset.
        /// </summary>
        public List<ListItems> list = new List<ListItems>();
        public TransactionSummary mTransactionSummary = new TransactionSummary();
        public NetworkListPopup(TransactionSummary oTransactionSummary)
        {
            InitializeComponent();

            mTransactionSummary = oTransactionSummary;
            // Null BindingContext means nothing has been chosen yet.
            BindingContext = null;
        }
        void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.NewTextValue))
            {
                // Clearing first makes the list control take the source again even when it is the
                // same list reference.
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = list;
            }
            else
            {
                // Case-insensitive substring match: typing "NET" keeps a title such as "My
                // Network" because both sides are lowercased.
                var filter = list.Where(x => x.Title.ToLower().Contains(e.NewTextValue.ToLower())).ToList();
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = filter;
            }
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            try
            {
                foreach (var item in Settings.Default.NetworkList)
                {
                    // Extra1 carries the provider Id so a caller reading the chosen item can
                    // identify it.
                    list.Add(new ListItems
                    {
                        ImageURL = item.ProviderLogoPath,
                        Title = item.ProviderName,
                        Extra1 = item.Id,
                        Extra2 = "",
                        Extra3 = "",
                        Extra4 = "",
                        Extra5 = "",
                        Date = DateTime.Now.Date
                    });
                }
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = list;
            }
            catch (Exception Ex)
            {
                // Any failure is swallowed, so the list keeps the items added before the error.
                string strError = Ex.Message;
            }
        }
        void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Yields null if the selection is not a ListItems, and that null becomes the result.
            var item = e.SelectedItem as ListItems;
            BindingContext = item;
            Navigation.PopPopupAsync();
        }
        private void CancelHandle(object sender, EventArgs e)
        {
            BindingContext = null;
            Navigation.PopPopupAsync();
        }
    }
}
