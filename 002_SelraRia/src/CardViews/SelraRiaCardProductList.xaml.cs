/*
 * A popup that lists card products with their price in the user's currency, lets the user filter
 * them by name and pick one if their balance covers its price. OnAppearing fills the shared list,
 * the search handler filters that same list, and OnItemSelected checks the balance. BindingContext
 * holds the chosen product after a successful pick and is null after cancelling or when funds are
 * short.
 */
using SelraRia.DataModel;
using SelraRia.Helpers;
using SelraRia.Resx;
using SelraRia.Views;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.CardViews
{
    public partial class SelraRiaCardProductList : PopupPage
    {
        #region Variable Declaration
        PageLoader oPageLoader = new PageLoader();
        /// <summary>
        /// Unfiltered source for the search; only OnAppearing adds to it.
        /// </summary>
        public List<ListItems> list = new List<ListItems>();
        public TransactionSummary mTransactionSummary = new TransactionSummary();
        #endregion

        #region Constructor
        public SelraRiaCardProductList(TransactionSummary oTransactionSummary)
        {
            InitializeComponent();
            mTransactionSummary = oTransactionSummary;
            // Stays null until a product is successfully selected.
            BindingContext = null;
        }
        #endregion

        #region Private Method
        private void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            // An empty search box shows the whole list again.
            if (string.IsNullOrEmpty(e.NewTextValue))
            {
                // Clearing the source before reassigning makes the list view take the collection
                // afresh.
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = list;
            }
            else
            {
                // Case-insensitive substring match on the product name, e.g. typing "zar" keeps a
                // product whose name contains "ZAR".
                var searchResult = list.Where(x => x.Title.ToLower().Contains(e.NewTextValue.ToLower())).ToList();
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = searchResult;
            }
        }
        /// <summary>
        /// On appearing bind data for payment mode list (Card)
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            try
            {
                var payMode = Settings.Default.SelraRiaProductList;
                foreach (var item in payMode)
                {
                    string imagePath = item.Imagepath;
                    var Title = AppResources.SelraRiaCardNote2;
                    var Amount = "";
                    string productName = item.Productname;
                    string CurrentCurrency = Settings.Default.UserCurrencyDetails.Currency;
                    // Any currency other than maxiRand or maxiKwanza falls back to the maxiDollar
                    // price.
                    if (CurrentCurrency == "maxiRand")
                        Amount = "maxiRand : " + item.MaxiRandPrice;
                    else if (CurrentCurrency == "maxiKwanza")
                        Amount = "maxiKwanza : " + item.MaxiKwanzaPrice;
                    else
                        Amount = "maxiDollar : " + item.MaxiDollarPrice;
                    // Same currency choice as the label above, but the bare price, which
                    // OnItemSelected later parses.
                    var Price = CurrentCurrency == "maxiRand" ? item.MaxiRandPrice : CurrentCurrency == "maxiKwanza" ? item.MaxiKwanzaPrice : item.MaxiDollarPrice;
                    // Products whose name contains "ZAR" get the first note instead of the second.
                    if (productName.Contains("ZAR"))
                    {
                        Title = AppResources.SelraRiaCardNote1;
                    }
                    // Extra1 carries the product id, Extra2 the note and Extra3 the price in the
                    // user's currency.
                    list.Add(new ListItems
                    {
                        ImageURL = imagePath,
                        Title = item.Productname,
                        Description = Amount,
                        Extra1 = item.Id,
                        Extra2 = Title,
                        Extra3 = Price,
                        Extra4 = "",
                        Extra5 = "",
                        Date = DateTime.Now.Date
                    });
                }
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = list;
            }
            catch (Exception ex)
            {
                // Errors are swallowed, and the list view is not refreshed because the assignment
                // below is skipped.
                string exc = ex.Message;
            }
        }

        /// <summary>
        /// On item selected from the list => check the balance and return the selected product
        /// </summary>
        void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            try
            {
                var amt = e.SelectedItem as ListItems;
                if (amt == null)
                    return;
                //Check if user Has enough balances
                double UserBalance = double.Parse(Settings.Default.AccountDetails.Balance.ToString("N2"));
                // Extra3 holds the price in the user's currency, the same one shown in the list. A
                // non-numeric value throws here and is reported through the catch below.
                double VoucherBalance = double.Parse(amt.Extra3);
                // A balance exactly equal to the price is enough.
                if (UserBalance >= VoucherBalance)
                {
                    BindingContext = amt;
                    Navigation.PopPopupAsync();
                }
                else
                {
                    BindingContext = null;
                    string ErrorMessage = "You have insufficient funds in your account, please top up...";
                    // The product page stays open under the error popup so the user can pick
                    // another product.
                    Device.BeginInvokeOnMainThread(async () => { await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage)); });
                }

            }
            catch (Exception ex)
            {
                // Any parse or lookup failure is shown to the user and leaves BindingContext
                // unchanged.
                Settings.Default.ShowError(ex.Message);
                return;
            }
        }
        /// <summary>
        /// Cancel Handler:
        /// </summary>
        void CancelHandle(object sender, EventArgs e)
        {
            // Clearing the selection first means cancelling never reports a product.
            BindingContext = null;
            Navigation.PopPopupAsync();
        }
        #endregion


    }
}
