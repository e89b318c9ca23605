/*
 * Lists products from the saved product list setting in a popup, with each price shown in rand or
 * dollars by the user's currency. Typing filters the list by title. OnAppearing fills the shared
 * list field, and the search handler filters it. Picking an item sets BindingContext to that item
 * and closes the popup, while cancel sets it to null, so after closing it holds either the choice
 * or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Internals;


using SelraRia.Views;
using SelraRia.Helpers;
using System.ComponentModel;
using SelraRia.DataModel;
using Xamarin.Essentials;

namespace SelraRia.ProductViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NetworkProductListPopup : Rg.Plugins.Popup.Pages.PopupPage
    {

        PageLoader oPageLoader = new PageLoader();
		public List<ListItems> list = new List<ListItems>();
		public TransactionSummary mTransactionSummary = new TransactionSummary();
		public NetworkProductListPopup (TransactionSummary oTransactionSummary)
		{
            InitializeComponent();
            mTransactionSummary = oTransactionSummary;
            // Null stands for nothing chosen until an item is selected.
            this.BindingContext = null;
        }

        private void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.NewTextValue))
            {
                // Clearing ItemsSource before assigning makes the list view rebind even when the
                // same list instance is given again.
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = list;
            }
            else
            {
                // This is a case-insensitive substring match on Title, so typing "air" matches a
                // title such as "Airtime 10".
                var searchResult = list.Where(x => x.Title.ToLower().Contains(e.NewTextValue.ToLower())).ToList();

                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = searchResult;
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            try{
                {
                    var objJson = Settings.Default.ProductList;
                    foreach (var f in objJson)
                    {
                        String url = f.ProviderLogoPath;
                        String price = "";

                        // Only the exact value "maxiRand" selects the rand price, and any other
                        // currency gets the dollar price.
                        if ((string)Settings.Default.UserCurrencyDetails.Currency == "maxiRand")
                        {
                            price = "R "+f.MaxiRandPrice;
                        }else
                        {
                            price = "$ "+f.MaxiDollarPrice;
                        }




                        {
                            list.Add(new ListItems
                            {
                                ImageURL = url,
                                Title = f.Productheader,
                                Description = price,
                                Extra1 = f.Id,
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
            }catch(Exception e){

                // An exception is swallowed here, and the ItemsSource assignment above is skipped.
                var msg = e.Message;
            }

           
        }
        void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // The as-cast gives null for a cleared selection, which then closes the popup with a
            // null BindingContext, as cancel does.
            var item = e.SelectedItem as ListItems;

            this.BindingContext = item;
            Navigation.PopPopupAsync(true);
        }


        void CancelHandle(object sender, System.EventArgs e)
        {
            this.BindingContext = null;
            Navigation.PopPopupAsync(true);
        }

    }
}
