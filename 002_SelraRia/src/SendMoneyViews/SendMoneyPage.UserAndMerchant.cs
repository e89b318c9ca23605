/*
 * Lets the user pick a payee for a send-money transaction, either another app user from their
 * account contacts or a merchant of the transaction's country, and then confirm it. Each method
 * shows the shared oPageLoader popup, posts a form of device and token fields to the API, and on
 * success stores the returned data in Settings.Default. It then pushes a list popup whose
 * Disappearing handler copies the chosen ListItems into the shared oTransactionSummary and pushes
 * a SummaryPopup, and a Continue result from that popup calls goPaySelraRiaUser. Failures remove
 * the loader and show an error popup or ShowError.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using SelraRia.Resx;
using SelraRia.Views;
using System.Net.Http;
using Rg.Plugins.Popup.Extensions;
using Newtonsoft.Json;
using SelraRia.DataModel;
using Xamarin.Essentials;
using SelraRia.Helpers;
using Rg.Plugins.Popup.Services;
using Plugin.Iconize;
using Plugin.Share;
using Plugin.Share.Abstractions;

namespace SelraRia.SendMoneyViews
{
    public partial class SendMoneyPage : ContentPage
    {
        /// <summary>
        /// Loads the user's contacts from User/GetAccounts and then opens the friends popup. It is
        /// async void, so callers cannot await it, and every exception must be caught inside or it
        /// would escape to the UI thread.
        /// </summary>
        private async void setupSelraRiaUser()
        {
            try
            {
                await Navigation.PushPopupAsync(oPageLoader, true);



                // The trailing slash matters: the relative path GetAccounts then resolves to
                // ApiUrl + "User/GetAccounts", whereas without it the last segment of the base
                // would be replaced.
                string BaseUrl = Settings.Default.ApiUrl + "User/";

                HttpClient mHttpClient = new HttpClient();
                // Responses larger than 256000 bytes make the request throw, which lands in the
                // catch block below.
                mHttpClient.MaxResponseContentBufferSize = 256000;
                mHttpClient.BaseAddress = new Uri(BaseUrl);

                // GetAccounts needs no request payload, but the RequestData key is still sent with
                // an empty value.
                var mRequestData = "";

                var mApiParameters = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                    new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersion",Settings.Default.AppVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersionName",Settings.Default.AppBuild),
                    new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceLanguage",Settings.Default.DeviceLanguage),
                    new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                    new KeyValuePair<string, string>("RequestData", mRequestData),
                    new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                    new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken)
                });

                var mResultsData = await mHttpClient.PostAsync("GetAccounts", mApiParameters);
                if (mResultsData.IsSuccessStatusCode)
                {
                    // The body is parsed without a fixed type, so a missing ResponseStatus or
                    // Friends field only shows up at run time as an exception handled by the outer
                    // catch.
                    dynamic mData = JsonConvert.DeserializeObject(await mResultsData.Content.ReadAsStringAsync());
                    if (mData.ResponseStatus == "success")
                    {
                        // AppShowReference is cleared here and set again only once a contact is
                        // chosen.
                        Settings.Default.UserFriends = mData.Friends;
                        Settings.Default.AppShowReference = false;
                        // The summary popup is built before the list popup so that the list's
                        // Disappearing handler can fill and push this same instance.
                        SummaryPopup oSummaryPopup = new SummaryPopup(oTransactionSummary);
                        oSummaryPopup.Disappearing += async (sender2, e2) =>
                        {
                            // The popup reports its outcome through BindingContext; only the text
                            // Continue moves on to payment, and any other value just closes it.
                            if (oSummaryPopup.BindingContext.ToString() == "Continue")
                            {
                                goPaySelraRiaUser();
                            }
                        };


                        // The loader is removed before the friends popup is pushed, so the two are
                        // never on the popup stack together.
                        await Navigation.RemovePopupPageAsync(oPageLoader, true);
                        SelraRiaFriendsPopup oSelraRiaFriendsPopup = new SelraRiaFriendsPopup(oTransactionSummary);
                        oSelraRiaFriendsPopup.Disappearing += async (sender2, e2) =>
                        {
                            // A null BindingContext means the popup closed with no contact chosen,
                            // and nothing more happens.
                            if (oSelraRiaFriendsPopup.BindingContext != null)
                            {
                                ListItems tSelected = (ListItems)oSelraRiaFriendsPopup.BindingContext;
                                oTransactionSummary.RecipientID = tSelected.Extra1;
                                oTransactionSummary.BeneficiaryName = tSelected.Title;
                                oTransactionSummary.BeneficiaryNumber = tSelected.Description;
                                oTransactionSummary.RecipientCountryID = tSelected.Extra4;
                                oTransactionSummary.RecipientEmail = "";
                                oTransactionSummary.PaymentReference = "N/A";
                                // A title T and description D give the display text "T : D".
                                oTransactionSummary.TypeDetails = tSelected.Title + " : " + tSelected.Description;
                                oSummaryPopup.mTransactionSummary = oTransactionSummary;
                                Settings.Default.AppShowReference = true;
                                // This push runs after the friends popup has already closed, so
                                // the summary appears in its place.
                                await Navigation.PushPopupAsync(oSummaryPopup, true);
                            }
                        };
                        await Navigation.PushPopupAsync(oSelraRiaFriendsPopup, true);
                    }
                    else
                    {
                        await Navigation.RemovePopupPageAsync(oPageLoader, true);
                        string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                        // The error popup is shown on the main thread. Clearing the popup stack
                        // can throw, and that exception is ignored so the error popup is still
                        // pushed.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            try
                            {
                                await Navigation.PopAllPopupAsync(true);
                            }
                            catch (Exception) { }
                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);
                        });

                    }

                }
                else
                {
                    // A non-success HTTP status is reported the same way as a non-success
                    // ResponseStatus.
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);
                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            await Navigation.PopAllPopupAsync(true);
                        }
                        catch (Exception) { }
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);
                    });

                }
            }
            catch (Exception Ex)
            {
                // The loader is removed if it is still shown. Only ShowError reports the failure.
                try
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);
                }
                catch (Exception) { }
                Settings.Default.ShowError(Ex.Message);
            }
        }


        /// <summary>
        /// Same popup chain as setupSelraRiaUser, but with the country's merchants from
        /// GetCompanies instead of the user's contacts.
        /// </summary>
        private async void setupSelraRiaMerchant()
        {
            try
            {
                await Navigation.PushPopupAsync(oPageLoader, true);
                // The request goes to ApiUrl + "Settings/GetCompanies".
                string BaseUrl = Settings.Default.ApiUrl + "Settings/";
                HttpClient mHttpClient = new HttpClient();
                mHttpClient.MaxResponseContentBufferSize = 256000;
                mHttpClient.BaseAddress = new Uri(BaseUrl);
                // RequestData carries a JSON object of the country and the fixed Type "1"; for
                // instance a string CountryID of "5" serializes as {"CountryID":"5","Type":"1"}.
                var mDictionaryData = new Dictionary<string, Object>();
                mDictionaryData.Add("CountryID", oTransactionSummary.CountryID);
                mDictionaryData.Add("Type", "1");
                
                string mSerializedData = JsonConvert.SerializeObject(mDictionaryData);
                var mRequestData = mSerializedData;
                var mApiParameters = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                    new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersion",Settings.Default.AppVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersionName",Settings.Default.AppBuild),
                    new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceLanguage",Settings.Default.DeviceLanguage),
                    new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                    new KeyValuePair<string, string>("RequestData", mRequestData),
                    new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                    new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken)
                });
                var mResultsData = await mHttpClient.PostAsync("GetCompanies", mApiParameters);
                if (mResultsData.IsSuccessStatusCode) 
                {
                    dynamic mData = JsonConvert.DeserializeObject(await mResultsData.Content.ReadAsStringAsync());
                    // ResponseData is itself a JSON string, so it is read as text first and
                    // deserialized a second time into the merchant list.
                    string tFormated = mData.ResponseData;
                    Settings.Default.FilteredCompanies = JsonConvert.DeserializeObject(tFormated);
                    
                    // The summary popup is again built up front, with the same Continue check
                    // leading to goPaySelraRiaUser.
                    SummaryPopup oSummaryPopup = new SummaryPopup(oTransactionSummary);
                    oSummaryPopup.Disappearing += async (sender2, e2) =>
                    {
                        if (oSummaryPopup.BindingContext.ToString() == "Continue")
                        {
                            goPaySelraRiaUser();
                        }
                    };


                    await Navigation.RemovePopupPageAsync(oPageLoader, true);

                    
                    // With an empty merchant list the loader has already been removed and no popup
                    // follows, so the user stays on the page with no message.
                    if (Settings.Default.FilteredCompanies.Count > 0)
                    {
                        SelraRiaMerchantsPopup oSelraRiaMerchantsPopup = new SelraRiaMerchantsPopup(oTransactionSummary);
                        oSelraRiaMerchantsPopup.Disappearing += async (sender2, e2) =>
                        {
                            // As with contacts, a chosen merchant's Extra1, Title, Description and
                            // Extra4 fill the recipient fields, and the email and reference are
                            // reset.
                            if (oSelraRiaMerchantsPopup.BindingContext != null)
                            {
                                ListItems tSelected = (ListItems)oSelraRiaMerchantsPopup.BindingContext;
                                oTransactionSummary.RecipientID = tSelected.Extra1;
                                oTransactionSummary.BeneficiaryName = tSelected.Title;
                                oTransactionSummary.BeneficiaryNumber = tSelected.Description;
                                oTransactionSummary.RecipientCountryID = tSelected.Extra4;
                                oTransactionSummary.RecipientEmail = "";
                                oTransactionSummary.PaymentReference = "N/A";
                                oTransactionSummary.TypeDetails = tSelected.Title + " : " + tSelected.Description;
                                oSummaryPopup.mTransactionSummary = oTransactionSummary;
                                Settings.Default.AppShowReference = true;
                                await Navigation.PushPopupAsync(oSummaryPopup, true);
                            }
                        };
                        await Navigation.PushPopupAsync(oSelraRiaMerchantsPopup, true);
                    }
                }
                else
                {
                    // Unlike the contacts path, a failed status here also pops the send-money page
                    // after the error popup is shown.
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);
                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            await Navigation.PopAllPopupAsync(true);
                        }
                        catch (Exception) { }
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);
                        // PopAsync removes this page from the navigation stack, returning the user
                        // to the previous screen.
                        await Navigation.PopAsync();
                    });

                }
            }
            catch (Exception Ex)
            {
                // The loader removal is wrapped in its own try so that a loader that is already
                // gone does not keep ShowError from running.
                try { await Navigation.RemovePopupPageAsync(oPageLoader); } catch (Exception) { }
                Settings.Default.ShowError(Ex.Message);
            }
        }
    }
}
