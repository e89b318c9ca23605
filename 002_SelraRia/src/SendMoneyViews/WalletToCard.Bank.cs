/*
 * Sends a bank transfer from the wallet: the method shows a loading popup, packs the quoted
 * amounts, fee, exchange rate and bank details from oTransactionSummary and oQuoteCalculation into
 * a JSON string, and posts it as a form field next to device and session fields. The server's
 * reply is read in stages: the HTTP status first, then the ResponseStatus field of the JSON body.
 * Each outcome ends in a success notice or an error popup. The loader page oPageLoader is shared
 * with the rest of the partial class.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using SelraRia.Helpers;
using SelraRia.Resx;
using SelraRia.Views;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.SendMoneyViews
{
    public partial class WalletToCard : ContentPage
    {
        /// <summary>
        /// Being async void, the caller cannot await it or see its exceptions, so the outer catch
        /// is the only place failures are handled.
        /// </summary>
        private async void goSendMoneyBank()
        {
            try
            {
                // The loader is pushed before any work, and every failure path below removes it
                // again.
                await Navigation.PushPopupAsync(oPageLoader, true);
                // The trailing slash matters: relative URIs resolve against the last slash, so a
                // base ending in api/AppTransactions/ plus SendMoney gives
                // api/AppTransactions/SendMoney, while without the slash AppTransactions would be
                // replaced.
                var apiUrl = Settings.Default.ApiUrl + "AppTransactions/";

                var client = new HttpClient();
                // A response body larger than this buffer makes the read fail, and that failure
                // lands in the outer catch.
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(apiUrl);

                var RequestArray = new Dictionary<string, object>();
                RequestArray.Add("AmountToSend", Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving));
                RequestArray.Add("AmountToDeduct", Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending));
                // Fees is a string parsed with the current culture's number format; a non-numeric
                // value throws FormatException, which the outer catch shows as an error.
                RequestArray.Add("Fee", Settings.Default.cleanNumber(double.Parse(oTransactionSummary.Fees)));
                RequestArray.Add("AccountName", oTransactionSummary.BankAccountName);
                RequestArray.Add("AccountNumber", oTransactionSummary.BankAccountNumber);
                RequestArray.Add("BankID", oTransactionSummary.BankID);
                RequestArray.Add("BankName", oTransactionSummary.BankName);
                RequestArray.Add("BranchCode", "000000");
                RequestArray.Add("SwiftCode", "");
                RequestArray.Add("RecipientCountryID", oTransactionSummary.RecipientCountryID);
                RequestArray.Add("RecipientName", oTransactionSummary.BankAccountName);
                RequestArray.Add("RecipientNumber", oTransactionSummary.BankAccountNumber);
                // Type is added in exactly one branch, so Dictionary.Add never meets a duplicate
                // key.
                if (oTransactionSummary.isBankIntegrated)
                {
                    RequestArray.Add("Type", "4");
                }
                else
                {
                    RequestArray.Add("Type", "2");
                }

                // ExchangeRate is stringified before serializing, so it becomes a JSON string,
                // while the amount entries keep whatever type cleanNumber returns.
                RequestArray.Add("ExchangeRate", Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString());

                var JsonRequestArray = JsonConvert.SerializeObject(RequestArray);

                // The amounts and recipient fields are sent both as flat form fields and inside
                // RequestData; DeviceToken repeats DeviceKey and SessionToken repeats UserToken.
                var pair = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("AmountToSend",  Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving).ToString()),
                                new KeyValuePair<string, string>("AmountToDeduct",  Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending).ToString()),                                   new KeyValuePair<string, string>("Fee",  Settings.Default.cleanNumber(double.Parse(oTransactionSummary.Fees)).ToString()),
                new KeyValuePair<string, string>("ExchangeRate", Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString()),
                new KeyValuePair<string, string>("PaymentReference", oTransactionSummary.PaymentReference),
                new KeyValuePair<string, string>("RecipientName", oTransactionSummary.BankAccountName),
                new KeyValuePair<string, string>("RecipientNumber", oTransactionSummary.BankAccountNumber),
                new KeyValuePair<string, string>("RecipientCountryID", oTransactionSummary.RecipientCountryID),
                new KeyValuePair<string, string>("RecipientEmail",  "N/A"),
                new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                new KeyValuePair<string, string>("DeviceToken",  Settings.Default.DeviceKey),
                new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                new KeyValuePair<string, string>("RequestData", JsonRequestArray),
                new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken),
            };

                var content = new FormUrlEncodedContent(pair);

                var response = await client.PostAsync("SendMoney", content);

                if (response.IsSuccessStatusCode)
                {
                    // If the body is not a JSON object, the dynamic member access throws into the
                    // outer catch; a missing ResponseStatus compares unequal and takes the error
                    // branch.
                    dynamic JsonDe = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());

                    if (JsonDe.ResponseStatus == "success")
                    {
                        Settings.Default.ShowSuccess(AppResources.imediatenotification);
                    }
                    else
                    {
                        await Navigation.RemovePopupPageAsync(oPageLoader, true);
                        // Converted to string here, outside the queued lambda, so the UI code
                        // receives a plain message rather than the dynamic token.
                        string ErrorMessage = Convert.ToString(JsonDe.ResponseError);

                        // Popup navigation is marshalled to the UI thread, which runs the block
                        // after the loader has already been removed above.
                        Device.BeginInvokeOnMainThread(async () =>
                        {

                            try
                            {
                                // Errors are swallowed so that an empty popup stack still lets the
                                // error popup appear.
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
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);
                    var ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    Device.BeginInvokeOnMainThread(async () =>
                    {

                        try
                        {
                            await Navigation.PopAllPopupAsync();
                        }
                        catch (Exception)
                        {

                        }
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        // After an HTTP failure the page itself is also closed, whereas a
                        // server-reported error leaves the user on the page.
                        await Navigation.PopAsync();
                    });
                }
            }
            catch (Exception ex)
            {
                // Any thrown exception, including parse or network errors, is shown by its
                // message; the loader is taken down first in this path.
                try { await Navigation.RemovePopupPageAsync(oPageLoader); } catch (Exception) { }
                // This path reports through ShowError rather than through ErrorMessagePopup and
                // leaves the page open.
                Settings.Default.ShowError(ex.Message);
            }
        }

    }

}
