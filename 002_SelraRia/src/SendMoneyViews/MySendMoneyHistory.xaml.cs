/*
 * Fetches the user's money-transfer history from the API, turns each record into a list row, and
 * filters the rows by beneficiary name as the user types. The constructor starts the fetch without
 * awaiting it. The fetch shows a loader popup, posts device and token fields as form data, stores
 * the parsed records in Settings, then fills the shared list field and binds it. The search
 * handler reads that same field, so a search made before the fetch completes filters an empty
 * list. A non-success status shows an error popup and leaves the page; an exception removes the
 * loader and shows its message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using SelraRia.Helpers;
using Xamarin.Forms;
using Newtonsoft.Json;
using Xamarin.Forms.Xaml;
using Plugin.Iconize;
using SelraRia.Views;
using Rg.Plugins.Popup.Extensions;
using Com.OneSignal;
using Plugin.Share;
using Xamarin.Essentials;
using SelraRia.Resx;


namespace SelraRia.SendMoneyViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MySendMoneyHistory : ContentPage
    {
        /// <summary>
        /// Unfiltered rows; searching builds new lists and never changes this one, so clearing the
        /// search restores every row.
        /// </summary>
        List<ListItems> list = new List<ListItems>();
        /// <summary>
        /// One loader instance is kept so the exact page pushed can later be removed with
        /// RemovePopupPageAsync.
        /// </summary>
        PageLoader oPageLoader = new PageLoader();
        public MySendMoneyHistory()
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);
            DescriptionEntry.Text = AppResources.Vewlast30transactions;

            // Not awaited: the constructor returns before any data arrives, and errors are handled
            // inside the method.
            getTransactionhistory();
        }

        public void OnMore(object sender, EventArgs e)
        {
            var mi = ((MenuItem)sender);
            DisplayAlert("More Context Action", mi.CommandParameter + " more context action", "OK");
        }

        private void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.NewTextValue))
            {
                // Assigning null first makes the ListView rebind even when the same list instance
                // is assigned again.
                WalletList.ItemsSource = null;
                WalletList.ItemsSource = list;
            }
            else
            {
                // Case-insensitive substring match on Title only; for example, "ali" matches "Ali
                // Khan".
                var result = list.Where(x => x.Title.ToLower().Contains(e.NewTextValue.ToLower())).ToList();

                WalletList.ItemsSource = null; 
                WalletList.ItemsSource = result;
            }
        }
        private async void getTransactionhistory()
        {
            string ErrorMessage = "";
            try
            {
                await Navigation.PushPopupAsync(oPageLoader);

                // The trailing slash makes the relative path "MoneyTransferTransactionHistory"
                // append to this address instead of replacing its last segment.
                var url = Settings.Default.ApiUrl + "AppTransactions/";
                 var client = new HttpClient();
               // A response larger than 256000 bytes makes the request throw, which lands in the
               // catch block below.
               client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(url);

                Dictionary<string, object> parameters = new Dictionary<string, object>();
                var requestData = "";


                // DeviceToken carries the DeviceKey value and SessionToken the UserToken value.
                var StoreMerchantTransactionParams = new FormUrlEncodedContent(new[] {
                  new KeyValuePair<string,string> ("DevicePlatform", Settings.Default.DevicePlatform),
                    new KeyValuePair<string,string> ("DeviceVersion", Settings.Default.DeviceVersion),
                    new KeyValuePair<string,string> ("SelraRiaAppVersion", Settings.Default.AppVersion),
                    new KeyValuePair<string,string> ("SelraRiaAppVersionName", Settings.Default.AppBuild),
                    new KeyValuePair<string,string> ("DeviceKey", Settings.Default.DeviceKey),

                     new KeyValuePair<string,string> ("DeviceToken", Settings.Default.DeviceKey),
                       new KeyValuePair<string,string> ("DeviceLanguage", Settings.Default.DeviceLanguage),
                     new KeyValuePair<string,string> ("DeviceID", Settings.Default.DeviceID),
                     new KeyValuePair<string,string> ("RequestData", requestData),
                    new KeyValuePair<string,string> ("UserToken", Settings.Default.UserToken),
                      new KeyValuePair<string,string> ("SessionToken", Settings.Default.UserToken),
                });
                var response = await client.PostAsync("MoneyTransferTransactionHistory", StoreMerchantTransactionParams);
                if (response.IsSuccessStatusCode)
                {
                    // The envelope's ResponseData is itself a JSON string, so it is deserialized a
                    // second time to get the records.
                    dynamic jsonval = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());
                    var output = (string)jsonval.ResponseData;
                    Settings.Default.MoneyTransferTransactionHistory = JsonConvert.DeserializeObject(output);

                    // On this path the loader is removed before the rows are built.
                    await Navigation.RemovePopupPageAsync(oPageLoader);

                    foreach (dynamic item in Settings.Default.MoneyTransferTransactionHistory)
                    {
                        // Defaults to the beneficiary's phone number; for BankAccount transfers it
                        // is the account identifier, or the IBAN when that identifier is blank or
                        // whitespace.
                        var Account = (string)item.beneficiary_msisdn;
                        if ((string)item.service_name == "BankAccount")
                        {
                            if (string.IsNullOrWhiteSpace((string)item.credit_party_identifier_account))
                            {
                                Account = (string)item.IBAN;

                            }
                            else
                            {
                                Account = (string)item.credit_party_identifier_account;
                            }
                        }

                        var Color = "#272E58";
                        var Icon = "ion-ios-hourglass";



                        // AVAILABLE and COMPLETED show a green tick, CONFIRMED shows an hourglass,
                        // and any other status, null included, shows a red cross.
                        if ((string)item.status_message == "AVAILABLE")
                        {
                            Color = "Green";
                            Icon = "ion-ios-done-all";
                        }
                        else if ((string)item.status_message == "COMPLETED")
                        {
                            Color = "Green";
                            Icon = "ion-ios-done-all";
                        }
                        else if ((string)item.status_message == "CONFIRMED")
                        {
                            Color = "#272E58";
                            Icon = "ion-ios-hourglass";
                        }
                        else
                        {
                            Color = "#911A1E";
                            Icon = "ion-ios-close";
                        }


                        // Extra4 joins currency and amount, so "EUR" and "100" become "EUR 100";
                        // Extra3 and Extra6 carry the icon and colour chosen above.
                        list.Add(new ListItems()
                        {

                            Title = (string)item.beneficiary_firstname + " " + (string)item.beneficiary_lastname,
                            Description = (string)item.payer_name + " " + Account,
                            Extra1 = (string)item.PaymentSpeed,
                            Extra2 = (string)item.transection_id,
                            Extra3 = Icon,
                            Extra4 = ""+(string)item.sent_currency+" "+(string)item.sent_amount,
                            Extra5 = (string)item.status_message,
                            Extra6 = Color,
                            ID = (string)item.MaxiGuid,
                            CountryIsoCode = (string)item.beneficiary_country_iso_code,
                            Date = (DateTime)item.creation_date

                        });
                    }

                    WalletList.ItemsSource = null;
                    WalletList.ItemsSource = list;

                  
                }
                else
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    // Runs on the main thread. Any error from clearing popups is ignored, so the
                    // error popup is still shown and the page is still popped.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            await Navigation.PopAllPopupAsync(true);
                        }
                        catch (Exception)
                        {

                        }

                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        // Leaves the history page once the error popup is up.
                        await Navigation.PopAsync();
                    });

                }


            }
            catch (Exception ex)
            {
                try
                {
                    // The loader may already have been removed on the success path before the
                    // exception was thrown, so a failure here is ignored.
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                }
                catch (Exception)
                {

                }

                Settings.Default.ShowError(ex.Message);
            }
        }
    }




}
