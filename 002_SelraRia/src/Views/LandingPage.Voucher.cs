/*
 * Buys a voucher by posting the purchase in oTransactionSummary, along with device and session
 * values from Settings, to the API's BuyVoucher endpoint while a loader popup is shown. The JSON
 * reply picks the path: a success popup, or an error popup built from the reply or from a
 * localized message. When the success popup closes, payment mode 1 first stores a transaction
 * record in Application.Current.Properties and opens CurrentTransactionPopup. Every success path
 * then replaces the main page with a new AuthenticatedPage. The flow shares oPageLoader,
 * oTransactionSummary and BindingContext with the rest of LandingPage.
 */
using SelraRia.DataModel;
using SelraRia.Helpers;
using SelraRia.Resx;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using Rg.Plugins.Popup.Services;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SelraRia.Views
{
    public partial class LandingPage : ContentPage
    {
        /// <summary>
        /// Because this is async void, callers cannot await it or see its exceptions, so the
        /// try/catch around the whole flow is the only place failures are handled.
        /// </summary>
        private async void goBuyVoucher()
        {
            try
            {
                // The loader goes up first and must come down on every path, either after the
                // response arrives or in the catch.
                await Navigation.PushPopupAsync(oPageLoader);
                // The trailing slash matters for relative URI resolution: with it,
                // PostAsync("BuyVoucher") targets ApiUrl + "AppTransactions/BuyVoucher"; without
                // it, "BuyVoucher" would replace the "AppTransactions" segment.
                string url = Settings.Default.ApiUrl + "AppTransactions/";
                HttpClient oHttpClient = new HttpClient();
                // Response bodies are buffered up to 256000 bytes; a larger body makes the request
                // throw, which lands in the catch.
                oHttpClient.MaxResponseContentBufferSize = 256000;
                oHttpClient.BaseAddress = new Uri(url);

                // The purchase fields travel as one JSON string in the RequestData form field,
                // while device and session values are separate form fields.
                Dictionary<string, dynamic> oRequestParameters = new Dictionary<string, dynamic> {
                      { "ProductID",oTransactionSummary.ProductID},
                      { "PhoneNumber",oTransactionSummary.PhoneNumber},
                      { "SubscriptionNumber",oTransactionSummary.SubscriberNumber },
                      { "SubscriberName",oTransactionSummary.SubscriberName },
                      { "SubscriberAddress",oTransactionSummary.SubscriberAddress},
                      { "CurrentAccount",Settings.Default.CurrentAccount}
                };

                string strRequestParameters = JsonConvert.SerializeObject(oRequestParameters);

                var data = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                    new KeyValuePair<string, string>("DeviceVersion",Settings.Default.DeviceVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersion",Settings.Default.AppVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersionName",Settings.Default.AppBuild),
                    new KeyValuePair<string, string>("DeviceKey",Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceToken",Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceLanguage",Settings.Default.DeviceLanguage),
                    new KeyValuePair<string, string>("DeviceID",Settings.Default.DeviceID),
                    new KeyValuePair<string, string>("RequestData",strRequestParameters),
                    new KeyValuePair<string, string>("UserToken",Settings.Default.UserToken),
                    new KeyValuePair<string, string>("SessionToken",Settings.Default.UserToken),
                });

                HttpResponseMessage response = await oHttpClient.PostAsync("BuyVoucher", data);
                // The loader is removed as soon as the response arrives, before the status is
                // checked, so every branch below starts with no loader showing. If PostAsync
                // throws, control jumps to the catch, which removes the loader.
                await Navigation.RemovePopupPageAsync(oPageLoader);
                // A non-2xx status never reads the body and shows the generic localized error; a
                // 2xx status still fails unless ResponseStatus in the JSON equals "success".
                if (response.IsSuccessStatusCode)
                {
                    var strReponse = await response.Content.ReadAsStringAsync();
                    // The body is parsed as a dynamic JSON object, so fields such as
                    // ResponseStatus and QueryResult are looked up by name at runtime.
                    dynamic JsonDe = JsonConvert.DeserializeObject(strReponse);
                    if (JsonDe.ResponseStatus == "success")
                    {
                        string strMessage = JsonDe.ResponseData;
                        strMessage = JsonDe.ResponseDesc;

                        var oSuccessMessagePopup = new SuccessMessagePopup(strMessage);
                        // Everything after the purchase is tied to the success popup's
                        // Disappearing event, so it runs only once the user dismisses the message.
                        oSuccessMessagePopup.Disappearing += async (sender2, e2) =>
                        {
                        // Only payment mode 1 builds and shows a transaction record; other modes
                        // go straight to the page reset below.
                        if (oTransactionSummary.PaymentMode == 1)
                        {
                            BindingContext = false;
                            btCancelTransaction.IsVisible = false;

                            CurrentTransactionPopup.TransactionResponse oTransaction = new CurrentTransactionPopup.TransactionResponse();
                            // Null summary fields become empty strings, and a null
                            // ExchangeRateMode becomes 0, so the record never holds nulls for
                            // these.
                            oTransaction.Transaction.ProductCode = (null == oTransactionSummary.ProductID) ? string.Empty : oTransactionSummary.ProductID.ToString();
                            oTransaction.Transaction.SubscriberReference = (null == oTransactionSummary.PhoneNumber) ? string.Empty : oTransactionSummary.PhoneNumber.ToString();
                            oTransaction.Transaction.SubscriberNumber = (null == oTransactionSummary.SubscriberNumber) ? string.Empty : oTransactionSummary.SubscriberNumber.ToString();
                            oTransaction.Transaction.SubscriberName = (null == oTransactionSummary.SubscriberName) ? string.Empty : oTransactionSummary.SubscriberName.ToString();
                            oTransaction.Transaction.SubscriberAddress = "";
                            oTransaction.Transaction.TransactionStatus = TransactionStatus.status_success;
                            oTransaction.Transaction.ExchangeRateMode = (null == oTransactionSummary.ExchangeRateMode) ? 0: (int)oTransactionSummary.ExchangeRateMode;

                            // The balance comes from the first QueryResult entry: with Balances
                            // [{currency:"USD",amount:5},{currency:"EUR",amount:9}] and base
                            // currency "EUR", the loop skips the first entry and takes 9. If no
                            // currency matches, AccountBalance is left unset.
                            var balances = ((dynamic)JsonDe.QueryResult[0]).Balances;
                            foreach (var balance in balances)
                            {
                                if (Convert.ToString(balance.currency) == Settings.Default.BaseCurrencyCode)
                                {
                                    oTransaction.Transaction.AccountBalance = balance.amount;
                                    break;
                                }
                            }

                            oTransaction.Transaction.TransactionCurrencyCode = Settings.Default.BaseCurrencyCode;
                            oTransaction.Transaction.TransactionAmount = oTransactionSummary.TotalCost.ToString();
                            oTransaction.Transaction.SenderReference = Settings.Default.CurrentAccount;
                            oTransaction.Transaction.PaymentMode = (int)TransactionPaymentMode.OTHER;

                            // The record is stored under the key "TransactionSummary", the nameof
                            // string, before the popup is created and pushed.
                            Application.Current.Properties[nameof(TransactionSummary)] = oTransaction;
                            var oCurrentTransactionPopup = new CurrentTransactionPopup();
                            await Navigation.PushPopupAsync(oCurrentTransactionPopup);
                        }

                            // After a 300 ms pause, assigning MainPage discards the current
                            // navigation stack and starts again from a fresh AuthenticatedPage.
                            await Task.Delay(300);
                            // This flag marks the home page, LandingPage, as the one selected.
                            Application.Current.Properties[nameof(LandingPage)] = "selected";
                            Application.Current.MainPage = new AuthenticatedPage();
                        };
                        await Navigation.PushPopupAsync(oSuccessMessagePopup);
                    }
                    else
                    {
                        // Both failure branches clear BindingContext before showing the error
                        // popup.
                        BindingContext = null;
                        string ErrorMessage = JsonDe.ResponseError;
                        // The error popup is pushed through the main-thread dispatcher, and the
                        // method returns without waiting for it.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            var oErrorMessagePopup = new ErrorMessagePopup(ErrorMessage);
                            await Navigation.PushPopupAsync(oErrorMessagePopup);
                        });
                    }
                }
                else
                {
                    BindingContext = null;
                    // A non-success HTTP status has no server error text, so the localized generic
                    // message is used instead.
                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        var oErrorMessagePopup = new ErrorMessagePopup(ErrorMessage);
                        await Navigation.PushPopupAsync(oErrorMessagePopup);
                    });
                }
            }
            catch (System.Exception err)
            {
                // The loader may already be gone if the throw came after the response, for example
                // while reading or parsing the body, so it is removed only if still on the popup
                // stack.
                if (PopupNavigation.Instance.PopupStack.Contains(oPageLoader))
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                }
                Settings.Default.ShowError(err.Message);
            }
        }
    }
}
