/*
 * Builds the user's money-transfer history page. On construction it shows a loader popup, posts
 * device and token fields to the payment-history endpoint, and stores the decoded records in
 * shared settings. Each record then becomes a list item with a colour and icon chosen from its
 * status. The list field keeps the full set, and the search bar filters it by title without
 * changing it. On a non-success status the page shows an error popup and closes itself; on an
 * exception it removes the loader and reports the message through settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Com.OneSignal;
using SelraRia.Helpers;
using SelraRia.Views;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.SendMoneyViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyPayHistory : ContentPage
    {
        /// <summary>
        /// Full, unfiltered history; search results are built from it, and the load loop only
        /// appends to it.
        /// </summary>
        List<ListItems> list = new List<ListItems>();
        /// <summary>
        /// One loader instance is both pushed and removed, so removal targets the popup that was
        /// actually shown.
        /// </summary>
        PageLoader oPageLoader = new PageLoader();
        public MyPayHistory()
        {
            
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            DescriptionEntry.Text = Resx.AppResources.Vewlast30transactions;
            // This async void call is not awaited, so the constructor returns while the request is
            // still running; its exceptions are caught inside the method.
            getTransactionhistory();
        }
        public void OnMore(object sender, EventArgs e)
        {
            var mi = ((MenuItem)sender);
            DisplayAlert("More Context Action", mi.CommandParameter + " more context action", "OK");
        }

        private  void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Clearing the search text restores the full list.
            if (String.IsNullOrEmpty(e.NewTextValue))//empty, set list
            {
                // Setting null first makes the list view rebind even when the same list instance
                // is assigned again.
                WalletList.ItemsSource = null;
                WalletList.ItemsSource = list;
            }
            else//not empty, filter
            {
                // Lowercasing both sides gives a case-insensitive substring match, so "ann"
                // matches a title of "Anna".
                var results = list.Where(x => x.Title.ToLower().Contains(e.NewTextValue.ToLower())).ToList();
                WalletList.ItemsSource = null;
                WalletList.ItemsSource = results;
            }
        }

        async void getTransactionhistory()
        {
            string ErrorMessage = "";
            try
            {
                await Navigation.PushPopupAsync(oPageLoader, true);
                string BaseAdress = Settings.Default.ApiUrl + "AppTransactions/";
                var http = new System.Net.Http.HttpClient();
                // Responses over 256000 bytes make the read fail, which lands in the catch block
                // below.
                http.MaxResponseContentBufferSize = 256000;
                http.BaseAddress = new Uri(BaseAdress);
                // Left empty, so RequestData is sent as an empty value.
                string Json = "";
                var content = new FormUrlEncodedContent(new[]
        {
             new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
             new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
             new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
             new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
             new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
             new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
             new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
             new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
             new KeyValuePair<string, string>("RequestData", Json),
             new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
             new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken)
        });
                // The base address ends with a slash, so this relative name is appended to
                // "AppTransactions/" rather than replacing it.
                var response = await http.PostAsync("GetPaymentHistory", content);
                if (response.IsSuccessStatusCode)
                {
                    var jsonResultRAW = await response.Content.ReadAsStringAsync();
                    dynamic responseObject = JsonConvert.DeserializeObject(jsonResultRAW);
                    // The envelope carries ResponseData as a JSON string, so it is decoded twice:
                    // the envelope here, then the inner string on the next line.
                    string responseData = responseObject.ResponseData;
                    Settings.Default.MoneyTransferTransactionHistory = JsonConvert.DeserializeObject(responseData);
                    // The loader is dismissed before the list is built, so the popup closes even
                    // if mapping a record throws.
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);
                   
                    
                    foreach (var item in Settings.Default.MoneyTransferTransactionHistory)
                    {
                        string receipientNumber = item.ReceipientNumber;
                        string bankName = item.BankName;
                        // These defaults match the pending branch.
                        var colour = "#272E58";
                        var icon = "ion-ios-hourglass";
                        // The comparisons are exact and case-sensitive. "Complete", "Completed" or
                        // "success" gives green with a check icon; "New Request" or "Pending"
                        // gives dark blue with an hourglass; any other value, such as "Failed",
                        // gives "#911A1E" with a close icon.
                        if(item.OrderStatus == "Complete" || item.OrderStatus == "Completed" || item.OrderStatus == "success")
                        {
                            colour = "Green";
                            icon = "ion-ios-done-all";
                        }
                        else if (item.OrderStatus == "New Request" || item.OrderStatus == "Pending" )
                        {
                            colour = "#272E58";
                            icon = "ion-ios-hourglass";
                        }
                        else
                        {
                            colour = "#911A1E";
                            icon = "ion-ios-close";
                        }
                        // Description is empty when the bank name is blank, otherwise the bank
                        // name and recipient number separated by a space.
                        list.Add(new ListItems
                        {
                            Title = item.ReceipientName,
                            Description = (string.IsNullOrWhiteSpace(bankName) ? "" : bankName + " " + receipientNumber),
                            Extra3 = icon,
                            Extra4 = item.AmountToSend,
                            Extra5 = item.OrderStatus,
                            Extra6 = colour,
                            ID = item.Id,
                            Date = item.CreatedAt
                        });
                    }

                    WalletList.ItemsSource = null;
                    WalletList.ItemsSource = list;
                   
                }
                else
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);
                    ErrorMessage = Resx.AppResources.Wewereunabletoprocesthisrequest;
                    // Runs on the UI thread: it closes any open popups, shows the error popup,
                    // then pops this page off the navigation stack.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            // A failure while closing popups is ignored so the error popup is
                            // still shown.
                            await Navigation.PopAllPopupAsync(true);
                        }
                        catch (Exception)
                        {
                        }
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);
                        await Navigation.PopAsync();
                    });
                }
            }
            catch (Exception ee)
            {
                // The loader may already have been removed, so a failure here is ignored and the
                // error is still reported.
                try { await Navigation.RemovePopupPageAsync(oPageLoader); } catch (Exception) { }
                var exaa = ee.Message;
                Settings.Default.ShowError(exaa);
            }
        }
    }
}
