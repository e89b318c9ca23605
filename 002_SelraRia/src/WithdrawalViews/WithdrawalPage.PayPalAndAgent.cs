/*
 * Sends a withdrawal request to the server for either a PayPal payout or an agent cash pickup,
 * then reports the outcome to the user through popups. Both methods read the amounts and account
 * details from the page's transaction summary and the exchange rate from its quote calculation.
 * They wrap those details in a JSON string, which travels inside a form post along with device and
 * session fields. Each method pushes the loader popup first. A server "success" shows a localized
 * notice, while an HTTP failure or a non-success status swaps the loader for an error popup.
 */
using SelraRia.DataModel;
using SelraRia.Helpers;
using SelraRia.Views;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Pages;
using Xamarin.Essentials;
using System.Net.Http;
using System.Net.Http.Headers;
using Xamarin.Forms.Internals;
using Newtonsoft.Json;
using SelraRia.Resx;

namespace SelraRia.WithdrawalViews
{
    public partial class WithdrawalPage : ContentPage
    {
        /// <summary>
        /// Posts a PayPal withdrawal and uses the summary's PayPal email as the account number.
        /// Because the method is async void, callers cannot await it, and failures surface only
        /// through the popups or the catch below.
        /// </summary>
        private async void goWithdrawPayPal()
        {
            try
            {

                // The loader is pushed before any work starts, so each error branch below removes
                // it before it shows its error popup.
                await Navigation.PushPopupAsync(oPageLoader, true);

                // The trailing slash matters: a relative URI such as "WithdrawPayPal" is appended
                // after "AppTransactions/", whereas without the slash it would replace that last
                // segment.
                String BaseURL = Settings.Default.ApiUrl + "AppTransactions/";
                var client = new HttpClient();
                // A response body larger than 256000 bytes makes the post throw, and the outer
                // catch then reports it.
                client.MaxResponseContentBufferSize = 256000;

                client.BaseAddress = new Uri(BaseURL);

                // Double.Parse follows the current culture and throws on text that is not numeric.
                // For example, a Fees value of "abc" raises a FormatException, which ends in
                // ShowError before any request is sent.
                String dataToPost = JsonConvert.SerializeObject(new System.Collections.Generic.Dictionary<string, object>
                {
                    {"AmountToSend",Settings.Default.cleanNumber(Double.Parse(oTransactionSummary.AmountReceiving))},
{"AmountToDeduct",Settings.Default.cleanNumber(Double.Parse(oTransactionSummary.AmountSending))},
{"Fee",Settings.Default.cleanNumber(Double.Parse(oTransactionSummary.Fees))},
{"AccountName",oTransactionSummary.BankAccountName},
{"AccountNumber",oTransactionSummary.PayPalEmail},
{"ExchangeRate",Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString()},
{"CountryID",oTransactionSummary.CountryID},
{"CurrentAccount",Settings.Default.CurrentAccount},
{"PaymentReference",oTransactionSummary.PaymentReference},
                });


                // The whole JSON payload becomes the single "RequestData" form field, sent next to
                // the device, app-version and token fields as an application/x-www-form-urlencoded
                // body.
                var dataCredentials = new FormUrlEncodedContent(new[]
                {
new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
new KeyValuePair<string, string>("RequestData", dataToPost),
new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken),

});

                // This resolves to ApiUrl + "AppTransactions/WithdrawPayPal".
                var response = await client.PostAsync("WithdrawPayPal", dataCredentials);


                // A non-2xx status skips the JSON parsing and falls to the generic error branch.
                if (response.IsSuccessStatusCode)
                {
                    // The dynamic result lets ResponseStatus and ResponseError be looked up by
                    // name at runtime. A body that is not JSON throws here and ends in the outer
                    // catch.
                    dynamic JsonDe = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());

                    // Only the exact status "success" counts as success, and any other value is
                    // shown to the user as the server's ResponseError text.
                    if (JsonDe.ResponseStatus == "success")
                    {
                        Settings.Default.ShowSuccess(AppResources.twofourhournotification);
                    }
                    else
                    {
                        // The loader comes off first so the error popup is not stacked under it.
                        await Navigation.RemovePopupPageAsync(oPageLoader, true);
                        string ErrorMessage = JsonDe.ResponseError;

                        // Popup navigation runs on the UI thread, so the error display is
                        // marshalled there.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            try
                            {
                                // This clears any popups still open. An exception here is
                                // swallowed, so the error popup below is still shown.
                                await Navigation.PopAllPopupAsync(true);
                            }
                            catch (Exception ex)
                            {

                            }
                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);

                        });

                    }
                }
                else
                {
                    // When the HTTP call fails, the user sees a generic localized message because
                    // no server text is read.
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);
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
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);
                        // After a transport failure, the PayPal flow also pops the current page
                        // off the navigation stack, which the agent flow does not do.
                        await Navigation.PopAsync();

                    });

                }

            }
            catch (Exception ex)
            {
                // Any exception from parsing, network, buffer size or JSON handling is reported
                // through its message alone.
                Settings.Default.ShowError(ex.Message);

            }

        }

        /// <summary>
        /// Posts an agent cash-pickup withdrawal to the "WithdrawAgentCashPickup" endpoint, using
        /// the same loader, request envelope and error handling as the PayPal flow.
        /// </summary>
        private async void goWithdrawAgentCashPickup()
        {


            try
            {
                await Navigation.PushPopupAsync(oPageLoader, true);

                String BaseURL = Settings.Default.ApiUrl + "AppTransactions/";
                var client = new HttpClient();
                client.MaxResponseContentBufferSize = 256000;

                client.BaseAddress = new Uri(BaseURL);

                // Unlike the PayPal payload, this one carries the bank account number plus
                // RecipientID and BankID from the summary. The three amounts are still parsed with
                // Double.Parse, so text that is not numeric throws before sending.
                String dataToPost = JsonConvert.SerializeObject(new System.Collections.Generic.Dictionary<string, object>
            {
                          {"AmountToSend",Settings.Default.cleanNumber(Double.Parse(oTransactionSummary.AmountReceiving))},
{"AmountToDeduct",Settings.Default.cleanNumber(Double.Parse(oTransactionSummary.AmountSending))},
{"Fee",Settings.Default.cleanNumber(Double.Parse(oTransactionSummary.Fees))},
{"AccountName",oTransactionSummary.BankAccountName},
{"AccountNumber",oTransactionSummary.BankAccountNumber},
{"RecipientID",oTransactionSummary.RecipientID},
{"BankID",oTransactionSummary.BankID},
{"ExchangeRate",Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString()},
{"CountryID",oTransactionSummary.CountryID},

{"CurrentAccount",Settings.Default.CurrentAccount},
{"PaymentReference",oTransactionSummary.PaymentReference},
                        });


                var dataCredentials = new FormUrlEncodedContent(new[]
                {
new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
new KeyValuePair<string, string>("RequestData", dataToPost),
new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken),

});

                // This resolves to ApiUrl + "AppTransactions/WithdrawAgentCashPickup".
                var response = await client.PostAsync("WithdrawAgentCashPickup", dataCredentials);


                if (response.IsSuccessStatusCode)
                {
                    dynamic JsonDe = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());

                    // A non-"success" status shows the server's ResponseError text, the same as
                    // the PayPal flow.
                    if (JsonDe.ResponseStatus == "success")
                    {
                        Settings.Default.ShowSuccess(AppResources.twofourhournotification);
                    }
                    else
                    {
                        await Navigation.RemovePopupPageAsync(oPageLoader, true);
                        string ErrorMessage = JsonDe.ResponseError;

                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            try
                            {
                                await Navigation.PopAllPopupAsync(true);
                            }
                            catch (Exception ex)
                            {

                            }
                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);

                        });

                    }
                }
                else
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);
                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;

                    // This branch clears open popups and shows the generic message, but leaves the
                    // page in place.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            await Navigation.PopAllPopupAsync(true);
                        }
                        catch (Exception ex)
                        {

                        }
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);

                    });

                }

            }
            catch (Exception ex)
            {
                // Any thrown exception ends here and is shown by its message.
                Settings.Default.ShowError(ex.Message);

            }

        }
    }
}
