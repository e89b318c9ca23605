/*
 * Part of the WalletToCard page that fetches exchange rates from the settings API and turns an
 * entered amount into a quote. getExchangeRate shows a loader popup, posts device and user fields
 * plus a JSON RequestData to GetExchangeRates, keeps one rate in ExchangeRate and then hands over
 * to PageEntry. PageCalculate uses isSwitchOne to read dblAmount either as the amount to send or
 * reload or as the amount to deduct. It runs oQuoteCalculation's ValidateAmount and then
 * Calculate, and copies the results into the labels and oTransactionSummary. Each run rewrites the
 * shared dblAmount and strAmount fields with the validated amount.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SelraRia.Views;
using SelraRia.Resx;
using SelraRia.Helpers;

using CarouselView.FormsPlugin.Abstractions;
using PayPal.Forms;
using PayPal.Forms.Abstractions;
using Rg.Plugins.Popup.Extensions;
using Newtonsoft.Json;
using System.Net.Http;
using SelraRia.DataModel;
using Plugin.Share;

namespace SelraRia.SendMoneyViews
{
    public partial class WalletToCard : ContentPage
    {
        /// <summary>
        /// Loads rates for the user's currency and the receiving currency, keeps the ZAR-to-USD
        /// entry, then calls PageEntry. Any exception goes to ShowError, and the loader popup is
        /// removed on that path too.
        /// </summary>
        private async void getExchangeRate()
        {
            try
            {
                await Navigation.PushPopupAsync(oPageLoader);

                // Request String
                string sURL = Settings.Default.ApiUrl + "Settings/";

                // A new client is built for each call. A response body larger than 256000 bytes
                // fails the request, and that failure lands in the outer catch.
                var httpClient = new HttpClient();
                httpClient.MaxResponseContentBufferSize = 256000;
                // The trailing slash on "Settings/" matters: the relative "GetExchangeRates" then
                // resolves to ApiUrl + "Settings/GetExchangeRates". Without the slash, the last
                // segment would be replaced instead.
                httpClient.BaseAddress = new Uri(sURL);

                // The user's real currency code and the receiving currency code are serialized
                // into one JSON string and sent as the single form field RequestData.
                Dictionary<string, object> REQUEST_DATA = new Dictionary<string, object>();
                REQUEST_DATA.Add("From", SelraRia.Helpers.Settings.Default.UserProfile.UserCurrencyDetails.RealCurrencyCode);
                REQUEST_DATA.Add("To", oTransactionSummary.ReceivingCurrencyCode);

                string REQUEST_DATA_Serialized = JsonConvert.SerializeObject(REQUEST_DATA);

                var httpContent = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("DevicePlatform", SelraRia.Helpers.Settings.Default.DevicePlatform),
                    new KeyValuePair<string, string>("DeviceVersion", SelraRia.Helpers.Settings.Default.DeviceVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersion",SelraRia.Helpers.Settings.Default.AppVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersionName", SelraRia.Helpers.Settings.Default.AppBuild),
                    new KeyValuePair<string, string>("DeviceKey", SelraRia.Helpers.Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceToken", SelraRia.Helpers.Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceLanguage", SelraRia.Helpers.Settings.Default.DeviceLanguage),
                    new KeyValuePair<string, string>("DeviceID", SelraRia.Helpers.Settings.Default.DeviceID),

                    new KeyValuePair<string, string>("RequestData", REQUEST_DATA_Serialized),
                    new KeyValuePair<string, string>("UserToken", SelraRia.Helpers.Settings.Default.UserToken),
                    new KeyValuePair<string, string>("SessionToken", SelraRia.Helpers.Settings.Default.UserToken),
                });

                var httpResponse = await httpClient.PostAsync("GetExchangeRates", httpContent);

                if (httpResponse.IsSuccessStatusCode)
                {
                    // The response is decoded twice. The outer object's ResponseData is itself a
                    // JSON string holding the list of rates. If ResponseData is not a string, the
                    // cast throws and the outer catch reports it.
                    dynamic GeneratedResult = JsonConvert.DeserializeObject(await httpResponse.Content.ReadAsStringAsync());
                    string DataResult = (string)GeneratedResult.ResponseData;
                    dynamic sanitizedResult = JsonConvert.DeserializeObject(DataResult);

                    // Only an entry going from ZAR to USD is kept. If several match, the last one
                    // wins, and if none match, ExchangeRate keeps whatever value it held before.
                    foreach (var result in sanitizedResult)
                    {
                        if (result.FromCurrencyCode == "ZAR")
                        {
                            if (result.ToCurrencyCode == "USD")
                            {
                                ExchangeRate = result;
                            }
                        }
                    }

                    // The loader is taken down before PageEntry runs, so the page is not left
                    // behind the loader.
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    PageEntry();
                }
                else
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;

                    // The popup and navigation calls run on the main thread. Any leftover popups
                    // are cleared first, with failures ignored. The error popup is then shown and
                    // this page is popped, returning the user to the previous page.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            await Navigation.PopAllPopupAsync(true);
                        }
                        catch (Exception ee) { }

                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        await Navigation.PopAsync();
                    });
                }
            }
            catch (Exception ex)
            {
                // Removal is wrapped so that a failure to remove the loader cannot stop the error
                // message from being shown.
                try
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                }
                catch (Exception) { }
                SelraRia.Helpers.Settings.Default.ShowError(ex.Message);
            }
        }

        private void PageCalculate()
        {
            // When isSwitchOne is true, dblAmount is the amount to send or reload and the
            // deduction is derived from it. Otherwise dblAmount is the amount to deduct and the
            // send or reload amount is derived.
            if (isSwitchOne)
            {
                // dblAmount is replaced by the value ValidateAmount leaves in the calculation
                // before Calculate runs. Because of this, Calculate, the labels and the summary
                // all use the validated amount.
                oQuoteCalculation.ValidateAmount(0, dblAmount, TransactionDirection.AmountSendReload);
                dblAmount = oQuoteCalculation.AmountToSendReload;
                // strAmount holds the amount in cents, for example 12.50 gives "1250".
                strAmount = Math.Round(oQuoteCalculation.AmountToSendReload * 100).ToString();
                oQuoteCalculation.Calculate(0, dblAmount, TransactionDirection.AmountSendReload);

                // N2 gives two decimals with culture group separators, for example 1234.5 shows as
                // "1,234.50" in en-US.
                lblAmount.Text = oQuoteCalculation.AmountToSendReload.ToString("N2");
                lblAmountPay.Text = oQuoteCalculation.AmountToDeduct.ToString("N2");

                // In this branch the receiving side is the entered amount, and the sending side is
                // the derived deduction.
                oTransactionSummary.AmountReceiving = dblAmount.ToString("N2");
                oTransactionSummary.AmountSending = oQuoteCalculation.AmountToDeduct.ToString("N2");
                oTransactionSummary.dblAmountReceiving = dblAmount;
                oTransactionSummary.dblAmountSending = oQuoteCalculation.AmountToDeduct;
                oTransactionSummary.Fees = oQuoteCalculation.CalculatedFee.ToString("N2");
            }
            else
            {
                // This mirrors the branch above. The entered amount is validated as the deduction,
                // and the send or reload amount comes from Calculate.
                oQuoteCalculation.ValidateAmount(dblAmount,0,TransactionDirection.AmountDeduct);
                dblAmount = oQuoteCalculation.AmountToDeduct;
                strAmount = Math.Round(oQuoteCalculation.AmountToDeduct * 100).ToString();
                oQuoteCalculation.Calculate(dblAmount, 0, TransactionDirection.AmountDeduct);

                oTransactionSummary.AmountReceiving = oQuoteCalculation.AmountToSendReload.ToString("N2");
                oTransactionSummary.AmountSending = dblAmount.ToString("N2");
                oTransactionSummary.dblAmountReceiving = oQuoteCalculation.AmountToSendReload;
                oTransactionSummary.dblAmountSending = dblAmount;
                oTransactionSummary.Fees = oQuoteCalculation.CalculatedFee.ToString("N2");

                lblAmount.Text = oQuoteCalculation.AmountToSendReload.ToString("N2");
                lblAmountPay.Text = oQuoteCalculation.AmountToDeduct.ToString("N2");
            }


            // The fee is shown with two decimals and followed by the currency text in brackets.
            lblFee.Text = String.Format(AppResources.AmountFees + ": {0} ({1}) ", oQuoteCalculation.CalculatedFee.ToString("N2"), strCurrency);

            // The rate is also formatted with N2, so 0.0547 is shown as "0.05".
            lblExchange.Text = String.Format(AppResources.ExchRate + ": {0}", oQuoteCalculation.ExchangeRate.ToString("N2"), strCurrency);
        }
    }
}
