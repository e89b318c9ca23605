/*
 * Lists the money transfer services available for one country and returns the user's choice. When
 * the popup appears, it posts device and session fields with the country ID to the SendMoneyPayers
 * endpoint and stores the payer list in Settings.Default.SendMoneyPayers. It then reduces the list
 * to at most three service options (bank account, mobile wallet, cash pickup) shown in
 * AccountsList, which the search bar filters by title. Selecting an option leaves its ID in
 * BindingContext and closes the popup, while cancelling sets BindingContext to null before
 * closing.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Extensions;
using SelraRia.Views;
using SelraRia.Helpers;
using SelraRia.Resx;
using System.Collections.Generic;
using System.Net.Http;

namespace SelraRia.SendMoneyViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SendMoneySerPopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        string countryID = "";
        /// <summary>
        /// Service options built from listPayers; the search bar filters this list and never
        /// touches listPayers.
        /// </summary>
        ListItemsList list = new ListItemsList();
        /// <summary>
        /// One entry per payer returned by the server, with the payer's service_id kept in Extra1
        /// so payers can be grouped by service.
        /// </summary>
        ListItemsList listPayers = new ListItemsList();
        PageLoader oPageLoader = new PageLoader();

        public SendMoneySerPopup(string CountryID)
        {
            InitializeComponent();
            countryID = CountryID;
        }

        /// <summary>
        /// Declared async void, so callers cannot await it; every exception is handled inside, and
        /// the result arrives only by filling AccountsList.
        /// </summary>
        private async void getSendMoneyPayers()
        {
            string ErrorMessage;
            try
            {
                // The loader popup covers the screen during the request and is removed on success,
                // on a failure status and in the catch block.
                await Navigation.PushPopupAsync(oPageLoader);
                var ServerURL = Settings.Default.ApiUrl + "AppTransactions/";
                var client = new HttpClient();
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(ServerURL);

                // RequestData carries only the country ID given to the constructor, sent as a
                // plain string.
                string data = countryID;

                var formContent = new FormUrlEncodedContent(new[] {
                                         new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                                        new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                                        new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                                        new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                                        new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                                        new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                                        new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                                        new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                                        new KeyValuePair<string, string>("RequestData", data),
                                        new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                                        new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken) });

                var response = await client.PostAsync("SendMoneyPayers", formContent);

                if (response.IsSuccessStatusCode)
                {
                    // The response is an envelope whose ResponseData field is itself a JSON
                    // string, so it is deserialized twice to reach the payer array.
                    dynamic ServiceResponse = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());
                    string ResponseBody = ServiceResponse.ResponseData;
                    Settings.Default.SendMoneyPayers = JsonConvert.DeserializeObject(ResponseBody);
                    // The loader is removed before the lists are built; on a thrown exception the
                    // catch below removes it if it is still shown.
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    // Each payer is read dynamically by its name, PaymentSpeed, service_id and
                    // payer_id fields.
                    foreach (var i in Settings.Default.SendMoneyPayers)
                    {
                        listPayers.Add(new ListItems
                        {
                            Title = i.name,
                            Description = i.PaymentSpeed,
                            Extra1 = i.service_id,
                            ID = i.payer_id,
                            Date = DateTime.Now.Date
                        });
                    }
                    // Options are added in a fixed order (bank, wallet, cash) whatever the payer
                    // order, and each appears at most once. For example, payers with service IDs
                    // 1, 1 and 3 give [MobileWallet, CashPickup].
                    if (listPayers.Where(x => x.Extra1.ToLower().Equals("2")).Count() > 0)  //  check if the results has bank account service
                    {
                        list.Add(new ListItems
                        {
                            ID = "2",
                            Title = "BankAccount",
                            Description = AppResources.BankAccountDesc,
                            Date = DateTime.Now.Date
                        });
                    }
                    if (listPayers.Where(x => x.Extra1.ToLower().Equals("1")).Count() > 0)  //  check if the results has mobile wallet service
                    {
                        list.Add(new ListItems
                        {
                            ID = "1",
                            Title = "MobileWallet",
                            Description = AppResources.MobileWalletDesc,
                            Date = DateTime.Now.Date
                        });
                    }
                    if (listPayers.Where(x => x.Extra1.ToLower().Equals("3")).Count() > 0)  //  check if the results has cash pickup 
                    {
                        list.Add(new ListItems
                        {
                            ID = "3",
                            Title = "CashPickup",
                            Description = AppResources.CashPickupAtAgencyDesc,
                            Date = DateTime.Now.Date
                        });
                    }


                    // Clearing ItemsSource first makes the ListView rebind even when the same list
                    // instance is assigned again.
                    AccountsList.ItemsSource = null;
                    AccountsList.ItemsSource = list;
                }
                else
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    // The error UI is run on the main thread. Any failure while clearing popups is
                    // ignored so the error message is still shown.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            await Navigation.PopAllPopupAsync(true);
                        }
                        catch (Exception)
                        {
                        }
                        await Navigation.PushPopupAsync(new Views.ErrorMessagePopup(ErrorMessage));
                        // Pops the page beneath the popups, so after an error the user leaves this
                        // send-money step.
                        await Navigation.PopAsync();
                    });
                }

            }
            catch (Exception ex)
            {
                // The loader may already have been removed before the exception was thrown, so a
                // failure here is ignored.
                try
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                }
                catch (Exception)
                {
                }
                Settings.Default.ShowError(ex.Message);
            }

        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Started without awaiting; the list fills in later, once the request finishes.
            getSendMoneyPayers();
        }

        private async void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            ListItems selectedCategory = e.SelectedItem as ListItems;
            // The chosen option's ID ("1", "2" or "3") is passed back through BindingContext.
            BindingContext = selectedCategory.ID;
            await Navigation.PopPopupAsync(true);
        }

        private void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.NewTextValue))
            {
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = list;
            }
            else
            {
                // Case-insensitive substring match on the fixed titles; for example, "cash"
                // matches "CashPickup".
                List<ListItems> SearchList = list.Where(x => x.Title.ToLower().Contains(e.NewTextValue.ToLower())).ToList();
                AccountsList.ItemsSource = null;
                AccountsList.ItemsSource = SearchList;
            }

        }

        private void CancelHandle(object sender, EventArgs e)
        {
            // A null BindingContext marks a cancel, as distinct from a selected service ID.
            BindingContext = null;
            Navigation.PopPopupAsync(true);
        }
    }
}
