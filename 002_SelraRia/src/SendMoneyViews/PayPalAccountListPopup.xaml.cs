/*
 * Shows the user's saved PayPal accounts in a popup list and returns the choice through the page's
 * BindingContext. OnAppearing builds ListItems from the stored accounts and binds them to
 * AccountsList. Picking a row sets BindingContext to that item and closes the popup, while Cancel
 * sets it to null. The New button opens PayPalAccountPopup with the shared TransactionSummary. If
 * that popup closes with "Continue", this page builds an item from the summary and closes as well.
 */
using SelraRia.DataModel;
using SelraRia.Views;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.SendMoneyViews

{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class PayPalAccountListPopup : Rg.Plugins.Popup.Pages.PopupPage

    {
        PageLoader oPageLoader = new PageLoader();

        public List<ListItems> list = new List<ListItems>();
        /// <summary>
        /// Shared with PayPalAccountPopup in NewHandle, so any account the user enters there can be
        /// read back here after that popup closes.
        /// </summary>
        public TransactionSummary mTransactionSummary = new TransactionSummary();
        public PayPalAccountListPopup(TransactionSummary oTransactionSummary)

        {

            InitializeComponent();



            mTransactionSummary = oTransactionSummary;



            // Starts the result as null, meaning nothing is chosen until a row is picked or a new
            // account is entered.
            BindingContext = null;

        }



        protected override void OnAppearing()

        {

            base.OnAppearing();

            try

            {



                 // Held as dynamic, so each stored item only needs an AccountName member, checked
                 // at run time. A missing member throws inside this try.
                 dynamic response = Helpers.Settings.Default.UserPayPalAccounts;



                // The list field is cleared first, so each OnAppearing shows the saved accounts
                // once, including when this page reappears after the new-account popup closes.
                list.Clear();
                foreach (var item in response)

                {

                    string imgName = "";



                    list.Add(new ListItems()

                    {



                        ImageURL = imgName.ToLower(),
                        Title = item.AccountName,
                        Description = item.AccountName,
                        Extra1 = item.AccountName,
                        Extra2 = "",
                        Extra3 = "",
                        Extra4 = "",
                        Extra5 = "",
                        Date = DateTime.Now.Date
                    });
                }
                // Clears ItemsSource before reassigning the same List instance, since List does
                // not raise change notifications and the view would otherwise not refresh.
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = list;


            }
            catch (Exception e)
            {
                string ddd = e.Message;
            }
        }



        void OnItemSelected(object sender, SelectedItemChangedEventArgs e)

        {

            // The as cast yields null if the selected object is not a ListItems, and that null
            // becomes the result.
            var selectedItem = e.SelectedItem as ListItems;



            // The result is set before the pop, so it is already in place when this popup
            // disappears.
            BindingContext = selectedItem;
            Navigation.PopPopupAsync();

        }



        void CancelHandle(object sender, EventArgs e)

        {
            BindingContext = null;
            Navigation.PopPopupAsync();

        }



        async void NewHandle(object sender, EventArgs e)

        {

            try

            {

               

                var oPayPalAccountPopup = new PayPalAccountPopup(mTransactionSummary);

                // Subscribed before the push, so the handler runs when the new-account popup
                // closes. Any result other than "Continue" leaves this list open.
                oPayPalAccountPopup.Disappearing += async (sender2, e2) =>

                {
                    // "Continue" means the user entered an account; the values are read back from
                    // mTransactionSummary, which that popup was given.
                    if (oPayPalAccountPopup.BindingContext.ToString() == "Continue")
                    {
                        var selectedItem = new ListItems()

                        {



                            ImageURL = "",
                            Title = mTransactionSummary.BankAccountName,
                            Description = mTransactionSummary.PayPalEmail,
                            Extra1 = mTransactionSummary.PayPalEmail,
                            Extra2 = "",
                            Extra3 = "",
                            Extra4 = "",
                            Extra5 = ""
                        };
                        BindingContext = selectedItem;
                        // Queues the pop on the main thread instead of running it inside the other
                        // popup's Disappearing handler.
                        Device.BeginInvokeOnMainThread(async () => await Navigation.PopPopupAsync());

                    }
                };


                await Navigation.PushPopupAsync(oPayPalAccountPopup);

            }

            catch (Exception ex)

            {
                // Reports failures from building or pushing the new-account popup to the user
                // through ShowError.
                Helpers.Settings.Default.ShowError(ex.Message);
            }

        }



    }

}
