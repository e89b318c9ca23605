/*
 * Looks up a card by its number and ID, and records the result in a transaction summary. Clicking
 * Continue shows a loader popup and posts to the "User/GetCardDetails" endpoint. The post is
 * form-encoded and carries device and session values from Settings, with the card fields packed as
 * JSON in RequestData. On a "success" status, the card holder's details go into
 * mTransactionSummary, BindingContext becomes "Continue", and the popup closes. Any other outcome
 * leaves BindingContext null and shows an error popup.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using SelraRia.Helpers;
using SelraRia.DataModel;
using SelraRia.Resx;
using SelraRia.Views;
using Newtonsoft.Json;
using Plugin.Share;
using Plugin.Share.Abstractions;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Device = Xamarin.Forms.Device;

namespace SelraRia.CardViews
{
    public partial class SelraRiaCardPopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        /// <summary>
        /// One loader instance per popup; each Continue click pushes it, and every exit path of
        /// that handler tries to remove it.
        /// </summary>
        PageLoader oPageLoader = new PageLoader();
        public TransactionSummary mTransactionSummary = new TransactionSummary();
        /// <summary>
        /// Replaces the default summary with the caller's, so the success path in
        /// ContinueHandle_Clicked writes into the summary supplied here.
        /// </summary>
        public SelraRiaCardPopup(TransactionSummary oTransactionSummary)
		{
            InitializeComponent();
            mTransactionSummary = oTransactionSummary;

           
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Clears the success marker each time the popup appears, so "Continue" can only come
            // from a lookup that succeeded during this showing.
            BindingContext = null;
           
        }

        async void ContinueHandle_Clicked(object sender, EventArgs e)
        {
            try
            {
                
                   await Navigation.PushPopupAsync(oPageLoader);
                string uri1 = Settings.Default.ApiUrl + "User/";
                var client2 = new HttpClient();
                // A response body larger than this buffer makes the read fail; the catch block
                // then removes the loader and shows the exception message.
                client2.MaxResponseContentBufferSize = 256000;
                client2.BaseAddress = new Uri(uri1);

                // Spaces are stripped from the card number, so "1234 5678" is sent as "12345678";
                // the card ID is sent as typed.
                string data = JsonConvert.SerializeObject(new Dictionary<string, object>
                {
                    {"CardNumber", txtCardNumber.Text.Replace(" ","")},
                    {"CardID", txtCardID.Text },
                });

                var contentMain = new FormUrlEncodedContent(new[]
                {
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
                     new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken),
                });

                var response = await client2.PostAsync("GetCardDetails", contentMain);
                if (response.IsSuccessStatusCode)
                {

                    dynamic JsonDe = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());

                    if (JsonDe.ResponseStatus == "success")
                    {

                        // ResponseData arrives as a JSON string inside the outer JSON, so it is
                        // deserialized a second time to reach its fields.
                        dynamic serData = JsonConvert.DeserializeObject((string)JsonDe.ResponseData);


                        mTransactionSummary.BeneficiaryName = serData.DisplayName;
                        mTransactionSummary.BeneficiaryNumber = serData.PhoneNumber;
                        mTransactionSummary.CardNumber = serData.CardNumber;
                        mTransactionSummary.CardDesc = serData.CardID;
                        // Set before the popup closes, marking a completed lookup; Cancel and
                        // every error path leave it null instead.
                        BindingContext = "Continue";
                        await Navigation.RemovePopupPageAsync(oPageLoader);
                        await Navigation.PopPopupAsync(true);
                    }
                    else
                    {
                        BindingContext = null;
                        await Navigation.RemovePopupPageAsync(oPageLoader);

                        // The server's own error text is shown when the call succeeds at HTTP
                        // level but reports a non-success status.
                        string ErrorMessage = JsonDe.ResponseError;

                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        });

                    }

                }
                else
                {
                    BindingContext = null;
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    // A non-2xx HTTP status gets a generic localized message, since no server
                    // error text is read.
                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;

                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                    });



                }
            }
            catch (Exception ex)
            {
                // Exceptions raised before the loader is removed take it off screen; this handler
                // then shows the message.
                try
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                }
                catch (Exception)
                {
                    // The loader was not on screen.
                }
                Settings.Default.ShowError(ex.Message);
            }



        }

        void CancelHandle_Clicked(object sender, EventArgs e)
        {
            BindingContext = null;
            // Not awaited, so the handler returns before the close animation finishes.
            Navigation.PopPopupAsync();
        }

    }
}
