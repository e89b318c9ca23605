/*
 * Shows the saved mobile-payment accounts whose country matches the transaction being built, and
 * lets the user pick one, filter them by title, cancel or add a new one. The result goes back
 * through BindingContext. It is null on construction and on cancel, and holds the chosen ListItems
 * just before the popup closes, so a caller can read it when Disappearing fires. OnAppearing fills
 * the shared list, and the search handler filters it. Adding a new entry chains two more popups,
 * each reporting back the same way.
 */
using SelraRia.DataModel;
using SelraRia.Helpers;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MobilePaymentListPopup : PopupPage
    {
        PageLoader oPageLoader = new PageLoader();
        /// <summary>
        /// Filled in OnAppearing and kept whole; the search handler filters from it, so the
        /// displayed ItemsSource may be a filtered copy.
        /// </summary>
        public List<ListItems> list = new List<ListItems>();
        /// <summary>
        /// NewHandle writes the chosen bank's name and ID into this summary before passing it to
        /// the payment popup.
        /// </summary>
        public TransactionSummary mTransactionSummary = new TransactionSummary();
        public MobilePaymentListPopup(TransactionSummary oTransactionSummary)
        {
            InitializeComponent();
            mTransactionSummary = oTransactionSummary;
            // Null means nothing was chosen, for whoever handles Disappearing.
            this.BindingContext = null;
        }

        void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.NewTextValue))
            {
                // Clearing ItemsSource first makes the view rebind even when the same list
                // instance is assigned again.
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = list;
            }
            else
            {
                // Case-insensitive substring match on Title, so typing "jo" keeps a title "John".
                var filteredList = list.Where(x => x.Title.ToLower().Contains(e.NewTextValue.ToLower())).ToList();
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = filteredList;
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            try
            {
                // Entries are read as dynamic, so their properties are resolved at run time; only
                // those whose CountryID equals the summary's are added.
                var items = (System.Collections.IEnumerable)Settings.Default.UserMobilePmts;
                foreach (dynamic Tr in items)
                {
                    string countryId = Tr.CountryID;
                    if (mTransactionSummary.CountryID.Equals(countryId))
                    {
                        string ImageURL = Tr.ImagePath;
                        string Account = Tr.AccountNumber;
                        // A ".0" is removed from the account number, so "771234567.0" becomes
                        // "771234567"; the same cleaned value goes into Description and Extra1.
                        list.Add(new ListItems
                        {
                            ImageURL = ImageURL.ToLower(),
                            Title = Tr.AccounName,
                            Description = Account.Replace(".0",""),
                            Extra1 = Account.Replace(".0", ""),
                            Extra2 = Tr.BankID,
                            Extra3 = Tr.BankName,
                            Extra4 = Tr.Id,
                            Extra5 = "",
                            Date = DateTime.Now.Date,
                        });
                    }
                }
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = list;
            }
            catch (Exception ex)
            {
                // An exception while loading is caught, so the popup still opens.
                var x = ex.Message;
            }
        }

        void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            ListItems SelectData = e.SelectedItem as ListItems;
            // The tapped row becomes the result before the popup is dismissed.
            this.BindingContext = SelectData;
            Navigation.PopPopupAsync();
        }

        void CancelHandle(object sender, EventArgs e)
        {
            this.BindingContext = null;
            Navigation.PopPopupAsync();
        }

        async void NewHandle(object sender, EventArgs e)
        {
            MobileListPopup oMobileListPopup = new MobileListPopup(mTransactionSummary);
            oMobileListPopup.Disappearing += async (sender2, e2) =>
            {
                // A non-null BindingContext means an entry was picked in the list popup; its Title
                // and Extra1 become the summary's bank name and ID.
                if (oMobileListPopup.BindingContext != null)
                {
                    ListItems item = (ListItems)oMobileListPopup.BindingContext;
                    this.mTransactionSummary.BankName = item.Title;
                    this.mTransactionSummary.BankID = item.Extra1;

                    MobilePaymentPopup oMobilePaymentPopup = new MobilePaymentPopup(mTransactionSummary, true);
                    oMobilePaymentPopup.Disappearing += async (sender3, e3) =>
                    {
                        if (oMobilePaymentPopup.BindingContext != null)
                        {
                            // The result is built from the summary's beneficiary fields, with the
                            // bank ID in Extra2.
                            ListItems item2 = new ListItems()
                            {
                                ImageURL = "",
                                Title = mTransactionSummary.BeneficiaryName,
                                Description = mTransactionSummary.BeneficiaryName + " : " + mTransactionSummary.BeneficiaryNumber,
                                Extra1 = mTransactionSummary.BeneficiaryNumber,
                                Extra2 = mTransactionSummary.BankID,
                                Extra3 = "",
                                Extra4 = "",
                                Extra5 = "",
                            };
                            this.BindingContext = item2;
                        }
                        else
                        {
                            this.BindingContext = null;
                        }

                        // This popup closes on the main thread after the payment popup disappears,
                        // whether or not a result was set above.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await Navigation.PopPopupAsync();
                        });
                    };
                    await Navigation.PushPopupAsync(oMobilePaymentPopup);
                }
            };
            await Navigation.PushPopupAsync(oMobileListPopup);
        }
    }
}
