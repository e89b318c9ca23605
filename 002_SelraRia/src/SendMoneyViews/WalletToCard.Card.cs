/*
 * Sends a wallet-to-card transfer for the WalletToCard page and reports the outcome through
 * popups. goSendMoneyCard shows the page's loader popup oPageLoader. It builds the request from
 * oTransactionSummary, oQuoteCalculation and the user and device values in Settings.Default, then
 * posts it as a form to the SendMoney endpoint under the configured API URL. A "success" reply
 * shows a notice. A server-reported error or a non-success HTTP status removes the loader and
 * shows an error popup, and any exception removes the loader and shows the exception message.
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

namespace SelraRia.SendMoneyViews {
    public partial class WalletToCard : ContentPage {

        /// <summary>
        /// Being async void, this cannot be awaited by its caller, so the surrounding catch block
        /// is the only place its failures are handled.
        /// </summary>
        private async void goSendMoneyCard() {
            try {
                // The loader goes up before any work, and each failure branch below removes it
                // again.
                await Navigation.PushPopupAsync(oPageLoader);
                // The trailing slash matters: with it, the relative "SendMoney" in PostAsync
                // resolves to .../AppTransactions/SendMoney, while without it the last path
                // segment would be replaced.
                string URLUsrCard = Settings.Default.ApiUrl + "AppTransactions/";

                var clientCard = new HttpClient();
                // Responses bigger than 256000 bytes make the post fail, which lands in the catch
                // block.
                clientCard.MaxResponseContentBufferSize = 256000;
                clientCard.BaseAddress = new Uri(URLUsrCard);

                // These values are serialized to JSON and travel as the single form field
                // RequestData. double.Parse on Fees throws for a non-numeric string, which also
                // ends in the catch block.
                var Data = new Dictionary<string, object>
                {
                    { "AmountToSend", Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving) },
                    { "AmountToDeduct", Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending) },
                    { "Fee",Settings.Default.cleanNumber(double.Parse( oTransactionSummary.Fees)) },
                    { "Type", "3" },
                    { "CardNumber", "4035 0000 0000 " + Settings.Default.UserDetails.SelraRiaCardFourDigit },
                    { "RecipientEmail", Settings.Default.UserDetails.Email },
                    { "CardID", Settings.Default.UserDetails.SelraRiaCardClientID },
                    { "CurrentAccount", "Wallet" },
                    { "ExchangeRate", Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString()}
                };
                string DataStr = JsonConvert.SerializeObject(Data);

                // The amounts and exchange rate are sent again here as separate form fields, and
                // the same UserToken is sent under both UserToken and SessionToken.
                var nvc = new FormUrlEncodedContent(new[]{
                    new KeyValuePair<string, string>("AmountToSend", Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving).ToString()),
                    new KeyValuePair<string, string>("AmountToDeduct", Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending).ToString()),
                    new KeyValuePair<string, string>("Fee", Settings.Default.cleanNumber(double.Parse(oTransactionSummary.Fees)).ToString()),
                    new KeyValuePair<string, string>("ExchangeRate", Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString()),
                    new KeyValuePair<string, string>("PaymentReference", oTransactionSummary.PaymentReference),
                    new KeyValuePair<string, string>("RecipientName", oTransactionSummary.BeneficiaryName),
                    new KeyValuePair<string, string>("RecipientNumber", oTransactionSummary.BeneficiaryNumber),
                    new KeyValuePair<string, string>("RecipientCountryID", oTransactionSummary.RecipientCountryID),
                    new KeyValuePair<string, string>("RecipientEmail", "N/A"),
                    new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                    new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                    new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                    new KeyValuePair<string, string>("DeviceID",Settings.Default.DeviceID),
                    new KeyValuePair<string, string>("RequestData", DataStr ),
                    new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                    new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken),
                });
                HttpResponseMessage SelraRiaCardTopup = await clientCard.PostAsync("SendMoney", nvc);

                // Only the HTTP status is checked here; a 200 reply can still carry a failure in
                // its body.
                if (SelraRiaCardTopup.IsSuccessStatusCode) {
                    dynamic JsonDe = JsonConvert.DeserializeObject(await SelraRiaCardTopup.Content.ReadAsStringAsync());
                    // Any ResponseStatus other than exactly "success" is treated as an error, and
                    // its ResponseError text is shown.
                    if (JsonDe.ResponseStatus == "success") {
                        Settings.Default.ShowSuccess(AppResources.fivehournotification);
                        return;
                    } else {
                        await Navigation.RemovePopupPageAsync(oPageLoader);
                        string ErrorMessage = JsonDe.ResponseError;
                        // Popup changes are run on the main thread. PopAllPopupAsync failing is
                        // ignored so that the error popup is still pushed.
                        Device.BeginInvokeOnMainThread(async () => {
                            try {
                                await Navigation.PopAllPopupAsync();
                            } catch (Exception) {
                            }
                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        });
                    }
                } else {
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    Device.BeginInvokeOnMainThread(async () => {
                        try {
                            await Navigation.PopAllPopupAsync();
                        } catch (Exception) {
                        }
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        // On an HTTP failure the page itself is also popped, whereas the
                        // server-error branch above leaves the user on this page.
                        await Navigation.PopAsync();
                    });
                }
            } catch (Exception ex) {
                // The loader is taken down first, so a thrown exception does not leave it open
                // under the error.
                try { await Navigation.RemovePopupPageAsync(oPageLoader); } catch (Exception) { }
                Settings.Default.ShowError(ex.Message);
            }
        }

    }
}
