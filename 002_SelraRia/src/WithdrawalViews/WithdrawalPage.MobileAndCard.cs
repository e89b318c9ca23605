/*
 * Sends a withdrawal from the WithdrawalPage to the transaction service, either as a mobile
 * payment or to a card, and reports the outcome in popups. Each method shows the oPageLoader
 * popup, reads amounts and payee details from oTransactionSummary and the rate from
 * oQuoteCalculation, and serializes them to JSON. It posts that JSON in the RequestData form field
 * beside device and session fields from Settings.Default. A reply whose ResponseStatus is
 * "success" raises the success notice; a service-reported error or a non-success HTTP status
 * replaces all popups with an ErrorMessagePopup. The two methods differ only in endpoint and payee
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using SelraRia.Resx;
using SelraRia.Views;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using SelraRia.DataModel;
using SelraRia.Helpers;

namespace SelraRia.WithdrawalViews
{
    public partial class WithdrawalPage : ContentPage
    {
        /// <summary>
        /// Posts the mobile payment withdrawal to the WithdrawMobilePmt action. It is async void,
        /// so callers cannot await it or observe its exceptions; every failure is handled inside,
        /// either as an error popup or through ShowError.
        /// </summary>
        private async void goWithdrawMobilePmt()
        {
            try
            {
                // The loader goes up before any parsing or network work, so it is on screen for
                // the whole request; both failure branches remove it again before showing their
                // error popup.
                await Navigation.PushPopupAsync(oPageLoader);
                string uriString = Settings.Default.ApiUrl + "AppTransactions/";

                // A new client is built per call with a base address ending in a slash, so the
                // relative action name posted below is appended to the AppTransactions path
                // instead of replacing its last segment.
                HttpClient client = new HttpClient();
                // Caps buffered reply bodies at 256000 bytes; a larger reply makes the read fail
                // with an exception, which lands in the outer catch.
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(uriString);

                // double.Parse reads the summary's amount strings with the current culture and
                // throws on empty or non-numeric text; that exception also ends in the outer
                // catch, before anything is sent. The exchange rate is converted to a string,
                // while the three amounts are sent as whatever cleanNumber returns.
                Dictionary<string, dynamic> request = new Dictionary<string, dynamic>
                {
                    {"AmountToSend",SelraRia.Helpers.Settings.Default.cleanNumber(double.Parse(oTransactionSummary.AmountReceiving))},
                    {"AmountToDeduct",SelraRia.Helpers.Settings.Default.cleanNumber(double.Parse(oTransactionSummary.AmountSending))},
                    {"Fee",SelraRia.Helpers.Settings.Default.cleanNumber(double.Parse(oTransactionSummary.Fees))},
                    {"AccountName",oTransactionSummary.BankAccountName},
                    {"AccountNumber",oTransactionSummary.BankAccountNumber},
                    {"RecipientID",oTransactionSummary.RecipientID},
                    {"BankID",oTransactionSummary.BankID},
                    {"ExchangeRate",SelraRia.Helpers.Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString()},
                    {"CountryID",oTransactionSummary.CountryID},
                    {"CurrentAccount",SelraRia.Helpers.Settings.Default.CurrentAccount},
                    {"PaymentReference", oTransactionSummary.PaymentReference},
                };

                var requestJSON = JsonConvert.SerializeObject(request);

                // Transaction details travel only inside RequestData as one JSON string; the other
                // form fields identify the device, app build and user session and are the same in
                // both methods.
                var sum = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("DevicePlatform", SelraRia.Helpers.Settings.Default.DevicePlatform), new KeyValuePair<string, string>("DeviceVersion", SelraRia.Helpers.Settings.Default.DeviceVersion), new KeyValuePair<string, string>("SelraRiaAppVersion", SelraRia.Helpers.Settings.Default.AppVersion), new KeyValuePair<string, string>("SelraRiaAppVersionName", SelraRia.Helpers.Settings.Default.AppBuild),
                    new KeyValuePair<string, string>("DeviceKey", SelraRia.Helpers.Settings.Default.DeviceKey), new KeyValuePair<string, string>("DeviceToken", SelraRia.Helpers.Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceLanguage", SelraRia.Helpers.Settings.Default.DeviceLanguage),new KeyValuePair<string, string>("DeviceID", SelraRia.Helpers.Settings.Default.DeviceID),
                    new KeyValuePair<string, string>("RequestData", requestJSON),
                    new KeyValuePair<string, string>("UserToken", SelraRia.Helpers.Settings.Default.UserToken),
                    new KeyValuePair<string, string>("SessionToken", SelraRia.Helpers.Settings.Default.UserToken)
                });

                var response = await client.PostAsync("WithdrawMobilePmt", sum);
                // A non-success status goes to the generic message branch; only a success status
                // has its body read and parsed as JSON, and a body that is not valid JSON throws
                // into the outer catch.
                if (response.IsSuccessStatusCode)
                {
                    string responseb = await response.Content.ReadAsStringAsync();
                    dynamic JsonDe = JsonConvert.DeserializeObject(responseb);
                    // HTTP success alone is not enough: the service's own ResponseStatus must
                    // equal "success" before the success notice is shown.
                    if ((JsonDe.ResponseStatus == "success"))
                    {
                        SelraRia.Helpers.Settings.Default.ShowSuccess(SelraRia.Resx.AppResources.twofourhournotification);
                    }
                    else
                    {
                        // Service-reported failures show the server's ResponseError text rather
                        // than the generic message.
                        await Navigation.RemovePopupPageAsync(oPageLoader);
                        string ErrorMessage = JsonDe.ResponseError;
                        // The popup work is queued on the main thread and not awaited, so the
                        // method can return before the error popup appears.
                        Device.BeginInvokeOnMainThread(async () => {
                            try
                            {
                                // Any exception from clearing the open popups is ignored so the
                                // error popup below is still pushed.
                                await Navigation.PopAllPopupAsync();
                            }
                            catch (Exception)
                            {
                            }
                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        });
                       
                    }
                }
                else
                {
                    // Remove the popup and display an error message
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    string ErrorMessage = SelraRia.Resx.AppResources.Wewereunabletoprocesthisrequest;
                    Device.BeginInvokeOnMainThread(async () => {
                        try
                        {
                            await Navigation.PopAllPopupAsync();
                        }
                        catch (Exception)
                        {
                        }
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        // Unlike a service-reported error, a failed HTTP status also pops the
                        // current page off the navigation stack after showing the message.
                        await Navigation.PopAsync();
                    });
                    
                }
            }
            catch (Exception ex)
            {
                // On error, show the exception message
                SelraRia.Helpers.Settings.Default.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Posts a withdrawal to a card via the WithdrawSelraRiaCard action, using the same loader,
        /// client setup, form fields and reply handling as the mobile payment method.
        /// </summary>
        private async void goWithdrawSelraRiaCard()
        {
            try
            {

                await Navigation.PushPopupAsync(oPageLoader);
                string uriString = Settings.Default.ApiUrl + "AppTransactions/";

                HttpClient client = new HttpClient();
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(uriString);
                
                // Card withdrawals carry beneficiary and card details instead of account,
                // recipient and bank fields; CardID is filled from the summary's CardDesc.
                Dictionary<string, dynamic> request = new Dictionary<string, dynamic>
                {
                    {"AmountToSend",SelraRia.Helpers.Settings.Default.cleanNumber(double.Parse(oTransactionSummary.AmountReceiving))},
                    {"AmountToDeduct",SelraRia.Helpers.Settings.Default.cleanNumber(double.Parse(oTransactionSummary.AmountSending))},
                    {"Fee",SelraRia.Helpers.Settings.Default.cleanNumber(double.Parse(oTransactionSummary.Fees))},
                    {"BeneficiaryName", oTransactionSummary.BeneficiaryName},
                    {"CardNumber", oTransactionSummary.CardNumber},
                    {"CardID", oTransactionSummary.CardDesc},
                    {"BeneficiaryEmail", "none@none.com" },
                    {"BeneficiaryPhoneNumber", oTransactionSummary.BeneficiaryNumber },
                    {"ExchangeRate", SelraRia.Helpers.Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString()},
                    {"CountryID",oTransactionSummary.CountryID},
                    {"CurrentAccount",SelraRia.Helpers.Settings.Default.CurrentAccount},
                    {"PaymentReference", oTransactionSummary.PaymentReference},
                };

                var requestJSON = JsonConvert.SerializeObject(request);

                var sum = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("DevicePlatform", SelraRia.Helpers.Settings.Default.DevicePlatform), new KeyValuePair<string, string>("DeviceVersion", SelraRia.Helpers.Settings.Default.DeviceVersion), new KeyValuePair<string, string>("SelraRiaAppVersion", SelraRia.Helpers.Settings.Default.AppVersion), new KeyValuePair<string, string>("SelraRiaAppVersionName", SelraRia.Helpers.Settings.Default.AppBuild),
                    new KeyValuePair<string, string>("DeviceKey", SelraRia.Helpers.Settings.Default.DeviceKey), new KeyValuePair<string, string>("DeviceToken", SelraRia.Helpers.Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceLanguage", SelraRia.Helpers.Settings.Default.DeviceLanguage), new KeyValuePair<string, string>("DeviceID", SelraRia.Helpers.Settings.Default.DeviceID),
                     new KeyValuePair<string, string>("RequestData", requestJSON),
                    new KeyValuePair<string, string>("UserToken", SelraRia.Helpers.Settings.Default.UserToken), new KeyValuePair<string, string>("SessionToken", SelraRia.Helpers.Settings.Default.UserToken)
                });

                // The relative name resolves against the AppTransactions/ base address set above.
                var response = await client.PostAsync("WithdrawSelraRiaCard", sum);
                if (response.IsSuccessStatusCode)
                {
                    string responseb = await response.Content.ReadAsStringAsync();
                    dynamic JsonDe = JsonConvert.DeserializeObject(responseb);
                    // As with mobile payments, the body must report ResponseStatus "success";
                    // otherwise its ResponseError is shown.
                    if (JsonDe.ResponseStatus == "success")
                    {
                        SelraRia.Helpers.Settings.Default.ShowSuccess(SelraRia.Resx.AppResources.twofourhournotification);
                    }
                    else
                    {
                        await Navigation.RemovePopupPageAsync(oPageLoader);
                        string ErrorMessage = JsonDe.ResponseError;
                        Device.BeginInvokeOnMainThread(async () => {
                            try
                            {
                                // Any exception from clearing popups is swallowed so the error
                                // popup below is still shown.
                                await Navigation.PopAllPopupAsync();
                            }
                            catch (Exception)
                            {
                            }
                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        });

                    }
                }
                else
                {
                    // Remove the popup and display an error message
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    string ErrorMessage = SelraRia.Resx.AppResources.Wewereunabletoprocesthisrequest;
                    Device.BeginInvokeOnMainThread(async () => {
                        try
                        {
                            await Navigation.PopAllPopupAsync();
                        }
                        catch (Exception)
                        {
                        }
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        // Leaves the page only on this transport-level failure path, matching the
                        // mobile payment method.
                        await Navigation.PopAsync();
                    });
                   
                }
            }
            catch (Exception ex)
            {
                // On error, show the exception message
                SelraRia.Helpers.Settings.Default.ShowError(ex.Message);
            }
        }
    }
}
