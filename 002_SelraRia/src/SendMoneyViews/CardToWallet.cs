/*
 * Loads a company list for the transaction's country from the GetCompanies endpoint and lets the
 * user pick one as the payment recipient. Each of the two methods follows the same path: show the
 * oPageLoader popup, post the request, store the parsed list in
 * Settings.Default.FilteredCompanies, then open a merchant picker. A pick copies recipient details
 * into the shared oTransactionSummary and opens a SummaryPopup, and choosing Continue there calls
 * goPaySelraRiaUser. A non-success status clears all popups, shows an error popup and pops this
 * page. An exception removes the loader and reports the exception's message.
 */
using System;
using System.Collections.Generic;
using SelraRia.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Net.Http;
using Newtonsoft.Json;
using SelraRia.Helpers;
using Rg.Plugins.Popup.Extensions;
namespace SelraRia.SendMoneyViews
{
    public partial class CardToWallet : ContentPage
    {

        #region ===================================================      SELRARIA MERCHANT LISTING            =======================================================   


        /// <summary>
        /// Requests the Type "1" list. Because the method is async void, callers cannot await it,
        /// so every failure has to be handled by its own outer catch.
        /// </summary>
        private async void setupSelraRiaMerchant()
        {
            try
            {

                // The loader is pushed first, and each later branch removes it before any other
                // popup is shown.
                await Navigation.PushPopupAsync(oPageLoader, true);
                //RequestData
                string Url = Settings.Default.ApiUrl + "Settings/";
                System.Net.Http.HttpClient httpClient = new System.Net.Http.HttpClient();
                // A response body larger than 256000 bytes makes the read fail, and the outer
                // catch then handles it like any other exception.
                httpClient.MaxResponseContentBufferSize = 256000;
                // The base must end in "Settings/" so that the relative "GetCompanies" resolves to
                // .../Settings/GetCompanies. Without the trailing slash, the Settings segment
                // would be replaced.
                httpClient.BaseAddress = new Uri(Url);

                // These parameters are serialized to one JSON string and sent as the single
                // RequestData form field. Type "1" is the only value that differs from the charity
                // variant.
                var oData = new Dictionary<string, object>
                {
                    { "CountryID", oTransactionSummary.CountryID },
                    { "Type", "1" }
                };

                // The form body pairs device and app identity fields and the user token with
                // RequestData.
                var content = new System.Net.Http.FormUrlEncodedContent(new[]
                    {
                        new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                        new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                        new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                        new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                        new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                        new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                        new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                        new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                        new KeyValuePair<string, string>("RequestData",JsonConvert.SerializeObject(oData)),
                        new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                        new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken)
                    });

                // Only the status code decides the branch, and the body is read only on success.
                var result = await httpClient.PostAsync("GetCompanies", content);

                if (result.IsSuccessStatusCode)
                {
                    // The reply is a JSON envelope whose ResponseData property is itself a JSON
                    // string, so it is deserialized twice.
                    dynamic mResult = JsonConvert.DeserializeObject(await result.Content.ReadAsStringAsync());
                    string responseData = mResult.ResponseData;
                    // The list is kept on Settings.Default rather than passed to the picker, and
                    // the Count check below reads it from there.
                    Settings.Default.FilteredCompanies = JsonConvert.DeserializeObject(responseData);

                    // The summary popup is built before the picker, so the picker's handler reuses
                    // this one instance and its Disappearing handler is attached only once.
                    SummaryPopup oSummaryPopup = new SummaryPopup(oTransactionSummary);

                    oSummaryPopup.Disappearing += async (sender2, e2) =>
                    {
                        // goPaySelraRiaUser runs only when the summary popup closes with
                        // "Continue" as its binding context. Any other value simply ends the flow.
                        if (oSummaryPopup.BindingContext.ToString() == "Continue")
                        {
                            goPaySelraRiaUser();
                        }
                    };

                    // The loader is removed before the picker is pushed so that it does not stay
                    // on top of the picker.
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);

                    // With an empty list no picker or message appears, and the method runs to its
                    // end with the loader already gone.
                    if (Settings.Default.FilteredCompanies.Count > 0)
                    {
                        {
                            SelraRiaMerchantsPopup oSelraRiaMerchantsPopup = new SelraRiaMerchantsPopup(oTransactionSummary);

                            oSelraRiaMerchantsPopup.Disappearing += async (sender2, e2) =>
                            {
                                // The picker leaves the chosen ListItems in its BindingContext.
                                // Null means it was closed without a choice, so nothing further
                                // happens.
                                if (oSelraRiaMerchantsPopup.BindingContext != null)
                                {
                                    ListItems selectedItem = (ListItems)oSelraRiaMerchantsPopup.BindingContext;

                                    // Extra1 becomes the recipient ID, Extra4 the recipient
                                    // country, and Title and Description the name and number. For
                                    // example, Title "Shop" and Description "123" give TypeDetails
                                    // "Shop : 123". The email is cleared and the reference is set
                                    // to "N/A".
                                    oTransactionSummary.RecipientID = selectedItem.Extra1;
                                    oTransactionSummary.BeneficiaryName = selectedItem.Title;
                                    oTransactionSummary.BeneficiaryNumber = selectedItem.Description;
                                    oTransactionSummary.RecipientCountryID = selectedItem.Extra4;
                                    oTransactionSummary.RecipientEmail = "";
                                    oTransactionSummary.PaymentReference = "N/A";
                                    oTransactionSummary.TypeDetails = selectedItem.Title + " : " + selectedItem.Description;

                                    // The popup was built with the same summary object, and it is
                                    // assigned again after the edits. AppShowReference is set true
                                    // before the popup is shown.
                                    oSummaryPopup.mTransactionSummary = oTransactionSummary;
                                    Settings.Default.AppShowReference = true;

                                    // The summary is pushed from inside the picker's Disappearing
                                    // handler, so it opens only after the picker has closed.
                                    await Navigation.PushPopupAsync(oSummaryPopup, true);
                                }
                            };

                            await Navigation.PushPopupAsync(oSelraRiaMerchantsPopup, true);
                        }
                        // This return is reached only after the picker has been pushed. Without
                        // it, control would reach the method's end anyway.
                        return;
                    }

                }
                else
                {
                    {
                        // On a non-success status the loader is removed before any error UI is
                        // shown.
                        await Navigation.RemovePopupPageAsync(oPageLoader, true);
                        string ErrorMessage = Resx.AppResources.Wewereunabletoprocesthisrequest;
                        // The popup and navigation calls are sent to the main thread as one
                        // sequence.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            try
                            {
                                // A failure here is ignored so that the error popup is still
                                // shown.
                                await Navigation.PopAllPopupAsync(true);
                            }
                            catch (Exception)
                            {

                            }

                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);
                            // After the error popup is pushed, this page itself is popped from the
                            // navigation stack.
                            await Navigation.PopAsync();

                        });
                    }

                }
            }
            catch (Exception error)
            {
                // Any exception, including network failure, timeout or the buffer limit, removes
                // the loader popup if it is still shown, then shows its message.
                try
                {
                    // The loader may already have been removed on the success path, so a failure
                    // here is swallowed.
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);
                }
                catch (Exception)
                {

                }
                Settings.Default.ShowError(error.Message);
            }

        }

        #endregion  

        #region ===================================================      SELRARIA MERCHANT LISTING            =======================================================   


        /// <summary>
        /// Same flow as setupSelraRiaMerchant but requests Type "2", the charity list; keep the two
        /// in step when either changes.
        /// </summary>
        private async void setupNGOSelraRiaMerchant()
        {
            // The only difference is the Type "2" request value. The loader, picker, summary and
            // error handling match the method above step for step.
            try
            {

                await Navigation.PushPopupAsync(oPageLoader, true);
                //RequestData
                string Url = Settings.Default.ApiUrl + "Settings/";
                System.Net.Http.HttpClient httpClient = new System.Net.Http.HttpClient();
                httpClient.MaxResponseContentBufferSize = 256000;
                httpClient.BaseAddress = new Uri(Url);

                // Type "2" selects the charity list. CountryID still comes from
                // oTransactionSummary.
                var oData = new Dictionary<string, object>
                {
                    { "CountryID", oTransactionSummary.CountryID },
                    { "Type", "2" }
                };

                var content = new System.Net.Http.FormUrlEncodedContent(new[]
                    {
                        new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                        new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                        new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                        new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                        new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                        new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                        new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                        new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                        new KeyValuePair<string, string>("RequestData",JsonConvert.SerializeObject(oData)),
                        new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                        new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken)
                    });

                var result = await httpClient.PostAsync("GetCompanies", content);

                if (result.IsSuccessStatusCode)
                {
                    dynamic mResult = JsonConvert.DeserializeObject(await result.Content.ReadAsStringAsync());
                    string responseData = mResult.ResponseData;
                    // This overwrites the same shared FilteredCompanies that the merchant list
                    // uses, so whichever method ran last decides what the picker shows.
                    Settings.Default.FilteredCompanies = JsonConvert.DeserializeObject(responseData);

                    SummaryPopup oSummaryPopup = new SummaryPopup(oTransactionSummary);

                    oSummaryPopup.Disappearing += async (sender2, e2) =>
                    {
                        // As above, payment proceeds only when the summary popup closes with
                        // "Continue".
                        if (oSummaryPopup.BindingContext.ToString() == "Continue")
                        {
                            goPaySelraRiaUser();
                        }
                    };

                    await Navigation.RemovePopupPageAsync(oPageLoader, true);

                    // An empty charity list ends the flow silently after the loader has been
                    // removed.
                    if (Settings.Default.FilteredCompanies.Count > 0)
                    {
                        {
                            SelraRiaMerchantsPopup oSelraRiaMerchantsPopup = new SelraRiaMerchantsPopup(oTransactionSummary);

                            oSelraRiaMerchantsPopup.Disappearing += async (sender2, e2) =>
                            {
                                // A null binding context means the picker was dismissed and no
                                // recipient is set.
                                if (oSelraRiaMerchantsPopup.BindingContext != null)
                                {
                                    ListItems selectedItem = (ListItems)oSelraRiaMerchantsPopup.BindingContext;

                                    // This is the same field mapping as the merchant flow, with
                                    // RecipientEmail cleared and PaymentReference set to "N/A".
                                    oTransactionSummary.RecipientID = selectedItem.Extra1;
                                    oTransactionSummary.BeneficiaryName = selectedItem.Title;
                                    oTransactionSummary.BeneficiaryNumber = selectedItem.Description;
                                    oTransactionSummary.RecipientCountryID = selectedItem.Extra4;
                                    oTransactionSummary.RecipientEmail = "";
                                    oTransactionSummary.PaymentReference = "N/A";
                                    oTransactionSummary.TypeDetails = selectedItem.Title + " : " + selectedItem.Description;

                                    oSummaryPopup.mTransactionSummary = oTransactionSummary;
                                    Settings.Default.AppShowReference = true;

                                    // The summary shows only after the picker has closed, because
                                    // it is pushed from the picker's Disappearing handler.
                                    await Navigation.PushPopupAsync(oSummaryPopup, true);
                                }
                            };

                            await Navigation.PushPopupAsync(oSelraRiaMerchantsPopup, true);
                        }
                        return;
                    }

                }
                else
                {
                    {
                        await Navigation.RemovePopupPageAsync(oPageLoader, true);
                        string ErrorMessage = Resx.AppResources.Wewereunabletoprocesthisrequest;
                        // The error popup and the page pop run in order on the main thread. A
                        // failure while clearing popups is ignored.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            try
                            {
                                await Navigation.PopAllPopupAsync(true);
                            }
                            catch (Exception)
                            {

                            }

                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);
                            // The page is popped after the error popup has been pushed.
                            await Navigation.PopAsync();

                        });
                    }

                }
            }
            catch (Exception error)
            {
                try
                {
                    // This is swallowed for the same reason as in the merchant flow: the loader
                    // may already be gone.
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);
                }
                catch (Exception)
                {

                }
                // Only the exception's message reaches the user.
                Settings.Default.ShowError(error.Message);
            }

        }

        #endregion  
    }
}
