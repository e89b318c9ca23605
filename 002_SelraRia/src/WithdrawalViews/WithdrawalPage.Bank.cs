/*
 * Submits a withdrawal to a bank account for WithdrawalPage, using the amounts and bank details in
 * oTransactionSummary and the rate in oQuoteCalculation. A loader popup is shown first. The
 * transfer fields are then serialized to JSON and posted as one form field, alongside device and
 * session fields from Settings.Default. A success status in the reply shows a notification, while
 * a server-reported error or a failed HTTP status removes the loader and shows an
 * ErrorMessagePopup.
 */
using SelraRia.Helpers;
using SelraRia.Resx;
using SelraRia.Views;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SelraRia.DataModel;

namespace SelraRia.WithdrawalViews
{
    public partial class WithdrawalPage : ContentPage
    {
        /// <summary>
        /// Being async void, callers cannot await it or observe its exceptions, so every failure
        /// has to be handled inside, through the catch at the end.
        /// </summary>
        private async void goWithdrawBank()
        {
            try
            {
                await Navigation.PushPopupAsync(oPageLoader);
                // The trailing slash matters because the relative path posted later is appended to
                // it, giving ApiUrl followed by AppTransactions/WithdrawBankAccount.
                var ServiceAddress = Settings.Default.ApiUrl + "AppTransactions/";
                HttpClient client = new HttpClient();
                client.MaxResponseContentBufferSize = 256000;
														client.BaseAddress = new Uri(ServiceAddress);
														Dictionary<string, object> dictionary = new Dictionary<string, object>();
                // The summary amounts are strings, and double.Parse throws on text that is not a
                // number, which lands in the outer catch before any request is sent.
                dictionary.Add("AmountToSend", Settings.Default.cleanNumber(double.Parse(oTransactionSummary.AmountReceiving)));
                dictionary.Add("AmountToDeduct", Settings.Default.cleanNumber(double.Parse(oTransactionSummary.AmountSending)));
                dictionary.Add("Fee", Settings.Default.cleanNumber(double.Parse(oTransactionSummary.Fees)));
                dictionary.Add("AccountName", oTransactionSummary.BankAccountName);
                dictionary.Add("BankName", oTransactionSummary.BankName);
                dictionary.Add("BranchCode", oTransactionSummary.BankBankBranchCode);
                dictionary.Add("AccountNumber", oTransactionSummary.BankAccountNumber);
                dictionary.Add("BankID", oTransactionSummary.BankID);
                dictionary.Add("ExchangeRate", Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate)+"");
                dictionary.Add("CurrentAccount", Settings.Default.CurrentAccount);
                dictionary.Add("PaymentReference", oTransactionSummary.PaymentReference);
                // The flag picks one of two WithdrawalType labels, which the server receives as
                // plain text.
                if (oTransactionSummary.isBankIntegrated)
                {
                    dictionary.Add("WithdrawalType", "Wallet to Bank");
                }
                else
                {
                    dictionary.Add("WithdrawalType", "Bank Account");
                }
                // The transfer fields travel only inside this JSON string, sent as the RequestData
                // form field, while the other form fields identify the device, app version and
                // user.
                string RequestJsonData = JsonConvert.SerializeObject(dictionary);
                FormUrlEncodedContent content = new FormUrlEncodedContent(new[]
                                {
                    new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                    new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                    new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                    new KeyValuePair<string, string>("RequestData", RequestJsonData),
                    new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                    new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken)

              });
                HttpResponseMessage message6 = await client.PostAsync("WithdrawBankAccount", content);
                if (message6.IsSuccessStatusCode)
                {
                    var res = await message6.Content.ReadAsStringAsync();
                    var JsonDe = (dynamic)JsonConvert.DeserializeObject(res);
                    // Only a ResponseStatus of success counts as done, and any other value takes
                    // the error branch, which shows the server's ResponseError text.
                    if (JsonDe.ResponseStatus == "success")
                    {
                        Settings.Default.ShowSuccess(AppResources.twofourhournotification);
                    }
                    else
                    {
                        await Navigation.RemovePopupPageAsync(oPageLoader);
                        string ErrorMessage = (string)JsonDe.ResponseError;
                        // Popup work is moved to the main thread, and any failure while clearing
                        // open popups is ignored so that the error popup is still pushed.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            try
                            {                                
                                await Navigation.PopAllPopupAsync();
                            }
                            catch (Exception) { }
                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        });
                    }
                }
                else
                {

                    // A non-success HTTP status carries no server message, so the localized
                    // resource Wewereunabletoprocesthisrequest is shown instead.
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {                            
                            await Navigation.PopAllPopupAsync();
                        }
                        catch (Exception) { }
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        // Unlike the server-reported error above, this path also leaves the
                        // withdrawal page by popping it from the navigation stack.
                        await Navigation.PopAsync();
                    });
                }
            }
            catch (Exception er)
            {
                // Parse, network and JSON failures all end here and are shown through ShowError
                // using only the exception message.
                Settings.Default.ShowError(er.Message);
            }
        }

    }
}
