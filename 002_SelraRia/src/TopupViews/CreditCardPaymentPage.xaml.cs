/*
 * Shows a card payment page in a WebView and polls the server until the given transaction
 * completes or fails. The constructor shows a loader popup, loads the URL and starts the first
 * status check. The loader is removed when the WebView finishes a navigation. checkStatus posts
 * device and user details with the transaction ID, and checkStatusLater runs it again while the
 * page is still on the navigation stack. A completed or failed status, or an unsuccessful HTTP
 * reply, pops the page, and the back button steps back through the WebView's history first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using PayPal.Forms;
using PayPal.Forms.Abstractions.Enum;

using Rg.Plugins.Popup.Extensions;
using System.Net.Http;
using SelraRia.Helpers;
using SelraRia.Resx;
using Newtonsoft.Json;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SelraRia.TopupViews;
using SelraRia.Views;

namespace SelraRia.TopupViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreditCardPaymentPage : ContentPage
    {
        /// <summary>
        /// Kept in a field so the back button handler can walk the WebView's history.
        /// </summary>
        WebView _webView;
        /// <summary>
        /// One loader instance is shared so OnNavigatedHandler removes the same popup the
        /// constructor pushed.
        /// </summary>
        PageLoader oPageLoader = new PageLoader();
        public CreditCardPaymentPage (String strURL, String strTransactionID, String strTitle)
		{
			InitializeComponent();
            Title = strTitle;

            try
            {
                // Not awaited, since a constructor cannot await, so the page goes on building
                // while the popup appears.
                _ = Navigation.PushPopupAsync(oPageLoader, true);

                _webView = new WebView
                {
                    Margin = new Thickness(0, 0, 0, 0),
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.Fill,
                    Source = strURL
                };
                // Starts as pending; checkStatus later sets success or failed.
                BindingContext = "pending";
                Content = _webView;


                // checkStatus is async void, so this call returns at its first await and polling
                // runs on its own. Its exceptions are caught inside it, not by this try.
                checkStatus(strTransactionID);
                // Fires on every finished navigation, not only the first, so the removal may run
                // when the loader is already gone; the handler's catch ignores any such error.
                _webView.Navigated += OnNavigatedHandler;
            }
            catch (Exception oException)
            {
                Settings.Default.ShowError(oException.Message);
            }
        }

        public async void OnNavigatedHandler(object sender, WebNavigatedEventArgs args)
        {
            try
            {
                await Navigation.RemovePopupPageAsync(oPageLoader, true);
            }
            catch (Exception oExceptionRemove)
            {

            }
        }

        async void checkStatus(String strTransactionID)
        {
            String ErrorMessage;
            try
            {
                String strURL = Settings.Default.ApiUrl + "AppTransactions/";
                HttpClient oClient = new HttpClient();
                // A reply larger than 256,000 bytes makes the read throw, which reaches the catch
                // below and retries.
                oClient.MaxResponseContentBufferSize = 256000;
                // The base address ends with a slash, so the relative post below resolves to
                // AppTransactions/CheckCCReloadStatus.
                oClient.BaseAddress = new Uri(strURL);

                // The transaction ID is sent as the RequestData field.
                string loginData = strTransactionID;

                var value = new FormUrlEncodedContent(new[]
                {

                   new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                   new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                   new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                   new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                   new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                   new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                   new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                   new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                   new KeyValuePair<string, string>("RequestData", loginData),
                   new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                   new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken),
                });

                HttpResponseMessage response = await oClient.PostAsync("CheckCCReloadStatus", value);

                // A non-success status code is final and fails the page, unlike a thrown
                // exception, which retries.
                if (response.IsSuccessStatusCode)
                {
                    string strResultsLoginJSON = await response.Content.ReadAsStringAsync();
                    dynamic JsonObj = JsonConvert.DeserializeObject(strResultsLoginJSON);
                    string Status = JsonObj.ResponseDesc;


                    // Only "Completed" and "Failed" close the page. Any other ResponseDesc, or a
                    // missing one, leaves the page open and "pending" and checks again after a pause
                    // while the page is still shown.
                    if (Status == "Completed")
                    {
                        BindingContext = "success";
                        await Navigation.PopAsync();
                    }
                    else if (Status == "Failed")
                    {
                        BindingContext = "failed";
                        await Navigation.PopAsync();
                    }
                    else
                    {
                        checkStatusLater(strTransactionID);
                    }
                }
                else
                {
                    BindingContext = "failed";
                    ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    // Runs on the main thread. It clears all popups, including the loader, before
                    // showing the error popup and popping the payment page.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            await Navigation.PopAllPopupAsync(true);
                        }
                        catch (Exception oExceptionRemove)
                        {

                        }
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);
                        await Navigation.PopAsync();
                        return;
                    });
                }
            }
            catch (Exception oException)
            {
                // Any exception, including a reply over the buffer limit or one that is not JSON,
                // sends the same status request again after a pause while the page is still shown.
                checkStatusLater(strTransactionID);
            }
        }

        /// <summary>
        /// Checks the status again after a pause, unless the page has been left by then.
        /// </summary>
        async void checkStatusLater(String strTransactionID)
        {
            // The pause follows each unresolved check, so checks are about three seconds apart
            // plus the request time.
            await Task.Delay(3000);
            if (Navigation.NavigationStack.Contains(this))
            {
                checkStatus(strTransactionID);
            }
        }

        /// <summary>
        /// Returning true consumes the back press after stepping back inside the WebView. Returning
        /// false lets normal back navigation leave the page, and once the page is off the stack,
        /// the stack check ends polling.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (_webView.CanGoBack)
            {
                _webView.GoBack();
                return true;
            }
            return false;
        }
    }
}
