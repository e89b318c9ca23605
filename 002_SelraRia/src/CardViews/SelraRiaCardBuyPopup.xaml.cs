/*
 * Collects a buyer's name, phone number, address and country in a popup and posts a card purchase
 * order to the web API's AppTransactions/BuyCard endpoint. The constructor stores the
 * TransactionSummary it is given. OnAppearing shows that summary's product logo, the country
 * picker overwrites its country ID and dialling code, and the continue handler reads those values
 * to build the order. A single loader popup is shown over the network call and while the picker
 * opens. On success a message popup is shown and, once it closes, this popup is closed too;
 * failures show an error popup.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Xamarin.Forms;

using System.Net.Http;
using Newtonsoft.Json;
using SelraRia.Resx;

using Newtonsoft.Json.Linq;
using Plugin.SecureStorage;



using Xamarin.Essentials;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Services;
using SelraRia.Views;
using SelraRia.SettingViews;
using SelraRia.Helpers;
using SelraRia.DataModel;
using Xamarin.Forms.Xaml;

namespace SelraRia.CardViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelraRiaCardBuyPopup : PopupPage
    {
        /// <summary>
        /// One loader instance is shared by the continue and country handlers, so the error path
        /// can test whether this exact page is still on the popup stack.
        /// </summary>
        PageLoader oPageLoader = new PageLoader();
        public SelraRia.DataModel.TransactionSummary mTransactionSummary = new TransactionSummary();

        public SelraRiaCardBuyPopup(TransactionSummary oTransactionSummary)
        {
            try
            {
                InitializeComponent();
                mTransactionSummary = oTransactionSummary;
            }
            catch (Exception ex)
            {
                // If InitializeComponent throws, the summary is never assigned and the field keeps
                // its default empty instance.
                Settings.Default.ShowError(ex.Message);
            }
        }
        protected override void OnAppearing()
        {
            try
            {
                base.OnAppearing();
                // BindingContext serves as a status marker here: it is null until an order
                // succeeds, when it is set to "Completed".
                this.BindingContext = null;
                OperatorLogo.Source = mTransactionSummary.ProductLogo;

            }
            catch (Exception ex)
            {
                Settings.Default.ShowError(ex.Message);
            }
        }
        private async void ContinueHandle_Clicked(object sender, EventArgs e)
        {
            try
            {
                // The typed number loses all of its leading zeros before the country code is
                // prepended. For example, code "44" and input "07123" give "447123". A null text
                // throws here, before the loader is shown.
                string strTelephoneNo = mTransactionSummary.CountryPhoneCode + txtTelephoneNumber.Text.TrimStart('0') ;

                await Navigation.PushPopupAsync(oPageLoader);

                string WebAPIUrl = Settings.Default.ApiUrl + "AppTransactions/";
                HttpClient client = new HttpClient();
                // A response larger than 256000 bytes makes the read fail, and the catch below
                // reports that failure.
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(WebAPIUrl);
                //RequestData
                var strRequestData = JsonConvert.SerializeObject(new Dictionary<string, object>
                    {
                        { "ProductID",mTransactionSummary.ProductID},
                        { "PhoneNumber",strTelephoneNo},
                        { "Name",txtName.Text},
                        { "Surname",txtName.Text},
                        { "CountryID",mTransactionSummary.CountryID},
                        { "Province","N/A"},
                        { "AddressOne",txtAddress1.Text},
                        { "AddressTwo",""},
                        { "PostalCode",txtAddress3.Text},
                    });

                // The body is form-url-encoded, and the device and session values are read from
                // Settings at the moment of the call.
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
                        new KeyValuePair<string, string>("RequestData", strRequestData),
                        new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                        new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken)

                    });

                // The relative "BuyCard" resolves against a base that ends in a slash, giving
                // ApiUrl + "AppTransactions/BuyCard". Without that slash, "AppTransactions" would
                // be replaced rather than extended.
                HttpResponseMessage response = await client.PostAsync("BuyCard", content);
                // The loader is removed before the status is checked, so it goes away on both
                // success and failure paths. If PostAsync throws, the catch below removes it.
                await Navigation.RemovePopupPageAsync(oPageLoader);
                if (response.IsSuccessStatusCode)//All Good
                {
                    var strResultS = await response.Content.ReadAsStringAsync();

                    // The payload is read dynamically. If ResponseStatus is absent, the comparison
                    // with "success" is false and the server's ResponseError is shown.
                    dynamic JsonDe = JsonConvert.DeserializeObject(strResultS);

                    if (JsonDe.ResponseStatus == "success")
                    {

                        string strResult = JsonDe.ResponseData;
                        JsonConvert.DeserializeObject(strResult);
 
                        this.BindingContext = "Completed";

                        SuccessMessagePopup oPopup = new SuccessMessagePopup("Your Order has been received, we will fulfil your order within 3 days!");
                        // Closing the success message also closes this popup. The close is
                        // marshalled to the main thread because it is a navigation call.
                        oPopup.Disappearing += async (sender2, e2) =>
                        {
                            try
                            {
                                Device.BeginInvokeOnMainThread(ClosePopup);
                            }
                            catch (Exception ex2)
                            {

                            }
                        };
                        await Navigation.PushPopupAsync(oPopup);
                     }
                    else
                    {
                        this.BindingContext = null;

                        string ErrorMessage = JsonDe.ResponseError;


                        // Pushing the error popup is queued on the main thread, since this code
                        // runs after several awaits.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        });
                    }
                }
                else
                {
                    this.BindingContext = null;

                    // For a non-success HTTP status, a localized generic message is shown rather
                    // than any server text.
                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;


                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                    });
                }
            }
            catch (Exception ex)
            {
                // The loader is removed only if it is still shown, because the exception may come
                // before it was pushed or after it was removed.
                if (PopupNavigation.Instance.PopupStack.Contains(oPageLoader))
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                Settings.Default.ShowError(ex.Message);
            }
        }

        async void goCheckUserDetails(string strTelephoneNo)
        {

        }
        private void CancelHandle_Clicked(object sender, EventArgs e)
        {
            try
            {
                this.BindingContext = null;
                // This pops the topmost popup, which is this page when nothing is stacked above
                // it.
                Navigation.PopPopupAsync(true);
            }
            catch (Exception ex)
            {
                Settings.Default.ShowError(ex.Message);
            }
        }

        public async void Country_Clicked(object sender, EventArgs e)
        {
            try
            {
                await Navigation.PushPopupAsync(oPageLoader);

                CountryPopup oCountryPage = new CountryPopup(CountryFeatures.All);
                // When the picker closes, its BindingContext is read as the chosen ListItems.
                // Title fills the country box, Extra2 becomes the CountryID and Description
                // becomes the dialling code.
                oCountryPage.Disappearing += (sender2, e2) =>
                {
                    var item = (ListItems)oCountryPage.BindingContext;
                    txtPickCountry.Text = item.Title;
                    // Overwrites the CountryID and dialling code given in the constructor, so the
                    // order uses the picked country.
                    mTransactionSummary.CountryID = item.Extra2;
                    mTransactionSummary.CountryPhoneCode = item.Description;
                };
                // The picker is pushed on top of the loader, and the loader is then removed from
                // beneath it.
                await Navigation.PushPopupAsync(oCountryPage);//
                await Navigation.RemovePopupPageAsync(oPageLoader);
            }
            catch (Exception ex)
            {
                Settings.Default.ShowError(ex.Message);
            }
        }


        /// <summary>
        /// Pops the topmost popup. It runs after the success message has disappeared, so this page
        /// is the one closed.
        /// </summary>
        async void ClosePopup()
        {
            await Navigation.PopPopupAsync();
        }
    }

}
