/*
 * Sends a bank-payout money transfer for the card-to-wallet page and reports the result through
 * popups. goSendMoneyBank takes the amounts and bank details from oTransactionSummary and the rate
 * from oQuoteCalculation. It builds a JSON payload and a form body that also carries device and
 * session values from Settings.Default, then posts both to the AppTransactions/SendMoney endpoint.
 * The oPageLoader popup is pushed first and removed on every failure path before an error is
 * shown. A "success" status ends in Settings.Default.ShowSuccess.
 */
using Microsoft.CSharp.RuntimeBinder;
using SelraRia.Helpers;
using SelraRia.Resx;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.SendMoneyViews
{
    public partial class CardToWallet : ContentPage
    {

        #region Payment
        /// <summary>
        /// Being async void, no caller can await it or see its exceptions, so all failures from
        /// parsing, the request, JSON binding and navigation are handled by the outer catch.
        /// </summary>
        private async void goSendMoneyBank()
        {
            try
            {
                // The loader is shown before any parsing or network work, so a failure at any
                // later step has a loader for the catch block to remove.
                await Navigation.PushPopupAsync(oPageLoader, true);
                string baseAddress = Settings.Default.ApiUrl + "AppTransactions/";
                // The trailing slash on the base address is what makes the relative "SendMoney"
                // resolve to ApiUrl + "AppTransactions/SendMoney". A response larger than 256000
                // bytes makes the post throw, which ends in the outer catch.
                var client = new HttpClient { MaxResponseContentBufferSize = 256000, BaseAddress = new Uri(baseAddress) };

                // This dictionary becomes the JSON string sent as the RequestData form field. Fees
                // is a string parsed with the current culture, and a non-numeric value throws
                // FormatException into the outer catch.
                var values = new Dictionary<string, object>
                        {
                           { "AmountToSend",Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving) },
                           { "AmountToDeduct", Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending) },
                           { "Fee",Settings.Default.cleanNumber(double.Parse(oTransactionSummary.Fees)) },

                            { "AccountName",oTransactionSummary.BankAccountName },
                            { "AccountNumber", oTransactionSummary.BankAccountNumber},
                            { "BankID",oTransactionSummary.BankID},
                            { "BankName",oTransactionSummary.BankName },
                            { "BranchCode","000000"},
                            { "SwiftCode", ""},
                            { "RecipientCountryID",oTransactionSummary.RecipientCountryID},
                            { "RecipientName",oTransactionSummary.BankAccountName },
                            { "RecipientNumber", oTransactionSummary.BankAccountNumber},
                        };

                // The request type depends only on isBankIntegrated: "4" for an integrated bank
                // and "2" otherwise.
                if (oTransactionSummary.isBankIntegrated)
                {
                    values.Add("Type", "4");
                }
                else
                {
                    values.Add("Type", "2");
                }
                // Unlike the amounts above, the rate is stored as a string, so it serializes as a
                // JSON string rather than a number.
                values.Add("ExchangeRate", Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString());

                string requestData = JsonConvert.SerializeObject(values);
                // The amounts and rate appear here again as top-level fields. PaymentReference and
                // RecipientEmail are sent only here, and DeviceToken and SessionToken reuse the
                // DeviceKey and UserToken values.
                var formContent = new FormUrlEncodedContent(new[]
                             {
                            new KeyValuePair<string, string>("AmountToSend", Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving).ToString() ),
                            new KeyValuePair<string, string>("AmountToDeduct",  Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending).ToString() ),
                            new KeyValuePair<string, string>("Fee",Settings.Default.cleanNumber(double.Parse(oTransactionSummary.Fees)).ToString() ),
                           
                            new KeyValuePair<string, string>("ExchangeRate", Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString()),
                            new KeyValuePair<string, string>("PaymentReference",oTransactionSummary.PaymentReference),
                            new KeyValuePair<string, string>("RecipientName",oTransactionSummary.BankAccountName),
                            new KeyValuePair<string, string>("RecipientNumber",oTransactionSummary.BankAccountNumber),
                            new KeyValuePair<string, string>("RecipientCountryID",oTransactionSummary.RecipientCountryID),
                            new KeyValuePair<string, string>("RecipientEmail","N/A"),
                            new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                            new KeyValuePair<string, string>("DeviceVersion",Settings.Default.DeviceVersion),
                            new KeyValuePair<string, string>("SelraRiaAppVersion",Settings.Default.AppVersion),
                            new KeyValuePair<string, string>("SelraRiaAppVersionName",Settings.Default.AppBuild),
                            new KeyValuePair<string, string>("DeviceKey",Settings.Default.DeviceKey),
                            new KeyValuePair<string, string>("DeviceToken",Settings.Default.DeviceKey),
                            new KeyValuePair<string, string>("DeviceLanguage",Settings.Default.DeviceLanguage),
                            new KeyValuePair<string, string>("DeviceID",Settings.Default.DeviceID),
                            new KeyValuePair<string, string>("RequestData",requestData),
                            new KeyValuePair<string, string>("UserToken",Settings.Default.UserToken),
                             new KeyValuePair<string, string>("SessionToken",Settings.Default.UserToken),
                        });
                var Response = await client.PostAsync("SendMoney", formContent);
                if (Response.IsSuccessStatusCode)
                {
                    // The body is bound dynamically. A missing ResponseStatus compares as not
                    // equal and takes the error branch, while a body that is not a JSON object
                    // throws into the outer catch.
                    dynamic JsonDe = JsonConvert.DeserializeObject(await Response.Content.ReadAsStringAsync());
                    // The comparison is an exact, case-sensitive string match.
                    if ( JsonDe.ResponseStatus == "success")
                    {
                        Settings.Default.ShowSuccess(AppResources.imediatenotification);

                    }
                    else
                    {
                       
                        await Navigation.RemovePopupPageAsync(oPageLoader, true);
                        string ErrorMessage = JsonDe.ResponseError;
                        // The popup changes are marshalled to the UI thread. Exceptions in this
                        // lambda are not seen by the outer catch.
                        Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                        {
                            try
                            {
                                // Clearing the remaining popups can fail; the failure is only
                                // logged, so the error popup below is still shown.
                                await Navigation.PopAllPopupAsync(true);
                            }
                            catch (Exception ee)
                            {
                                Debug.WriteLine("e : " + ee.ToString());
                            }
                            await Navigation.PushPopupAsync(new Views.ErrorMessagePopup(ErrorMessage), true);
                        });
                    }

                }
                else
                {
                   

                    await Navigation.RemovePopupPageAsync(oPageLoader, true);
                    // A non-success HTTP status leaves the body unread, so a generic localized
                    // message is used.
                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            await Navigation.PopAllPopupAsync(true);
                        }
                        catch (Exception ee)
                        {
                            Debug.WriteLine("e : " + ee.ToString());
                        }
                        await Navigation.PushPopupAsync(new Views.ErrorMessagePopup(ErrorMessage), true);
                        // Only on an HTTP failure is this page also popped, which returns the user
                        // to the previous page. A server-reported error keeps the user on this
                        // page.
                        await Navigation.PopAsync();
                    });
                }
            }
            catch (Exception exw)
            {
                // In this path the loader popup is taken down before the message is shown.
                try { await Navigation.RemovePopupPageAsync(oPageLoader); } catch (Exception) { }
                // The raw exception message is shown to the user.
                Settings.Default.ShowError(exw.Message);
            }
        }
        #endregion
    }
}
