/*
 * These members fetch a country's company list from the Settings/GetCompanies endpoint and lead
 * the user through picking a merchant, confirming a summary, and then paying. Each method shows
 * the oPageLoader popup and posts a form-encoded envelope whose RequestData field carries the JSON
 * filter. It stores the parsed list in Settings.Default.FilteredCompanies and removes the loader.
 * It then shows a merchant popup whose close fills oTransactionSummary and opens the summary
 * popup, whose close may call goPaySelraRiaUser. An HTTP failure shows an error popup and leaves
 * the page, while an exception reports its message through Settings.Default.ShowError.
 */
using SelraRia.DataModel;
using SelraRia.Helpers;
using SelraRia.Resx;
using SelraRia.Views;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.SendMoneyViews
{
    public partial class WalletToCard : ContentPage
    {
        /// <summary>
        /// Requests Type "1" companies for the summary's CountryID. Because it is async void,
        /// callers cannot await it or see its exceptions, so every failure has to be handled
        /// inside, which the outer catch does.
        /// </summary>
        private async void setupSelraRiaMerchant()
        {
            try
            {
                // The loader goes up before any request, so each later path (success, HTTP
                // failure, exception) must take it down again.
                await this.Navigation.PushPopupAsync(oPageLoader);
                // 
                // request data
                // 
                Dictionary<string, object> keyValues2 = new Dictionary<string, object>();
                // This inner payload is serialized to JSON and travels as the single RequestData
                // form field, e.g. {"CountryID":…,"Type":"1"} inside a form-encoded body.
                keyValues2.Add("CountryID", oTransactionSummary.CountryID);
                keyValues2.Add("Type", "1");
                var requestData2 = JsonConvert.SerializeObject(keyValues2);
                // The outer envelope is built from Settings.Default values. Dictionary.Add throws
                // on a duplicate key, so each field name can appear only once.
                Dictionary<string, string> keyValues = new Dictionary<string, string>();
                keyValues.Add("DevicePlatform", Settings.Default.DevicePlatform);
                keyValues.Add("DeviceVersion", Settings.Default.DeviceVersion);
                keyValues.Add("SelraRiaAppVersion", Settings.Default.AppVersion);
                keyValues.Add("SelraRiaAppVersionName", Settings.Default.AppBuild);
                keyValues.Add("DeviceKey", Settings.Default.DeviceKey);
                keyValues.Add("DeviceToken", Settings.Default.DeviceKey);
                keyValues.Add("DeviceLanguage", Settings.Default.DeviceLanguage);
                keyValues.Add("DeviceID", Settings.Default.DeviceID);
                keyValues.Add("RequestData", requestData2);
                keyValues.Add("UserToken", Settings.Default.UserToken);
                keyValues.Add("SessionToken", Settings.Default.UserToken);
                // 
                // request
                // 
                HttpClient client = new HttpClient();
                // A response body larger than 256000 bytes makes PostAsync fail while buffering,
                // and that failure lands in the outer catch.
                client.MaxResponseContentBufferSize = 256000;
                // The trailing slash makes the relative "GetCompanies" resolve to ApiUrl +
                // "Settings/GetCompanies". Without it, Uri resolution would replace the last path
                // segment.
                string BaseURL = Settings.Default.ApiUrl + "Settings/";
                client.BaseAddress = new Uri(BaseURL);
                HttpResponseMessage response2 = await client.PostAsync("GetCompanies", new FormUrlEncodedContent(keyValues));
                if (response2.IsSuccessStatusCode)
                {
                    // The reply is an envelope whose ResponseData holds a JSON string, so the
                    // payload is parsed twice. If ResponseData is not a string, the dynamic
                    // assignment throws and is caught below.
                    dynamic jsonObject4 = JsonConvert.DeserializeObject(await response2.Content.ReadAsStringAsync());
                    string AppCompanies = jsonObject4.ResponseData;
                    // This global list is overwritten on every call. The Count check below relies
                    // on the parsed value exposing Count.
                    Settings.Default.FilteredCompanies = JsonConvert.DeserializeObject(AppCompanies);
                    // The summary popup is built now but only shown after a merchant is chosen.
                    // Its close continues to payment only when its BindingContext text is
                    // "Continue"; any other close ends the flow.
                    SummaryPopup oSummaryPopup = new SummaryPopup(oTransactionSummary);
                    oSummaryPopup.Disappearing += async (sender2, e2) =>
                    {
                        if (oSummaryPopup.BindingContext.ToString() == "Continue")
                        {
                            goPaySelraRiaUser();
                        }
                    };
                    // The loader is removed before any further popup is pushed.
                    await this.Navigation.RemovePopupPageAsync(oPageLoader);
                    // With an empty list no popup appears, and the method ends with the user still
                    // on this page.
                    if (Settings.Default.FilteredCompanies.Count != 0)
                    {
                        SelraRiaMerchantsPopup oSelraRiaMerchantsPopup = new SelraRiaMerchantsPopup(oTransactionSummary);
                        oSelraRiaMerchantsPopup.Disappearing += async (sender2, e2) =>
                        {
                            // A null BindingContext means the popup closed without a choice, and
                            // the summary is left unchanged.
                            if (oSelraRiaMerchantsPopup.BindingContext != null)
                            {
                                // The chosen item supplies the recipient. Extra1 becomes
                                // RecipientID and Extra4 becomes RecipientCountryID; a Title of
                                // "Shop" with Description "123" gives TypeDetails "Shop : 123".
                                ListItems i = (ListItems)oSelraRiaMerchantsPopup.BindingContext;
                                oTransactionSummary.RecipientID = i.Extra1;
                                oTransactionSummary.BeneficiaryName = i.Title;
                                oTransactionSummary.BeneficiaryNumber = i.Description;
                                oTransactionSummary.RecipientCountryID = i.Extra4;
                                oTransactionSummary.RecipientEmail = "";
                                oTransactionSummary.PaymentReference = "N/A";
                                oTransactionSummary.TypeDetails = $"{i.Title} : {i.Description}";
                                // The filled summary is assigned to the popup built earlier, and
                                // AppShowReference is set before that popup is shown.
                                oSummaryPopup.mTransactionSummary = oTransactionSummary;
                                Settings.Default.AppShowReference = true;
                                await this.Navigation.PushPopupAsync(oSummaryPopup);
                            }
                        };
                        // Only the merchant popup is pushed here; the summary popup appears from
                        // this popup's Disappearing handler.
                        await this.Navigation.PushPopupAsync(oSelraRiaMerchantsPopup);
                    }
                }
                else
                {
                    // On a non-success status the loader is removed first, before the error is
                    // shown.
                    await this.Navigation.RemovePopupPageAsync(oPageLoader);
                    var ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    // On the main thread this clears any popups (ignoring failures), shows the
                    // error, and pops this page off the navigation stack.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try { await this.Navigation.PopAllPopupAsync(); } catch (Exception) { }
                        await this.Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        await this.Navigation.PopAsync();
                    });
                }
            }
            catch (Exception error)
            {
                // The removal is guarded because the loader may already be gone if the exception
                // came after the success path removed it.
                try { await this.Navigation.RemovePopupPageAsync(oPageLoader); } catch (Exception) { }
                // Only the exception's message text reaches the user.
                Settings.Default.ShowError(error.Message);
            }
        }

        /// <summary>
        /// Same flow as setupSelraRiaMerchant, but requests Type "2" merchants. Keep the two in
        /// step when changing either one.
        /// </summary>
        private async void setupNGOSelraRiaMerchant()
        {
            // The failure handling is the same as in the Type "1" flow: HTTP errors leave the
            // page, and exceptions show their message.
            try
            {
                await this.Navigation.PushPopupAsync(oPageLoader);
                // 
                // request data
                // 
                Dictionary<string, object> keyValues2 = new Dictionary<string, object>();
                keyValues2.Add("CountryID", oTransactionSummary.CountryID);
                // The Type value is the only difference in what is sent.
                keyValues2.Add("Type", "2");
                var requestData2 = JsonConvert.SerializeObject(keyValues2);
                Dictionary<string, string> keyValues = new Dictionary<string, string>();
                keyValues.Add("DevicePlatform", Settings.Default.DevicePlatform);
                keyValues.Add("DeviceVersion", Settings.Default.DeviceVersion);
                keyValues.Add("SelraRiaAppVersion", Settings.Default.AppVersion);
                keyValues.Add("SelraRiaAppVersionName", Settings.Default.AppBuild);
                keyValues.Add("DeviceKey", Settings.Default.DeviceKey);
                keyValues.Add("DeviceToken", Settings.Default.DeviceKey);
                keyValues.Add("DeviceLanguage", Settings.Default.DeviceLanguage);
                keyValues.Add("DeviceID", Settings.Default.DeviceID);
                keyValues.Add("RequestData", requestData2);
                keyValues.Add("UserToken", Settings.Default.UserToken);
                keyValues.Add("SessionToken", Settings.Default.UserToken);
                // 
                // request
                // 
                HttpClient client = new HttpClient();
                client.MaxResponseContentBufferSize = 256000;
                string BaseURL = Settings.Default.ApiUrl + "Settings/";
                client.BaseAddress = new Uri(BaseURL);
                HttpResponseMessage response2 = await client.PostAsync("GetCompanies", new FormUrlEncodedContent(keyValues));
                if (response2.IsSuccessStatusCode)
                {
                    dynamic jsonObject4 = JsonConvert.DeserializeObject(await response2.Content.ReadAsStringAsync());
                    string AppCompanies = jsonObject4.ResponseData;
                    // This writes the same shared FilteredCompanies as the Type "1" flow, so the
                    // list from whichever call ran last is the one kept.
                    Settings.Default.FilteredCompanies = JsonConvert.DeserializeObject(AppCompanies);
                    SummaryPopup oSummaryPopup = new SummaryPopup(oTransactionSummary);
                    oSummaryPopup.Disappearing += async (sender2, e2) =>
                    {
                        if (oSummaryPopup.BindingContext.ToString() == "Continue")
                        {
                            // Confirmation leads to the same goPaySelraRiaUser call used for Type
                            // "1" merchants.
                            goPaySelraRiaUser();
                        }
                    };
                    await this.Navigation.RemovePopupPageAsync(oPageLoader);
                    // An empty Type "2" list likewise ends silently with the loader removed.
                    if (Settings.Default.FilteredCompanies.Count != 0)
                    {
                        SelraRiaMerchantsPopup oSelraRiaMerchantsPopup = new SelraRiaMerchantsPopup(oTransactionSummary);
                        oSelraRiaMerchantsPopup.Disappearing += async (sender2, e2) =>
                        {
                            if (oSelraRiaMerchantsPopup.BindingContext != null)
                            {
                                // The item fields map onto the summary exactly as in the Type "1"
                                // flow.
                                ListItems i = (ListItems)oSelraRiaMerchantsPopup.BindingContext;
                                oTransactionSummary.RecipientID = i.Extra1;
                                oTransactionSummary.BeneficiaryName = i.Title;
                                oTransactionSummary.BeneficiaryNumber = i.Description;
                                oTransactionSummary.RecipientCountryID = i.Extra4;
                                oTransactionSummary.RecipientEmail = "";
                                oTransactionSummary.PaymentReference = "N/A";
                                oTransactionSummary.TypeDetails = $"{i.Title} : {i.Description}";
                                oSummaryPopup.mTransactionSummary = oTransactionSummary;
                                Settings.Default.AppShowReference = true;
                                await this.Navigation.PushPopupAsync(oSummaryPopup);
                            }
                        };
                        // The merchant popup is the entry point; confirmation follows from its
                        // close.
                        await this.Navigation.PushPopupAsync(oSelraRiaMerchantsPopup);
                    }
                }
                else
                {
                    await this.Navigation.RemovePopupPageAsync(oPageLoader);
                    var ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // Failures while clearing popups are ignored, so the error popup is still
                        // shown.
                        try { await this.Navigation.PopAllPopupAsync(); } catch (Exception) { }
                        await this.Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        await this.Navigation.PopAsync();
                    });
                }
            }
            catch (Exception error)
            {
                // The guard covers a loader that was already removed before the exception was
                // thrown.
                try { await this.Navigation.RemovePopupPageAsync(oPageLoader); } catch (Exception) { }
                Settings.Default.ShowError(error.Message);
            }
        }

    }
}
