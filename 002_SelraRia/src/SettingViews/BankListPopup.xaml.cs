/*
 * Shows a popup listing the banks from Settings.Default.BankList whose CountryID matches the given
 * TransactionSummary, with a search box that filters them by title. The page's BindingContext
 * holds its result. It stays null on cancel and becomes a ListItems either for a picked bank or
 * for an account entered through BankAccountPopup. The shared TransactionSummary's isNetworkBank
 * flag tells these two apart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelraRia.Views;
using Rg.Plugins.Popup.Services;
using Rg.Plugins.Popup.Extensions;
using SelraRia.DataModel;
using SelraRia.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.ComponentModel;
using Rg.Plugins.Popup.Pages;

namespace SelraRia.SettingViews
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BankListPopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        PageLoader			oPageLoader		    = new PageLoader();
        public List<ListItems> list = new List<ListItems>();
        public TransactionSummary mTransactionSummary = new TransactionSummary();

        public BankListPopup(TransactionSummary oTransactionSummary)
        {
            InitializeComponent();
            mTransactionSummary = oTransactionSummary;
            // Cleared so the result stays null unless a selection or new account sets it.
            this.BindingContext = null;
        }

        private void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.NewTextValue))
            {

                // Setting ItemsSource to null first makes the list view rebind even when the same
                // list instance is assigned again.
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = list;
            }
            else
            {
                // Case-insensitive substring match on Title, so typing "ban" keeps an item titled
                // "First Bank".
                var oResult = list.Where(x => x.Title.ToLower().Contains(e.NewTextValue.ToLower())).ToList();

                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = oResult;
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            try
            {                
                var jsonarray = Settings.Default.BankList;

                // Each stored bank entry is kept only when its CountryID equals the transaction's
                // country.
                foreach (var item in jsonarray)
                {
                    string ImageURL = item.ImagePath;
                    string nCountryID = item.CountryID;

                    if (mTransactionSummary.CountryID.Equals(nCountryID))
                    {
                        string Title = item.BankName;
                        // Description carries the country ID and Extra1 the bank's Id; the Extra
                        // fields here have a different layout from the ones built in NewHandle.
                        string Description = item.CountryID;
                        string Extra1 = item.Id;

                        list.Add(new ListItems
                        {
                            ImageURL = ImageURL,
                            Title = Title,
                            Description = Description,
                            Extra1 = Extra1,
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
                string msg = ex.Message;
            }
        }

        void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // The `as` cast yields null when the selected item is not a ListItems, and that null
            // then becomes the result.
            ListItems item = e.SelectedItem as ListItems;
            this.BindingContext = item;
            // True marks a bank picked from the stored list; NewHandle sets false for a manually
            // entered account.
            mTransactionSummary.isNetworkBank = true;

            Navigation.PopPopupAsync(true);
        }

        private void CancelHandle(object sender, EventArgs e)
        {
            this.BindingContext = null;
            Navigation.PopPopupAsync(true);
        }

        private async void NewHandle(object sender, EventArgs e)
        {
            try
            {
                BankAccountPopup oBankAccountPopup = new BankAccountPopup(mTransactionSummary, false);

                // Runs when the child popup closes. A non-null BindingContext on it counts as a
                // saved account, whose details are read back from the shared mTransactionSummary.
                oBankAccountPopup.Disappearing += async (sender3, e3) =>
                {
                    if (oBankAccountPopup.BindingContext != null)
                    {
                        // Extra1 to Extra4 hold bank name, account number, branch code and bank
                        // ID, and Description joins name and number as "Name : Number".
                        ListItems item = new ListItems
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

                        this.BindingContext = item;
                        mTransactionSummary.isNetworkBank = false;
                    }
                    else
                    {
                        this.BindingContext = null;
                    }

                    // This popup closes too, on the main thread, once the child popup has gone, so
                    // the result returns to this page's caller.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Navigation.PopPopupAsync(true);
                    });

                };

                await Navigation.PushPopupAsync(oBankAccountPopup);
            }
            catch (Exception ex)
            {
                // Failures while opening the child popup are reported to the user instead of
                // escaping the async void handler.
                Settings.Default.ShowError(ex.Message);
            }            
        }
    }
}
