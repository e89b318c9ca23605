/*
 * Shows one incoming payment notification (currency, reference, amount and message) and lets the
 * user approve or decline it. Both buttons go through CompleteRequest, which shows a loader popup,
 * posts the notification ID and the chosen status as form data to the ConfirmPaymentRequest
 * endpoint, and reads a JSON reply. A "success" reply clears the popups and pops this page. Any
 * other reply, a failed HTTP status or an exception clears the popups and shows an error instead,
 * leaving the page open. The shared Settings.Default.NotificationBusy flag is true while the page
 * is shown and is cleared only on success.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using SelraRia.Helpers;
using SelraRia.Resx;
using Newtonsoft.Json;
using Plugin.SecureStorage;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotificationPopup : ContentPage
    {
        /// <summary>
        /// Holds the notification's NotificationID; it is sent back under that same key in
        /// RequestData.
        /// </summary>
        string _TransactionID;
        string _Message;
        object _oUserNotifications;
        /// <summary>
        /// A single loader instance, created with the page and pushed as a popup for each request.
        /// </summary>
        PageLoader oPageLoader = new PageLoader();

        /// <summary>
        /// The argument is dynamic, so member lookups run at runtime: a missing member, a null
        /// OtherDetails, or an Amount that cannot be assigned to a string property throws here.
        /// </summary>
        public NotificationPopup(dynamic oUserNotifications)
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            _oUserNotifications = oUserNotifications;

            _TransactionID = oUserNotifications.NotificationID;
            _Message = oUserNotifications.Message;
            lblCurency.Text = oUserNotifications.OtherDetails.RecipientCurrency;
            lblReference.Text = oUserNotifications.OtherDetails.PmtReference;
            lblAmount.Text = oUserNotifications.Amount;
            lblInstruction.Text = oUserNotifications.Message;

            // This flag goes back to false only in the success branch of CompleteRequest.
            Settings.Default.NotificationBusy = true;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Set again each time the page appears, so the flag reads true whenever this page is
            // visible.
            Settings.Default.NotificationBusy = true;
        }

        void Decline_Clicked(object sender, EventArgs e)
        {
            // A decline is reported to the server with the status "Failed".
            CompleteRequest("Failed");
        }

        void Approved_Clicked(object sender, EventArgs e)
        {
            CompleteRequest("Approved");
        }

        /// <summary>
        /// Being async void, nothing can await or catch this from outside, so every failure has to
        /// be handled by the try/catch below.
        /// </summary>
        async void CompleteRequest(string Status)
        {
            try
            {
                // The loader popup is cleared with PopAllPopupAsync on success and in the error
                // branches.
                await this.Navigation.PushPopupAsync(oPageLoader, true);

                //define url of our web service
                string url = Settings.Default.ApiUrl + "AppTransactions/";
                // A new client is made per request; a reply larger than 256000 bytes makes reading
                // fail and lands in the outer catch.
                var client = new HttpClient();
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(url);
                var token = CrossSecureStorage.Current.GetValue("UserToken", null);

                var dictTransRequest = new Dictionary<string, object>();
				// These two entries become the JSON string sent in the RequestData form field.
				dictTransRequest.Add("NotificationID", _TransactionID);
                dictTransRequest.Add("Status", Status);

                //serialize request data
                var JsonAuthenticate = JsonConvert.SerializeObject(dictTransRequest);

                // A missing language is stored as "en" in the settings, not just used for this
                // request.
                if (Settings.Default.DeviceLanguage == null)
                    Settings.Default.DeviceLanguage = "en";

                // DeviceKey is sent as both DeviceKey and DeviceToken, and UserToken as both
                // UserToken and SessionToken.
                FormUrlEncodedContent formContent = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                    new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                    new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                    new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                    new KeyValuePair<string, string>("RequestData", JsonAuthenticate),
                    new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                    new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken),
                });

                HttpResponseMessage result = await client.PostAsync("ConfirmPaymentRequest", (HttpContent)formContent);

                //  response kwa request yetu

                if (result.IsSuccessStatusCode)
                {
                    //get  response  (json) uka  deserialize

                    String jsonResult = await result.Content.ReadAsStringAsync();
                    //Deserializing our response 

                    dynamic jsonObject = JsonConvert.DeserializeObject(jsonResult);

                    //Lets check for our status response

                    if (jsonObject.ResponseStatus == "success")
                    {
                        // Cleared before navigating away, so the flag is false once this page
                        // leaves the stack.
                        Settings.Default.NotificationBusy = false;
                        await Navigation.PopAllPopupAsync(true);
                        // Removes this page from the navigation stack after the loader popup is
                        // gone.
                        await Navigation.PopAsync();
                    }
                    else
                    {
                        // The server's own error text is shown to the user.
                        string ErrorMessage = jsonObject.ResponseError;

                        // The popup work runs on the main thread; the inner catch lets the error
                        // popup still be shown if clearing the popups throws.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            try
                            {
                                await Navigation.PopAllPopupAsync(true);
                            }
                            catch (Exception ex)
                            {

                            }
                            await this.Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);

                        });
                    }

                }
                else
                {
                    // A non-success HTTP status gets a localized generic message, and the body is
                    // not read.
                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;

                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            await Navigation.PopAllPopupAsync(true);
                        }
                        catch (Exception ex)
                        {

                        }
                        await this.Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);

                    });
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the request or from reading the reply end here; the loader
                // popup is cleared first.
                try
                {
                    await Navigation.PopAllPopupAsync(true);
                }
                catch (Exception)
                {
                }
                // NotificationBusy stays true on this path, as in the other error branches.
                Settings.Default.ShowError(ex.Message);
            }
        }
    }
}
