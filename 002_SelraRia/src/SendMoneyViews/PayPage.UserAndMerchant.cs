/*
 * Picks a payment recipient, either one of the user's friend accounts or a merchant, and hands the
 * filled-in transaction summary to a confirmation popup. setupSelraRiaUser and
 * setupSelraRiaMerchant each show the loader popup, post device and token form fields to the API,
 * store the result in Settings, then push a picker popup. When the picker closes with a selection,
 * its ListItems fields are copied into the shared oTransactionSummary and SummaryPopup is pushed.
 * PaySelraRiaFriend skips the request and fills the summary from oFriend. In all three methods,
 * goPaySelraRiaUser runs only when SummaryPopup closes with a BindingContext of "Continue".
 */
using PayPal.Forms;
using PayPal.Forms.Abstractions;
using SelraRia.DataModel;
using SelraRia.Helpers;
using SelraRia.Resx;
using SelraRia.Views;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing.Net.Mobile.Forms;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Plugin.Media;
using Plugin.Media.Abstractions;

namespace SelraRia.SendMoneyViews
{
    public partial class PayPage : ContentPage
    {
        /// <summary>
        /// Being async void, the caller cannot await it, and exceptions after an await cannot reach
        /// the caller, so the method catches everything itself.
        /// </summary>
        private async void setupSelraRiaUser() 
        {
            try
            {
                // The loader is pushed first; the success, failure and exception branches each
                // remove it before showing anything else.
                await Navigation.PushPopupAsync(oPageLoader);

                var baseAddress = Settings.Default.ApiUrl + "User/";

                // A new client is built per call. Its 256000-byte buffer limit makes a larger
                // response throw, which the outer catch reports through ShowError.
                var httpClient = new HttpClient();
                httpClient.MaxResponseContentBufferSize = 256000;
                httpClient.BaseAddress = new Uri(baseAddress);
                // GetAccounts is sent an empty RequestData field.
                var request = "";
                

                // DeviceToken repeats DeviceKey and SessionToken repeats UserToken; the merchant
                // request builds the same field list.
                var postData = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                    new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                    new KeyValuePair<string, string>("DeviceKey",Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceToken",Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceLanguage",Settings.Default.DeviceLanguage),
                    new KeyValuePair<string, string>("DeviceID",Settings.Default.DeviceID),
                    new KeyValuePair<string, string>("RequestData", request),
                    new KeyValuePair<string, string>("UserToken",Settings.Default.UserToken),
                    new KeyValuePair<string, string>("SessionToken",Settings.Default.UserToken)
                };

                // A non-2xx status takes the else branch below, while a network failure throws
                // into the catch.
                var response = await httpClient.PostAsync("GetAccounts", new FormUrlEncodedContent(postData));

                if (response.IsSuccessStatusCode)
                {
                    // The body is parsed as dynamic, so ResponseStatus and Friends are resolved
                    // only at run time.
                    dynamic _GetAccountsViewModel = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());

                    if (_GetAccountsViewModel.ResponseStatus == "success")
                    {

                        // The friends list is saved in Settings before the picker popup is
                        // created.
                        Settings.Default.UserFriends = _GetAccountsViewModel.Friends;


        #region SELRARIA PAY
                        // The reference flag is cleared here and set back to true just before the
                        // summary popup is shown.
                        SelraRia.Helpers.Settings.Default.AppShowReference = false;
        #endregion


                        #region NEW MANUAL ONLINE

                        // The summary popup is created before the picker so the picker's close
                        // handler can push this same instance.
                        SummaryPopup oSummaryPopup = new SummaryPopup(oTransactionSummary);

                        oSummaryPopup.Disappearing += async (sender2, e2) =>
                        {
                            if (oSummaryPopup.BindingContext.ToString() == "Continue")
                            {
                                goPaySelraRiaUser();
                            }
                        };

                        // The loader must be gone before the picker is pushed, otherwise both
                        // would be stacked.
                        await Navigation.RemovePopupPageAsync(oPageLoader);

                        SelraRia.Views.SelraRiaFriendsPopup oSelraRiaFriendsPopup = new SelraRia.Views.SelraRiaFriendsPopup(oTransactionSummary);
                        // A non-null BindingContext on close means a row was chosen; a null one
                        // means the picker was dismissed, and nothing further happens.
                        oSelraRiaFriendsPopup.Disappearing += async (sender2, e2) =>
                        {
                            if (oSelraRiaFriendsPopup.BindingContext != null)
                            {
                                // Extra1 becomes the recipient ID, Title the name, Description the
                                // number and Extra4 the country. For Title "Ann" and Description
                                // "555", TypeDetails becomes "Ann : 555".
                                var cItem = (SelraRia.Views.ListItems)oSelraRiaFriendsPopup.BindingContext;

                                oTransactionSummary.RecipientID = cItem.Extra1;
                                oTransactionSummary.BeneficiaryName = cItem.Title ;
                                oTransactionSummary.BeneficiaryNumber = cItem.Description;
                                oTransactionSummary.RecipientCountryID = cItem.Extra4;
                                oTransactionSummary.RecipientEmail = "";
                                oTransactionSummary.PaymentReference = "N/A";
                                oTransactionSummary.TypeDetails = cItem.Title + " : " + cItem.Description;

                                // The summary popup is pointed at the updated summary object
                                // before it is shown.
                                oSummaryPopup.mTransactionSummary = oTransactionSummary;

                                SelraRia.Helpers.Settings.Default.AppShowReference = true;
                                await Navigation.PushPopupAsync(oSummaryPopup);
                            }
                        };


                        // The rest of the flow continues from the picker's Disappearing handler
                        // once the user closes it.
                        await Navigation.PushPopupAsync(oSelraRiaFriendsPopup);

                        #endregion

                    }
                    else
                    {
                        // Reached when the server answered but ResponseStatus was not "success".
                        await Navigation.RemovePopupPageAsync(oPageLoader);
                        string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                        // The popup changes run on the main thread. A failure while clearing
                        // popups is swallowed so the error popup still appears.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            try
                            {
                                await Navigation.PopAllPopupAsync(true);
                            }
                            catch (Exception)
                            { }
                            await Navigation.PushPopupAsync(new SelraRia.Views.ErrorMessagePopup(ErrorMessage));
                        });

                    }

                }
                else
                {
                    // An HTTP error status gets the same loader removal and error popup as a
                    // non-success response.
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    Device.BeginInvokeOnMainThread(async() =>
                    {
                        try
                        {
                            await Navigation.PopAllPopupAsync(true);
                        }
                        catch (Exception)
                        { }
                        await Navigation.PushPopupAsync(new SelraRia.Views.ErrorMessagePopup(ErrorMessage));
                    });
                }
            }
            catch (Exception ex)
            {
                // Removing the loader may itself fail, for example if it was already removed, so
                // that failure is swallowed and ShowError still runs.
                try { await Navigation.RemovePopupPageAsync(oPageLoader); } catch (Exception) { }
                SelraRia.Helpers.Settings.Default.ShowError(ex.Message);
            }
        }


        /// <summary>
        /// No request is made here; the recipient comes from the already selected oFriend, and the
        /// summary popup is shown straight away.
        /// </summary>
        private async void PaySelraRiaFriend()
        {
            
            #region UPDATED

            SummaryPopup oSummaryPopup;

            try
            {

                oSummaryPopup = new SummaryPopup(oTransactionSummary);

                // Same Continue check as in the other two methods.
                oSummaryPopup.Disappearing += async (sender2, e2) =>
                {
                            if (oSummaryPopup.BindingContext.ToString() == "Continue")
                            {
                                goPaySelraRiaUser();
                            }
                };


                // oFriend's Id, DisplayName, PhoneNumber and Country fill the same summary fields
                // that the pickers fill from ListItems.
                oTransactionSummary.RecipientID = oFriend.Id;
                oTransactionSummary.BeneficiaryName = oFriend.DisplayName;
                oTransactionSummary.BeneficiaryNumber = oFriend.PhoneNumber;
                oTransactionSummary.RecipientCountryID = oFriend.Country;
                oTransactionSummary.RecipientEmail = "";
                oTransactionSummary.PaymentReference = "N/A";
                oTransactionSummary.TypeDetails = oFriend.DisplayName + " : " + oFriend.PhoneNumber;

                oSummaryPopup.mTransactionSummary = oTransactionSummary;

                SelraRia.Helpers.Settings.Default.AppShowReference = true;
                // Any exception here, including one from reading oFriend, goes to ShowError. No
                // loader was pushed, so none needs removing.
                await Navigation.PushPopupAsync(oSummaryPopup);
            }
            catch (Exception ex)
            {
                SelraRia.Helpers.Settings.Default.ShowError(ex.Message);
            }

        #endregion

        

        }



        /// <summary>
        /// Loads the merchant list for the transaction's country and lets the user pick one,
        /// following the same loader, picker and summary sequence as setupSelraRiaUser.
        /// </summary>
        private async void setupSelraRiaMerchant()
        {
            try
            {

                await Navigation.PushPopupAsync(oPageLoader);

                var baseAddress = Settings.Default.ApiUrl + "Settings/";

                var httpClient = new HttpClient();
                httpClient.MaxResponseContentBufferSize = 256000;
                httpClient.BaseAddress = new Uri(baseAddress);
                // RequestData is a JSON object holding the summary's CountryID and a Type of "1".
                IDictionary<string, object> objRequestData = new Dictionary<string, object>
                {
                    {"CountryID", oTransactionSummary.CountryID},
                    {"Type", "1" },
                };
                var request = JsonConvert.SerializeObject(objRequestData);

                var postData = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                    new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                    new KeyValuePair<string, string>("DeviceKey",Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceToken",Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceLanguage",Settings.Default.DeviceLanguage),
                    new KeyValuePair<string, string>("DeviceID",Settings.Default.DeviceID),
                    new KeyValuePair<string, string>("RequestData", request),
                    new KeyValuePair<string, string>("UserToken",Settings.Default.UserToken),
                    new KeyValuePair<string, string>("SessionToken",Settings.Default.UserToken)
                };

                // Same base URL as the user flow but under "Settings/", calling GetCompanies.
                var response = await httpClient.PostAsync("GetCompanies", new FormUrlEncodedContent(postData));

                if (response.IsSuccessStatusCode)
                {
                    // Unlike the user flow, no ResponseStatus check is made here.
                    dynamic _GetMerchantsViewModel = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());


                    // ResponseData is itself a JSON string, so it is parsed a second time. A
                    // missing or non-string value makes the cast or the parse throw into the
                    // catch.
                    Settings.Default.FilteredCompanies = JsonConvert.DeserializeObject((string)_GetMerchantsViewModel.ResponseData); ;


                    SummaryPopup oSummaryPopup = new SummaryPopup(oTransactionSummary);

                    oSummaryPopup.Disappearing += async (sender2, e2) =>
                    {
                        if (oSummaryPopup.BindingContext.ToString() == "Continue")
                        {
                            goPaySelraRiaUser();
                        }
                    };


                    await Navigation.RemovePopupPageAsync(oPageLoader);

                    // With zero companies, the loader is removed and no picker is shown, so the
                    // method ends without any visible result.
                    if (Settings.Default.FilteredCompanies.Count != 0)
                    {
                        SelraRia.Views.SelraRiaMerchantsPopup oSelraRiaMerchantsPopup = new SelraRia.Views.SelraRiaMerchantsPopup(oTransactionSummary);
                        // Same selection handling as the friends picker: a non-null BindingContext
                        // fills the summary and shows the confirmation popup.
                        oSelraRiaMerchantsPopup.Disappearing += async (sender2, e2) =>
                        {
                            if (oSelraRiaMerchantsPopup.BindingContext != null)
                            {
                                var cItem = (SelraRia.Views.ListItems)oSelraRiaMerchantsPopup.BindingContext;

                                oTransactionSummary.RecipientID = cItem.Extra1;
                                oTransactionSummary.BeneficiaryName = cItem.Title;
                                oTransactionSummary.BeneficiaryNumber = cItem.Description;
                                oTransactionSummary.RecipientCountryID = cItem.Extra4;
                                oTransactionSummary.RecipientEmail = "";
                                oTransactionSummary.PaymentReference = "N/A";
                                oTransactionSummary.TypeDetails = cItem.Title + " : " + cItem.Description;

                                oSummaryPopup.mTransactionSummary = oTransactionSummary;

                                SelraRia.Helpers.Settings.Default.AppShowReference = true;
                                await Navigation.PushPopupAsync(oSummaryPopup);
                            }
                        };


                        await Navigation.PushPopupAsync(oSelraRiaMerchantsPopup);
                    }

                    return;

                }
                else
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader);

                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    // Besides showing the error, this branch also pops PayPage itself off the
                    // navigation stack, which the user flow does not do.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            await Navigation.PopAllPopupAsync(true);
                        }
                        catch (Exception)
                        { }
                        await Navigation.PushPopupAsync(new SelraRia.Views.ErrorMessagePopup(ErrorMessage));
                        await Navigation.PopAsync();
                    });
                    return;
                }


            }
            catch (Exception ex)
            {
                // Same guarded loader removal as in setupSelraRiaUser before the error is
                // reported.
                try { await Navigation.RemovePopupPageAsync(oPageLoader); } catch (Exception) { }
                SelraRia.Helpers.Settings.Default.ShowError(ex.Message);
            }
        }

    }
}
