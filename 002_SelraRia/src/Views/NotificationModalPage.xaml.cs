/*
 * Shows a payment request from a notification in a modal page and sends the user's approve or
 * decline answer to the server. The constructor fills the labels from a dynamic notification
 * object and sets the shared NotificationBusy flag, and OnAppearing sets it again each time the
 * page shows. Both buttons go through CompleteRequest. It shows a loader popup, then posts device
 * details and a JSON RequestData field to ConfirmPaymentRequest. Only a "success" reply clears the
 * flag and closes the page; any other outcome closes the loader and shows an error while the modal
 * stays open so the user can try again.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using SelraRia.Helpers;
using SelraRia.Resx;
using Newtonsoft.Json;
using Plugin.SecureStorage;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotificationModalPage : ContentPage
    {
        /// <summary>
        /// Taken from the notification's NotificationID and sent back under that key inside
        /// RequestData.
        /// </summary>
        private string _TransactionID;
        private string _Message;
        private dynamic _oUserNotifications = null;
        /// <summary>
        /// One loader instance is created per page and pushed again on each CompleteRequest call.
        /// </summary>
        PageLoader oPageLoader = new PageLoader();

        public NotificationModalPage(dynamic oUserNotifications)
        {
            InitializeComponent();
            // Stays true until the server confirms the request; the success branch in
            // CompleteRequest is the only place on this page that sets it to false.
            Settings.Default.NotificationBusy = true;
            _oUserNotifications = oUserNotifications;

            _TransactionID = oUserNotifications.NotificationID;
            _Message = oUserNotifications.Message;

            lblCurency.Text = oUserNotifications.OtherDetails.RecipientCurrency;
            lblReference.Text = oUserNotifications.OtherDetails.PmtReference;
            lblAmount.Text = oUserNotifications.Amount;
            lblInstruction.Text = oUserNotifications.Message;


        }
        protected override bool OnBackButtonPressed()
        {
            // Returning false does not mark the back press as handled, so the default back
            // handling still runs.
            return false;
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Set again on every appearance, so the flag is still true after the page is shown
            // again.
            Settings.Default.NotificationBusy = true;
        }
        private void Decline_Clicked(object sender, EventArgs e)
        {
            // A decline is sent to the server with the status "Failed".
            CompleteRequest("Failed");
        }
        private void Approved_Clicked(object sender, EventArgs e)
        {
            CompleteRequest("Approved");

        }
        private async void CompleteRequest(string Status)
        {
            try
            {
                // The loader popup stays up until it is removed with PopAllPopupAsync; the success
                // path does so before popping the modal page.
                await Navigation.PushPopupAsync(oPageLoader);
                string Url = Settings.Default.ApiUrl + "AppTransactions/";
                var client = new HttpClient();
                // A response body larger than 256000 bytes makes the read throw, and the outer
                // catch handles it.
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(Url);

                var sUserToken = CrossSecureStorage.Current.GetValue("UserToken", null);

                Dictionary<string, object> RequestData = new Dictionary<string, object>
                {
                    { "NotificationID", _TransactionID },
                    { "Status", Status }
                };
                // For example, NotificationID "123" with Approved becomes
                // {"NotificationID":"123","Status":"Approved"}, which is sent as one form field.
                var sRequestData = JsonConvert.SerializeObject(RequestData);
                // Defaults the language to "en" so the form field is never null.
                if (Settings.Default.DeviceLanguage == null) { Settings.Default.DeviceLanguage = "en"; }
                FormUrlEncodedContent content = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                    new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                    new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceLanguage",Settings.Default.DeviceLanguage),
                    new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                    new KeyValuePair<string, string>("RequestData", sRequestData),
                    new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                    new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken),
                });
                // The relative path is resolved against BaseAddress. The trailing slash on
                // "AppTransactions/" keeps that segment, giving ApiUrl +
                // "AppTransactions/ConfirmPaymentRequest".
                var response = await client.PostAsync("ConfirmPaymentRequest", content);

                if (response.IsSuccessStatusCode)
                {
                    var json = await response.Content.ReadAsStringAsync();
                    dynamic joSettings = JsonConvert.DeserializeObject(json);
                    // Only the exact lowercase "success" counts as success; any other value is
                    // treated as an error.
                    if (joSettings.ResponseStatus == "success")
                    {
                        // Cleared before the popups and the modal are closed.
                        Settings.Default.NotificationBusy = false;
                        await Navigation.PopAllPopupAsync(true);
                        await Navigation.PopModalAsync();
                    }
                    else
                    {
                        string ErrorMessage = joSettings.ResponseError;
                        // Runs on the UI thread. An exception from closing the loader is swallowed
                        // so that the error popup is still pushed.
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
                        });
                    }
                }
                else
                {
                    // A non-success HTTP status shows a localized generic message instead of text
                    // from the server.
                    var ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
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
                    });
                }

            }
            catch (Exception ex)
            {
                // Network and parsing exceptions end here; the loader popup is closed first.
                try
                {
                    await Navigation.PopAllPopupAsync(true);
                }
                catch (Exception)
                {
                }
                // The page stays open after the error is shown, so the user can press a button
                // again.
                Settings.Default.ShowError(ex.Message);
            }

        }
    }
}
