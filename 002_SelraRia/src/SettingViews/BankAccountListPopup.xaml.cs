/*
 * Shows the user's saved bank accounts whose CountryID matches the given TransactionSummary, lets
 * the user filter them by title, pick one, cancel, or add a new account through nested popups. The
 * result is left in BindingContext: the chosen ListItems, or null on cancel. This class reads its
 * own nested popups' results the same way, from their BindingContext inside their Disappearing
 * handlers. OnAppearing fills list, which is the unfiltered source for the search bar.
 * mTransactionSummary is passed to the nested popups and read back afterwards to build the new
 * account's item.
 */
using SelraRia.DataModel;
using SelraRia.Effects;
using SelraRia.Helpers;
using SelraRia.Views;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using System;
using System.Dynamic;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace SelraRia.SettingViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BankAccountListPopup : PopupPage
    {
        PageLoader oPageLoader = new PageLoader();
        /// <summary>
        /// Holds every account whose country matches; searches always filter from this full list,
        /// never from the currently shown subset.
        /// </summary>
        public List<ListItems> list = new List<ListItems>();
        public TransactionSummary mTransactionSummary = new TransactionSummary();

        /// <summary>
        /// The passed summary replaces the default instance, and its CountryID must be set before
        /// the popup appears, because OnAppearing calls Equals on it.
        /// </summary>
        public BankAccountListPopup(TransactionSummary oTransactionSummary)
        {
            InitializeComponent();
            mTransactionSummary = oTransactionSummary;
        }

        private void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            // An empty or cleared search box restores the full unfiltered list.
            if (string.IsNullOrEmpty(e.NewTextValue))
            {
                // ItemsSource is reset to null first so the ListView rebinds even when it is given
                // the same list instance again.
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = list;
            }
            else
            {
                // Matching is a case-insensitive substring test on Title, so "sav" matches "Joint
                // Savings".
                var item = list.Where(x => x.Title.ToLower().Contains(e.NewTextValue.ToLower())).ToList();

                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = item;
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            try
            {
                // OnAppearing runs again whenever the popup reappears, e.g. after a nested popup
                // closes, so list is cleared first to keep accounts from being added twice.
                list.Clear();
                // Account members are read by name and cast to string, so each saved account must
                // expose these properties.
                foreach (var x in Settings.Default.UserBankAccounts)
                {
                    string mCountryIDAcc = x.CountryID;
                    
                    // The comparison is exact and case-sensitive; accounts from other countries
                    // are skipped.
                    if (mTransactionSummary.CountryID.Equals(mCountryIDAcc))
                    {
                        string mImagepath = x.ImagePath;

                        list.Add(new ListItems
                        {
                            ImageURL = mImagepath,
                            Title = (string)x.AccountName,
                            Description = (string)x.BankName + " : " + (string)x.AccountNumber,
                            Extra1 = (string)x.BankName,
                            Extra2 = (string)x.AccountNumber,
                            Extra3 = (string)x.BankBranchCode,
                            Extra4 = (string)x.BankID,
                            Extra5 = (string)x.Id,
                            Date = DateTime.Now.Date
                        });
                    }
                }

                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = list;
            }
            catch (Exception ex)
            {
                string mExMessage = ex.Message;
            }
        }

        void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // SelectedItem can be null, or not a ListItems, in which case BindingContext becomes
            // null and the caller sees the same result as a cancel.
            var item = e.SelectedItem as ListItems;
            BindingContext = item;
            Navigation.PopPopupAsync();
        }

        private void CancelHandle(object sender, EventArgs e)
        {
            // A null BindingContext is the "nothing chosen" result for whoever handles this
            // popup's Disappearing.
            BindingContext = null;
            Navigation.PopPopupAsync();
        }

        private async void NewHandle(object sender, EventArgs e)
        {
            try
            {
                var oBankListPopup = new BankListPopup(mTransactionSummary);
                oBankListPopup.Disappearing += async (sender2, e2) =>
                {
                    // A null result from the bank list means it was cancelled; nothing is set and
                    // this popup stays open.
                    if (oBankListPopup.BindingContext != null)
                    {
                        // For a network bank, the chosen bank item's Title and Extra1 are copied
                        // into the summary before the account-details popup opens, so that popup
                        // receives the selected bank.
                        if (mTransactionSummary.isNetworkBank)
                        {
                            ListItems item = (ListItems)oBankListPopup.BindingContext;
                            mTransactionSummary.BankName = item.Title;
                            mTransactionSummary.BankID = item.Extra1;

                            var oBankAccountPopup = new BankAccountPopup(mTransactionSummary, true);
                            oBankAccountPopup.Disappearing += async (sender3, e3) =>
                            {
                                if (oBankAccountPopup.BindingContext != null)
                                {
                                    // Built from the summary fields the account popup filled in;
                                    // ImageURL and Extra5 stay empty, unlike items loaded from
                                    // saved accounts.
                                    var _item = new ListItems
                                    {
                                        ImageURL = "",
                                        Title = mTransactionSummary.BankAccountName,
                                        Description = mTransactionSummary.BankName + " : " + mTransactionSummary.BankAccountNumber,
                                        Extra1 = mTransactionSummary.BankName,
                                        Extra2 = mTransactionSummary.BankAccountNumber,
                                        Extra3 = mTransactionSummary.BankBankBranchCode,
                                        Extra4 = mTransactionSummary.BankID,
                                        Extra5 = ""
                                    };
                                    BindingContext = _item;
                                }
                                else
                                {
                                    BindingContext = null;
                                }

                                // Runs whether the details were entered or cancelled, so this
                                // popup closes in both cases; on cancel it returns null.
                                Device.BeginInvokeOnMainThread(async () => await Navigation.PopPopupAsync());
                            };

                            await Navigation.PushPopupAsync(oBankAccountPopup);
                        }
                        else
                        {
                            // In the non-network case, the bank name, ID and account fields are
                            // taken from the summary as they already stand; the bank list's chosen
                            // item is not copied in.
                            var item = new ListItems
                            {
                                ImageURL = "",
                                Title = mTransactionSummary.BankAccountName,
                                Description = mTransactionSummary.BankName + " : " + mTransactionSummary.BankAccountNumber,
                                Extra1 = mTransactionSummary.BankName,
                                Extra2 = mTransactionSummary.BankAccountNumber,
                                Extra3 = mTransactionSummary.BankBankBranchCode,
                                Extra4 = mTransactionSummary.BankID,
                                Extra5 = ""
                            };
                            BindingContext = item;

                            Device.BeginInvokeOnMainThread(async () => await Navigation.PopPopupAsync());
                        }
                    }
                };

                await Navigation.PushPopupAsync(oBankListPopup);   
            }
            catch (Exception ex)
            {
                // Only failures from creating or pushing the bank list popup reach this handler;
                // exceptions raised later inside the Disappearing handlers do not.
                Settings.Default.ShowError(ex.Message);
            }
        }
    }
}
