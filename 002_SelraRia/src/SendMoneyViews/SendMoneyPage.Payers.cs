/*
 * Loads the payout partners ("payers") for a country from the server and turns the one matching a
 * chosen payer ID into the page's transaction limits and exchange rate. A loader popup is shown
 * while the request runs. The form-encoded request carries device and session fields, and the
 * response's ResponseData string is parsed and kept in Settings.Default.SendMoneyPayers. The
 * method then picks a rate from the cached ExchangeRateData, sets Limits and the payment speed,
 * and calls SetCurrencies and PageCalculate in that order. A non-success status shows an error and
 * leaves the page, while an exception shows an error and keeps the page open.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using SelraRia.Resx;

using System.Net.NetworkInformation;
using Xamarin.Essentials;
using System.Globalization;
using SelraRia.DataModel;
using SelraRia.Views;
using Rg.Plugins.Popup.Extensions;
using PayPal.Forms;
using PayPal.Forms.Abstractions;
using SelraRia.Helpers;



namespace SelraRia.SendMoneyViews
{
    public partial class SendMoneyPage : ContentPage
    {
        /// <summary>
        /// The method is async void, so callers cannot await it or catch its errors; every failure
        /// has to be handled inside. countryID goes to the server as RequestData, and PayerId
        /// selects which returned row sets the limits.
        /// </summary>
        private async void getSendMoneyPayers(string countryID, string PayerId)
        {
            // Declared outside the try block so the main-thread lambda in the failure branch can
            // read it.
            string ErrorMessage = "";
            try
            {
                // The loader is pushed before any network work, and each exit path below removes
                // it.
                await Navigation.PushPopupAsync(oPageLoader);
                var baseAddress = Settings.Default.ApiUrl + "AppTransactions/";
                var http = new HttpClient();
                // Responses larger than 256,000 bytes make the read fail, and that failure lands
                // in the catch block.
                http.MaxResponseContentBufferSize = 256 * 1000;
                http.BaseAddress = new Uri(baseAddress);

                Dictionary<string, Object> DictData = new Dictionary<string, Object>();
                var parameters = countryID;
                var form = new FormUrlEncodedContent(new[]
          {
                   new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                    new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                    new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                    new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                    new KeyValuePair<string, string>("RequestData", parameters),
                    new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                    new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken),

                });
                var fooData = await http.PostAsync("SendMoneyPayers", form);
                if (fooData.IsSuccessStatusCode)
                {
                    // The response is a JSON envelope whose ResponseData field holds the payer
                    // list as a JSON string, so it is parsed a second time below.
                    dynamic dynObj = JsonConvert.DeserializeObject(await fooData.Content.ReadAsStringAsync());
                    String foo = dynObj.ResponseData;

                    // The parsed list is stored in shared settings, and the loop below reads it
                    // back from there.
                    Settings.Default.SendMoneyPayers = JsonConvert.DeserializeObject(foo);
             
					await Navigation.RemovePopupPageAsync(oPageLoader);
                    // For a rand user paying out in a currency other than USD, this rate turns a
                    // USD-based rate into a rand-based one.
                    String RateZAR = ExchangeRateZAR.Rate;

                    string SelectedRate = "";

                    // Each entry in the cached rate data is read for FromCurrencyCode,
                    // ToCurrencyCode and Rate.
                    dynamic jsonObj = JsonConvert.DeserializeObject(Settings.Default.ExchangeRateData);
                    // If no row matches PayerId, Limits keeps its earlier value, and SetCurrencies
                    // and PageCalculate still run. If several rows match, the last one wins.
                    foreach (var row in Settings.Default.SendMoneyPayers)
                    {
                        if (row.payer_id == PayerId)
                        {
                            // A fresh limits object is built for the matched payer, so no earlier
                            // values carry over.
                            Limits = new TransactionLimitsAndFees(TransactionTypes.MoneyTransferCrossBorder);

                            // Rand users get a direct ZAR→USD rate for USD payers. For other
                            // currencies they get a chained rate, for example USD→KES 130 times
                            // RateZAR 0.055, which gives 7.15. Other users use the direct rate
                            // from their own currency.
                            if (Settings.Default.UserProfile.UserCurrencyDetails.RealCurrencyCode == "ZAR")
                            {
                                if (row.currency == "USD")
                                {
                                    // The scan does not stop at the first hit, so a later matching
                                    // entry replaces an earlier one.
                                    foreach (var jtoken in jsonObj)
                                    {
                                        string ToCurrencyCode = jtoken.ToCurrencyCode;
                                        if (jtoken.FromCurrencyCode == "ZAR" && ToCurrencyCode == "USD")
                                        {

                                            SelectedRate = jtoken.Rate;
                                            ExchangeRate = jtoken;
                                            Limits.ExchangeRate = double.Parse(SelectedRate, NumberFormatInfo.InvariantInfo);


                                        }
                                    }
                                }
                                else
                                {
                                    foreach (var jtoken in jsonObj)
                                    {
                                        if (jtoken.FromCurrencyCode == "USD")
                                        {
                                            string ToCurrencyCode = jtoken.ToCurrencyCode;
                                            if (ToCurrencyCode == (string)row.currency)
                                            {
                                                SelectedRate = jtoken.Rate;
                                                ExchangeRate = jtoken;
                                                Limits.ExchangeRate = double.Parse(SelectedRate, NumberFormatInfo.InvariantInfo) *
                                                    double.Parse(RateZAR, NumberFormatInfo.InvariantInfo);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // If no entry matches, SelectedRate stays empty and the
                                // double.Parse calls in the limits step throw, which ends in the
                                // catch block.
                                foreach (var jtoken in jsonObj)
                                {
                                    if (jtoken.FromCurrencyCode == Settings.Default.UserProfile.UserCurrencyDetails.RealCurrencyCode)
                                    {
                                        if (jtoken.ToCurrencyCode == row.currency)
                                        {
                                            SelectedRate = jtoken.Rate;
                                            ExchangeRate = jtoken;
                                            Limits.ExchangeRate = double.Parse(SelectedRate, NumberFormatInfo.InvariantInfo);
                                        }
                                    }
                                }
                            }

                            // The fees and amount limits come straight from the payer row. No
                            // fixed compulsory fee applies.
                            Limits.CompulsoryFeeUSD = 0;
                            Limits.CompulsoryFeeZAR = 0;
                            Limits.FeePercent = row.PercentageFee;
                            Limits.LimitOnFeeApplies = false;
                            Limits.MaxAmountUSD = row.MaximumAmount;
                            Limits.MinAmountUSD = row.MinimumAmount;
                            Limits.MinFeeUSD = row.MinimumFee;

                            if (Settings.Default.UserProfile.UserCurrencyDetails.RealCurrencyCode == "ZAR")
                            {
                                // For a ZAR user the limits come from the provider in USD, so
                                // dividing by the ZAR→USD rate gives rand amounts. With a rate of
                                // 0.055 and a MaxAmountUSD of 1000, MaxAmountZAR is about 18181.82.
                                var ZarToUsdRate = double.Parse(row.currency == "USD" ? SelectedRate : RateZAR, NumberFormatInfo.InvariantInfo);
                                Limits.MaxAmountZAR = Limits.MaxAmountUSD / ZarToUsdRate;
                                Limits.MinAmountZAR = Limits.MinAmountUSD / ZarToUsdRate;
                                Limits.MinFeeZAR = Limits.MinFeeUSD / ZarToUsdRate;
                            }
                            else
                            {
                                // The USD limits are scaled by the selected rate. For example, a
                                // MaxAmountUSD of 1000 with a rate of 18.2 gives 18200.
                                Limits.MaxAmountZAR = Limits.MaxAmountUSD * double.Parse(SelectedRate, NumberFormatInfo.InvariantInfo);
                                Limits.MinAmountZAR = Limits.MinAmountUSD * double.Parse(SelectedRate, NumberFormatInfo.InvariantInfo);
                                Limits.MinFeeZAR = Limits.MinFeeUSD * double.Parse(SelectedRate, NumberFormatInfo.InvariantInfo);
                            }

                            // The payer row gives only a percentage fee and a minimum fee, so the
                            // maximum-fee and second-tier fields are set to zero.
                            Limits.MaxFeeUSD = 0;
                            Limits.MaxFeeZAR = 0;
                            Limits.MaxSecondFeeUSD = 0;
                            Limits.MaxSecondWithFeeZAR = 0;
                            Limits.MinSecondWithFeeUSD = 0;
                            Limits.MinSecondWithFeeZAR = 0;

                            Limits.TransactionType = TransactionTypes.MoneyTransferCrossBorder;
                            // The payer's payment speed goes into the transaction summary shown to
                            // the user.
                            oTransactionSummary.PaymentSpeed = row.PaymentSpeed;
                        }
                    }
                    // These calls run after Limits and the rate are set, because they read those
                    // values.
                    SetCurrencies();
                    PageCalculate();
                }
                else
                {
                    // For a non-success status, the loader is taken down first, then the rest of
                    // the work runs on the main thread.
                    await Navigation.RemovePopupPageAsync(oPageLoader);

                    ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                    {

                        try
                        {
                            // Any remaining popups are cleared. Errors from this are ignored so
                            // the error message is still shown.
                            await Navigation.PopAllPopupAsync(true);
                        }
                        catch (System.Exception ex)
                        {
                        }

                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));

                        // After the error popup is shown, this page is popped, which returns the
                        // user to the previous page.
                        await Navigation.PopAsync();
                    });
                }

            }

            catch (Exception ex)
            {
                // Network, parse and format failures all end here. This path takes the loader
                // down, shows the message and leaves the page open.
                try { await Navigation.RemovePopupPageAsync(oPageLoader); } catch (Exception) { }
                // The exception text itself is shown to the user.
                Settings.Default.ShowError(ex.Message);
            }



        }
    }
}
