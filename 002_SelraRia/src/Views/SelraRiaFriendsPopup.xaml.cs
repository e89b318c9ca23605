/*
 * Shows a searchable popup list of the user's saved friends from the transaction's country and
 * leaves the chosen one in BindingContext when the popup closes. OnAppearing fills list from
 * Settings.Default.UserFriends, and SearchBar_TextChanged filters it by title. Selecting an item,
 * cancelling, or finishing the new-friend popup each set BindingContext to an item or null, then
 * pop this popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelraRia.Helpers;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelraRiaFriendsPopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        PageLoader oPageLoader = new PageLoader();

        public List<ListItems> list = new List<ListItems>();

        public DataModel.TransactionSummary mTransactionSummary = new DataModel.TransactionSummary();

        public SelraRiaFriendsPopup(DataModel.TransactionSummary oTransactionSummary)
        {
            InitializeComponent();

            mTransactionSummary = oTransactionSummary;

            // BindingContext starts as null, so closing the popup without choosing anyone leaves
            // no result.
            BindingContext = null;
        }

        void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {

            if (string.IsNullOrEmpty(e.NewTextValue))
            {
                // Setting ItemsSource to null first makes the list view rebind. An empty search
                // box brings back the full list.
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = list;
                return;
            }

            // The title match ignores case and checks for a substring. For example, "an" matches
            // both "Anna" and "Dan".
            List<ListItems> updatelist = list.Where(x => x.Title.ToLower().Contains(e.NewTextValue.ToLower())).ToList();
            AccountsList.ItemsSource = null;
            AccountsList.ItemsSource = updatelist;
            return;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            try
            {

                if (Settings.Default.UserFriends != null)
                {
                    foreach (var item in Settings.Default.UserFriends)
                    {
                        string itemid = item.CountryID;
                        // A friend is listed only when their CountryID equals the transaction's
                        // CountryID, and Equals is called on the transaction's value.
                        if (mTransactionSummary.CountryID.Equals(itemid)){

                            string p = item.ProfilePicture;
                            // A blank or whitespace picture falls back to the bundled
                            // "profile.png".
                            if (string.IsNullOrWhiteSpace(p))
                            {
                                p = "profile.png";
                            }

                            list.Add(new ListItems
                            {
                                ImageURL = p,
                                Title = item.DisplayName,
                                Description = item.PhoneNumber,
                                Extra1 = item.FriendUserID,
                                Extra2 = item.Id,
                                Extra3 = item.UserID,
                                Extra4 = item.CountryID,
                                Extra5 = item.Email,

                                Date = DateTime.Now.Date
                            });
                        }
                    }
                    AccountsList.ItemsSource = null;
                    AccountsList.ItemsSource = list;
                }

            }
            catch (Exception ex)
            {
                // The method is async void, so exceptions are caught here and shown to the user
                // instead of being thrown.
                Helpers.Settings.Default.ShowError(ex.Message);
            }
        }


        void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // The "as" cast gives null when the selection is not a ListItems, and that null
            // becomes the result.
            var item = e.SelectedItem as ListItems;
            BindingContext = item;
            Navigation.PopPopupAsync();
        }

        void CancelHandle(object sender, System.EventArgs e)
        {
            BindingContext = null;
            Navigation.PopPopupAsync();
        }

        async void NewHandle(object sender, System.EventArgs e)
        {
            try
            {

                SelraRiaNewFriendPopup oSelraRiaNewFriendPopup = new SelraRiaNewFriendPopup(mTransactionSummary);
                // When the new-friend popup closes, a non-null BindingContext on it counts as
                // success. The result is built from mTransactionSummary's beneficiary fields, not
                // from that popup's BindingContext.
                oSelraRiaNewFriendPopup.Disappearing += async (sender2, e2) => {

                    if (oSelraRiaNewFriendPopup.BindingContext != null)


                    {

                        var item = new ListItems { ImageURL = "", Title = mTransactionSummary.BeneficiaryName, Description = mTransactionSummary.BeneficiaryNumber, Extra1 = mTransactionSummary.RecipientID, Extra2 = "", Extra3 = "", Extra4 = mTransactionSummary.CountryID, Date = DateTime.Now.Date };



                        BindingContext = item;


                    }
                    else
                    {
                        BindingContext = null;
                    }
                    // The pop is marshalled to the main thread because it starts from inside the
                    // child's Disappearing handler.
                    Device.BeginInvokeOnMainThread(async () => {
                        await Navigation.PopPopupAsync();
                    });


                };

                // The handler is attached before the push, so the child's close is always
                // observed.
                await Navigation.PushPopupAsync(oSelraRiaNewFriendPopup);

            }
            catch (Exception ex)
            {
                Helpers.Settings.Default.ShowError(ex.Message);
            }
            return;
        }
    }
}
