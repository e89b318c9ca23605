/*
 * Shows a popup list of the saved companies whose country matches the given transaction summary,
 * with a search bar that narrows the list by title. OnAppearing builds the full list once; the
 * search handler filters that same list. Picking an item leaves it in BindingContext and closes
 * the popup, while cancelling leaves BindingContext null.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

#endregion

namespace SelraRia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelraRiaMerchantsPopup
    {
        /// <summary>
        /// Full, unfiltered set of items built in OnAppearing; search results are always taken from
        /// it.
        /// </summary>
        public List<ListItems> list = new List<ListItems>();
        public DataModel.TransactionSummary mTransactionSummary = new DataModel.TransactionSummary();
        private PageLoader oPageLoader = new PageLoader();

        public SelraRiaMerchantsPopup(DataModel.TransactionSummary oTransactionSummary)
        {
            InitializeComponent();

            mTransactionSummary = oTransactionSummary;
            // Starts null, so closing without a pick leaves no item behind.
            BindingContext = null;
        }

        private void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.NewTextValue))
            {
                // Clearing ItemsSource first makes the list view rebind even when the same list
                // instance is assigned again.
                AccountsList.ItemsSource       = null;
                AccountsList.ItemsSource = list;
            }
            else
            {
                // Case-insensitive substring match on Title, so typing "ba" keeps an item titled
                // "Bank A".
                var filtered = list.Where(x => x.Title.ToLower().Contains(e.NewTextValue.ToLower())).ToList();
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = filtered;
            }
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            try
            {
                if (Helpers.Settings.Default.FilteredCompanies != null)
                {
                    foreach (var cmpny in Helpers.Settings.Default.FilteredCompanies)
                    {
                        string Country = cmpny.Country;

                        // Exact, case-sensitive string comparison of the company country against
                        // the summary's CountryID.
                        if (mTransactionSummary.CountryID.Equals(Country))
                        {
                            string imageURL = cmpny.ProfilePicture;

                            // A blank or whitespace picture falls back to the local profile.png
                            // image.
                            if (string.IsNullOrWhiteSpace(imageURL))
                                imageURL = "profile.png";

                            // The company id travels in Extra1 and its country in Extra4.
                            list.Add(new ListItems
                            {
                                ImageURL    = imageURL,
                                Title       = cmpny.DisplayName,
                                Description = cmpny.PhoneNumber,
                                Extra1      = cmpny.Id,
                                Extra4      = cmpny.Country,
                                Date        = DateTime.Now.Date
                            });
                        }
                    }
                    AccountsList.ItemsSource = null;
                    AccountsList.ItemsSource = list;
                }
            }
            catch (Exception exs)
            {
                var s = exs.Message;
            }
        }

        private void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var the_selected_item = e.SelectedItem as ListItems;

            // If the selected item is not a ListItems, the cast gives null and the popup closes as
            // if cancelled.
            BindingContext = the_selected_item;

            Navigation.PopPopupAsync();
        }

        private void CancelHandle(object sender, EventArgs e)
        {
            BindingContext = null;
            Navigation.PopPopupAsync();
        }

        private async void NewHandle(object sender, EventArgs e)
        {
        }
    }
}
