/*
 * Submits a card-funded transfer to the web API's SendMoney endpoint and reports the result
 * through popups. goSendMoneyCard shows the loader popup and builds a form post from
 * oTransactionSummary, oQuoteCalculation and Settings.Default values, with a dictionary serialized
 * to JSON as one of its fields. A "success" ResponseStatus shows a success notice. Any other
 * status, or a non-success HTTP code, removes the loader and replaces all popups with an error
 * popup on the main thread; the HTTP-failure path also pops this page. Exceptions raised while
 * building, sending or reading the request go to Settings.Default.ShowError.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using SelraRia.Helpers;
using SelraRia.Resx;
using SelraRia.Views;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing.Net.Mobile.Forms;

namespace SelraRia.SendMoneyViews
{
    public partial class SendMoneyPage : ContentPage
    {
        /// <summary>
        /// Because this is async void, callers cannot await it, and the outcome is visible only
        /// through the popups it shows.
        /// </summary>
        async void goSendMoneyCard ()
        {
            try
            {

                // The loader is pushed first so it covers the whole request.
                await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(oPageLoader);

                // The trailing slash matters: with base "X/AppTransactions/", the relative
                // "SendMoney" resolves to "X/AppTransactions/SendMoney". Without the slash, it
                // would replace the last segment.
                string WebApiUri = Settings.Default.ApiUrl + "AppTransactions/";

                HttpClient client = new HttpClient();
                // A response larger than 256000 bytes makes the read fail, and the exception lands
                // in the outer catch.
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(WebApiUri);

                // Fees is a string, so Double.Parse can throw on non-numeric text, which ends in
                // ShowError before anything is sent.
                var RequestData = new Dictionary<string, object>()
                {
                    { "AmountToSend", Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving) },
                    { "AmountToDeduct", Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending)},
                    { "Fee", Settings.Default.cleanNumber(Double.Parse(oTransactionSummary.Fees))},
                    { "Type", "3" },
                    { "CardNumber", oTransactionSummary.CardNumber },
                    { "RecipientEmail", "none@none.com" },
                    { "CardID", oTransactionSummary.CardDesc },
                    { "CurrentAccount", Settings.Default.CurrentAccount },
                    { "ExchangeRate" , Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString() }
                };


                // The amounts and exchange rate are sent twice: as top-level form fields and again
                // inside the RequestData JSON string.
                var Data = new FormUrlEncodedContent(new[]
                {

                     new KeyValuePair<string, string>("AmountToSend", Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving).ToString()),
                    new KeyValuePair<string, string>("AmountToDeduct", Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending).ToString()),
                    new KeyValuePair<string, string>("Fee", Settings.Default.cleanNumber(Double.Parse(oTransactionSummary.Fees)).ToString()),
                    new KeyValuePair<string, string>("ExchangeRate" , Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString() ),
                    new KeyValuePair<string, string>("PaymentReference" , oTransactionSummary.PaymentReference ),
                    new KeyValuePair<string, string>("RecipientName", oTransactionSummary.BeneficiaryName ),
                    new KeyValuePair<string, string>("RecipientNumber", oTransactionSummary.BeneficiaryNumber ),
                    new KeyValuePair<string, string>("RecipientCountryID", oTransactionSummary.RecipientCountryID ),
                    new KeyValuePair<string, string>("RecipientEmail", "N/A" ),

                    new KeyValuePair<string, string>("DevicePlatform",Settings.Default.DevicePlatform),
                    new KeyValuePair<string, string>("DeviceVersion",Settings.Default.DeviceVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersion",Settings.Default.AppVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersionName",Settings.Default.AppBuild),
                    new KeyValuePair<string, string>("DeviceKey",Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceToken",Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceLanguage",Settings.Default.DeviceLanguage),
                    new KeyValuePair<string, string>("DeviceID",Settings.Default.DeviceID),

                    new KeyValuePair<string, string>("RequestData",JsonConvert.SerializeObject(RequestData)),
                    new KeyValuePair<string, string>("UserToken",Settings.Default.UserToken),
                    new KeyValuePair<string, string>("SessionToken",Settings.Default.UserToken),
                });

                HttpResponseMessage response = await client.PostAsync("SendMoney", Data);

                if (response.IsSuccessStatusCode)
                {
                    // The result is dynamic, so ResponseStatus and ResponseError are resolved at
                    // runtime against the parsed JSON.
                    dynamic JsonDe = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());

                    // Any value other than exactly "success" takes the error branch.
                    if (JsonDe.ResponseStatus == "success")
                    {
                        Settings.Default.ShowSuccess(AppResources.imediatenotification);
                    }
                    else
                    {
                        // The loader is removed before the error is shown so the two popups do not
                        // stack.
                        await Rg.Plugins.Popup.Services.PopupNavigation.Instance.RemovePageAsync(oPageLoader);

                        // The message is copied into a string before the lambda captures it.
                        string ErrorMessage = JsonDe.ResponseError;
                        // The lambda runs later on the main thread, so its exceptions are not
                        // caught by the outer catch.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            try
                            {
                                // Any failure while clearing popups is ignored so the error popup
                                // is still pushed.
                                await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAllAsync();
                            }
                            catch (Exception ex) { }
                            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(new ErrorMessagePopup(ErrorMessage));
                        });
                    }
                }
                else
                {
                    await Rg.Plugins.Popup.Services.PopupNavigation.Instance.RemovePageAsync(oPageLoader);

                    // The body is not read on an HTTP failure, so a generic resource message is
                    // shown.
                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    Device.BeginInvokeOnMainThread(async () =>
                        {
                            try
                            {
                                await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAllAsync();
                            }
                            catch (Exception ex) { }
                            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(new ErrorMessagePopup(ErrorMessage));
                            // Only this path leaves the page; a server-reported error keeps the
                            // user on it.
                            await Navigation.PopAsync();
                        });
                }
            }
            catch (Exception ex)
            {
                Settings.Default.ShowError(ex.Message);
            }
        }
    }
}
