/*
 * Shows the user's saved credit cards in a popup list that can be filtered by search text. The
 * list is built when the popup appears, from the cards stored in settings. Selecting a card,
 * pressing cancel or pressing new each close the popup and leave their outcome in BindingContext:
 * the chosen item, null, or a new item whose Description is "New".
 */
using SelraRia.Helpers;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using SelraRia.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.TopupViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreditCardListPopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        private PageLoader oPageLoader = new PageLoader();
        public List<ListItems> list = new List<ListItems>();
        public CreditCardListPopup()
        {
            InitializeComponent();
        }
        private void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.NewTextValue))
            {
                // Clearing ItemsSource first makes the list view rebind even when the same list
                // instance is assigned again.
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = list;
            }
            else
            {
                // Lowercasing both sides makes the match case-insensitive, so "visa" finds a title
                // such as "VISA 1234".
                var result = list.Where(x => x.Title.ToLower().Contains(e.NewTextValue.ToLower())).ToList();
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = result;
            }
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            try
            {
                foreach (var item in Settings.Default.UserCreditCards)
                {
                    // The card type names the icon file, e.g. "Visa" becomes "visa.png"; if it is
                    // not a string, the cast throws and the error is shown.
                    string imageurl = ((string)item.CardType).ToLower();
                    list.Add(new ListItems
                    {
                        ImageURL = imageurl + ".png",
                        Title = item.CreditCardDisplay,
                        Description = "Token",
                        Extra1 = item.Token,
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
            catch (Exception ex)
            {
                Settings.Default.ShowError(ex.Message);
            }
        }

        async void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // A cleared selection gives null here, which closes the popup with the same result as
            // cancel.
            var item = e.SelectedItem as ListItems;
            this.BindingContext = item;
            await Navigation.PopPopupAsync();
        }
        async void CancelHandle(object sender, System.EventArgs e)
        {
            this.BindingContext = null;
            await Navigation.PopPopupAsync();
        }
        async void NewHandle(object sender, System.EventArgs e)
        {
            var item = new ListItems();
            item.Description = "New";
            this.BindingContext = item;
            await Navigation.PopPopupAsync();
        }
    }
}
