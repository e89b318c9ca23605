/*
 * Runs the wallet flow for paying another app user through two async page methods that share the
 * page's oPageLoader popup and oTransactionSummary. setupSelraRiaUser posts to User/GetAccounts,
 * stores the returned friends in Settings and shows a friends picker. Picking a friend fills
 * oTransactionSummary and opens a summary popup. If that popup closes with "Continue",
 * goPaySelraRiaUser posts the payment to AppTransactions/PaySelraRiaUser using the summary and
 * oQuoteCalculation. Every failure path removes the loader, clears the popup stack and shows an
 * error popup or message.
 */
using SelraRia.DataModel;
using SelraRia.Helpers;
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
        /// Sends the payment described by oTransactionSummary and oQuoteCalculation, which must be
        /// filled before this runs. Being async void, callers cannot await it or see its
        /// exceptions, so the outer catch is the only place errors surface.
        /// </summary>
        async void goPaySelraRiaUser(){
            try
            {
                // The loader goes up first; each error path below takes it down again.
                await Navigation.PushPopupAsync(oPageLoader, true);
                // The trailing slash matters: without it, the relative "PaySelraRiaUser" would
                // replace the "AppTransactions" segment instead of being appended to it.
                string baseAddress = Settings.Default.ApiUrl + "AppTransactions/";
                HttpClient httpClient = new HttpClient();
                // Caps the buffered response at 256000 bytes; a larger body makes the request
                // throw and lands in the outer catch.
                httpClient.MaxResponseContentBufferSize = 256000;
                httpClient.BaseAddress = new Uri(baseAddress);
                // Payment fields serialized as JSON for the RequestData form field. Fees is a
                // string parsed with double.Parse under the current culture, so a non-numeric
                // value throws FormatException and ends in ShowError.
                var responses = JsonConvert.SerializeObject(new Dictionary<string, object>{
                    {"AmountToSend", Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving)},
                    {"AmountToDeduct", Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending)},
                    {"Fee", Settings.Default.cleanNumber(double.Parse(oTransactionSummary.Fees))},
                    {"ExchangeRate", Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString()},
                    {"RecipientID", oTransactionSummary.RecipientID},
                    {"PaymentReference", oTransactionSummary.PaymentReference},
                    {"RecipientName", oTransactionSummary.BeneficiaryName},
                    {"RecipientNumber", oTransactionSummary.BeneficiaryNumber},
                    {"RecipientCountryID", oTransactionSummary.RecipientCountryID },
                    {"RecipientEmail", oTransactionSummary.RecipientEmail},
                    {"NotificationID", ""},
                    {"SendMoneyOrderID", ""}
                });
                // Repeats the payment values as flat form fields, then adds device and app
                // metadata and tokens; DeviceToken carries the DeviceKey value and SessionToken
                // the UserToken value.
                var formContent = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("SendMoneyOrderID", ""),
                    new KeyValuePair<string, string>("NotificationID", ""),
                    new KeyValuePair<string, string>("AmountToSend", Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving).ToString()),
                    new KeyValuePair<string, string>("AmountToDeduct", Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending).ToString()),
                    new KeyValuePair<string, string>("Fee", Settings.Default.cleanNumber(double.Parse(oTransactionSummary.Fees)).ToString()),
                    new KeyValuePair<string, string>("ExchangeRate", Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString()),
                    new KeyValuePair<string, string>("RecipientID", oTransactionSummary.RecipientID),
                    new KeyValuePair<string, string>("PaymentReference", oTransactionSummary.PaymentReference),
                    new KeyValuePair<string, string>("RecipientName", oTransactionSummary.BeneficiaryName),
                    new KeyValuePair<string, string>("RecipientNumber", oTransactionSummary.BeneficiaryNumber),
                    new KeyValuePair<string, string>("RecipientCountryID", oTransactionSummary.RecipientCountryID),
                    new KeyValuePair<string, string>("RecipientEmail", oTransactionSummary.RecipientEmail),
                    new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                    new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                    new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                    new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                    new KeyValuePair<string, string>("RequestData", responses),
                    new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                    new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken)
                });
                // Resolves to ApiUrl + "AppTransactions/PaySelraRiaUser".
                var HttpResponseMessage = await httpClient.PostAsync("PaySelraRiaUser", formContent);
                // Any non-2xx status takes the else branch with the generic message.
                if (HttpResponseMessage.IsSuccessStatusCode)
                {
                    var results = await HttpResponseMessage.Content.ReadAsStringAsync();
                    // Parsed dynamically, so a missing ResponseStatus compares as null, is not
                    // "success", and goes to the server-error branch.
                    dynamic JsonDe = JsonConvert.DeserializeObject(results);
                    if (JsonDe.ResponseStatus == "success"){
                        // On success, only the confirmation text is shown here.
                        Settings.Default.ShowSuccess(Resx.AppResources.ABeneficiaryMailHasBeenSent);
                    }
                    else{
                        await Navigation.RemovePopupPageAsync(oPageLoader);
                        // The server's ResponseError text is what the user sees, unlike the
                        // HTTP-failure branch.
                        string ErrorMessage =  JsonDe.ResponseError; 
                        // Popup changes are marshalled to the main thread; any failure clearing
                        // the popup stack is ignored so the error popup still appears.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            try{
                                await Navigation.PopAllPopupAsync();
                            }
                            catch (Exception){}
                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);
                        });
                    }
                }
                else{
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    string ErrorMessage = Resx.AppResources.Wewereunabletoprocesthisrequest;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try{
                            await Navigation.PopAllPopupAsync();
                        }
                        catch (Exception){}
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);
                        // Only this HTTP-failure path also pops the current page off the
                        // navigation stack after showing the error.
                        await Navigation.PopAsync();
                    });
                }
            }
            catch (Exception ex)
            {
                // The loader may already be gone, so its removal failure is swallowed before the
                // exception message is shown.
                try { await Navigation.RemovePopupPageAsync(oPageLoader); } catch (Exception) { }
                Settings.Default.ShowError(ex.Message);
            }
        }
        /// <summary>
        /// Loads the user's friends, then chains two popups: the friends picker and the transaction
        /// summary whose "Continue" result starts goPaySelraRiaUser.
        /// </summary>
        async void setupSelraRiaUser()
        {
            try
            {  
                await Navigation.PushPopupAsync(oPageLoader, true);
                string baseAddress = Settings.Default.ApiUrl + "User/";
                HttpClient httpClient = new HttpClient();
                httpClient.MaxResponseContentBufferSize = 256000;
                httpClient.BaseAddress = new Uri(baseAddress);
                // This call sends an empty RequestData.
                var responses = "";
                var formContent = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                    new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                    new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceLanguage",Settings.Default.DeviceLanguage),
                    new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                    new KeyValuePair<string, string>("RequestData", responses),
                    new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                    new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken)
                });
                // Resolves to ApiUrl + "User/GetAccounts".
                var HttpResponseMessage = await httpClient.PostAsync("GetAccounts", formContent);                
                if (HttpResponseMessage.IsSuccessStatusCode)
                {
                    var results = await HttpResponseMessage.Content.ReadAsStringAsync();
                    dynamic JsonDe = JsonConvert.DeserializeObject(results);
                    if (JsonDe.ResponseStatus == "success"){
                        // Friends are stored in Settings before the picker popup is created.
                        Settings.Default.UserFriends = JsonDe.Friends;
                        // Reference display stays off while picking and is switched on before the
                        // summary appears.
                        Settings.Default.AppShowReference = false;
                        // The summary popup and its handler are created once, ahead of the friend
                        // choice; Disappearing fires on each close.
                        var oSummaryPopup = new SummaryPopup(oTransactionSummary);
                        oSummaryPopup.Disappearing += async (object sender2, EventArgs e2) =>
                        {
                            // Only a BindingContext whose string form is "Continue" starts the
                            // payment; any other close ends the flow without paying.
                            if (oSummaryPopup.BindingContext.ToString() == "Continue"){
                                goPaySelraRiaUser();
                            }
                        };
                        // Loader comes down before the picker shows; goPaySelraRiaUser pushes the
                        // same loader again later.
                        await Navigation.RemovePopupPageAsync(oPageLoader);
                        var oSelraRiaFriendsPopup = new SelraRiaFriendsPopup(oTransactionSummary);
                        oSelraRiaFriendsPopup.Disappearing += async (object sender2, EventArgs e2) =>
                        {
                            // A null BindingContext means the picker closed without a choice, so
                            // the summary is never shown.
                            if (oSelraRiaFriendsPopup.BindingContext != null){
                                // Maps the chosen item onto the summary: Extra1 is the recipient
                                // ID, Title the name, Description the number, Extra4 the country.
                                ListItems ci = (ListItems)oSelraRiaFriendsPopup.BindingContext;                                
                                oTransactionSummary.RecipientID = ci.Extra1;
                                oTransactionSummary.BeneficiaryName = ci.Title;
                                oTransactionSummary.BeneficiaryNumber = ci.Description;
                                oTransactionSummary.RecipientCountryID = ci.Extra4;
                                // A friend payment has no email, and the reference is fixed to
                                // "N/A".
                                oTransactionSummary.RecipientEmail = "";
                                oTransactionSummary.PaymentReference = "N/A";
                                // For example, Title "A" and Description "0123" give "A : 0123".
                                oTransactionSummary.TypeDetails = ci.Title + " : " + ci.Description;
                                // Hands the updated summary to the already-built popup before it
                                // is pushed.
                                oSummaryPopup.mTransactionSummary = oTransactionSummary;
                                Settings.Default.AppShowReference = true;
                                await Navigation.PushPopupAsync(oSummaryPopup, true);
                            }
                        };
                        // Pushed last, after both Disappearing handlers are attached, so no close
                        // event is missed.
                        await Navigation.PushPopupAsync(oSelraRiaFriendsPopup, true);
                    }
                    else{
                        // A non-"success" reply shows the generic message, not the server's error
                        // text.
                        await Navigation.RemovePopupPageAsync(oPageLoader);
                        string ErrorMessage = Resx.AppResources.Wewereunabletoprocesthisrequest;
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            try{
                                await Navigation.PopAllPopupAsync();
                            }
                            catch (Exception){}
                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);
                        });
                    }
                }
                else{
                    // HTTP failure here leaves the current page in place, unlike the payment path.
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    string ErrorMessage = Resx.AppResources.Wewereunabletoprocesthisrequest;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try{
                            await Navigation.PopAllPopupAsync();
                        }
                        catch (Exception){}
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);
                    });
                }
            }
            catch (Exception ex)
            {
                // Same cleanup as the payment method: swallow any loader-removal error, then show
                // the exception message.
                try { await Navigation.RemovePopupPageAsync(oPageLoader); } catch (Exception) { }
                Settings.Default.ShowError(ex.Message);
            }
        }
    }

}
