/*
 * Shows a popup of voucher products for one provider, lets the user filter them by title, and
 * closes with the choice left in BindingContext. The constructor stores the provider name.
 * OnAppearing fills the shared list from saved settings and binds it to AccountsList. The search
 * handler binds a filtered copy of that list, and selecting or cancelling pops the popup.
 */
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SelraRia.DataModel;
using SelraRia.Views;
using SelraRia.Helpers;

namespace SelraRia.ProductViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TVProductListPopup : PopupPage
    {

        /// <summary>
        /// Holds every matching product built in OnAppearing; searches filter this list and never
        /// change it.
        /// </summary>
        public List<ListItems> list = new List<ListItems>();
        public TransactionSummary mTransactionSummary = new TransactionSummary();
        private string ProviderName = "";
        public TVProductListPopup(string providerName)
        {
            InitializeComponent();
            ProviderName = providerName;
        }
        private void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var item = e.SelectedItem as ListItems;
            // The chosen item stays in BindingContext after the popup closes, while cancelling
            // sets it to null, so the two outcomes can be told apart.
            BindingContext = item;
            Navigation.PopPopupAsync(true);
        }
        private void CancelHandle(object sender, EventArgs e)
        {
            BindingContext = null;
            Navigation.PopPopupAsync(true);
        }
        void SearchBar_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            if (string.IsNullOrEmpty( e.NewTextValue))
            {
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = list;
            }
            else
            {
                // Matches case-insensitively anywhere in Title, so typing "AIR" keeps an item
                // titled "Airtime 50".
                var AccountsListCategorized = list.Where(x => x.Title.ToLower()
                              .Contains(e.NewTextValue.ToLower())).ToList();
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = AccountsListCategorized;
            }
        }

        PageLoader oPageLoader = new PageLoader();
        protected override void OnAppearing()
        {
            base.OnAppearing();
            try
            {
                var productList = Settings.Default.VoucherProductList;
                foreach (var item in productList)
                {
                    string ImageURL = item.ProviderLogoPath;
                    string Description = "";

                    // Only the exact currency value "maxiRand" gives "R " plus the rand price; any
                    // other currency falls back to "$ " plus the dollar price.
                    if ((string)Settings.Default.UserCurrencyDetails.Currency == "maxiRand")
                    {

                        Description = "R " + item.MaxiRandPrice;
                    }
                    else
                    {
                        Description = "$ " + item.MaxiDollarPrice;
                    }




                    // The comparison is exact and case-sensitive, and Extra1 carries the product
                    // Id for the item built below.
                    if ((string)item.ProviderName == ProviderName)
                    {
                        list.Add(new ListItems
                        {

                            ImageURL = ImageURL,
                            Title = item.Productheader,
                            Description = Description,
                            Extra1 = item.Id,
                            Extra2 = "",
                            Extra3 = "",
                            Extra4 = "",
                            Extra5 = "",
                            Date = DateTime.Now.Date
                        });
                    }
                }
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = list;
            }
            catch (Exception ex)
            {
                // If anything throws before the binding above, the popup still shows, but
                // AccountsList is not bound.
                string message = ex.Message;
            }
        }
    }
}
