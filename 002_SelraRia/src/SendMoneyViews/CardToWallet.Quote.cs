/*
 * Fetches exchange rates for the sending page and recalculates the quote shown on it.
 * getExchangeRate shows the shared oPageLoader popup and posts the device and user details with a
 * From/To currency pair. It stores the matching rate in ExchangeRate and then hands control to
 * PageEntry; on an HTTP failure it shows an error popup and leaves the page. PageCalculate reads
 * dblAmount in one of two directions chosen by isSwitchOne and runs it through oQuoteCalculation.
 * It writes the validated value back to dblAmount and strAmount, then copies the resulting amounts
 * and fee into the labels and oTransactionSummary.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using SelraRia.Helpers;
using SelraRia.Views;

namespace SelraRia.SendMoneyViews
{
    public partial class CardToWallet : ContentPage
    {
        /// <summary>
        /// Being async void, its caller cannot await it or observe its exceptions, so failures are
        /// handled inside and the loader popup is removed on each exit path.
        /// </summary>
        async void getExchangeRate()
        {
            try
            {
                await Navigation.PushPopupAsync(oPageLoader, true);

                //API server address
                var serverAddress = Settings.Default.ApiUrl + "Settings/";
                HttpClient client = new HttpClient();
                // A response body larger than 256000 bytes makes the read fail, which ends in the
                // catch block below.
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(serverAddress);
                Dictionary<string, object> obj = new Dictionary<string, object>();
                obj.Add("From", Settings.Default.UserProfile.UserCurrencyDetails.RealCurrencyCode);
                obj.Add("To", oTransactionSummary.ReceivingCurrencyCode);
                // The currency pair travels as one JSON string inside the RequestData form field,
                // not as separate form fields.
                string strRequestData = JsonConvert.SerializeObject(obj);
                //forming url-encoded form body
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
                    new KeyValuePair<string, string>("RequestData", strRequestData),
                    new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                    new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken)
                });
                //sending the post request and getting the response
                var responce = await client.PostAsync("GetExchangeRates", form);
                if (responce.IsSuccessStatusCode)
                {
                    string result = await responce.Content.ReadAsStringAsync();
                    dynamic oResponse = JsonConvert.DeserializeObject(result);
                    // ResponseData holds JSON as a string, so it is cast to string and parsed a
                    // second time to get the list of rate entries; a non-string value makes the
                    // cast throw and ends in the catch block.
                    var oResult = JsonConvert.DeserializeObject<dynamic>((string)oResponse.ResponseData);
                    foreach (dynamic oSender in oResult)
                    {
                        // Only the entry from USD, the card's currency, to the user's currency is
                        // kept, whatever From and To were sent. If several match, the last one
                        // wins; if none match, ExchangeRate keeps its earlier value.
                        if (oSender.FromCurrencyCode == "USD"
                            && oSender.ToCurrencyCode == Settings.Default.UserProfile.UserCurrencyDetails.RealCurrencyCode)
                            ExchangeRate = oSender;
                    }
                    // PageEntry runs only on this success path, after ExchangeRate has been set
                    // and the loader is gone.
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);

                    PageEntry();
                }
                else
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);
                    string ErrorMessage = SelraRia.Resx.AppResources.Wewereunabletoprocesthisrequest;
                    // The popup and navigation calls are queued to run on the main thread.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            // Clearing all popups may throw when none are left; that is ignored so
                            // the error popup is still shown.
                            await Navigation.PopAllPopupAsync(true);
                        }
                        catch (Exception)
                        { }
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage), true);
                        // After the error popup is pushed, this page itself is popped, returning
                        // the user to the previous page.
                        await Navigation.PopAsync();
                    });
                }
                return;
            }
            catch (Exception ex)
            {

                // The loader may already have been removed when the exception happens, so a
                // failure to remove it is swallowed and the message is still shown.
                try
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader, true);
                }
                catch (Exception)
                { }
                Settings.Default.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// isSwitchOne true treats dblAmount as the amount to send or reload; false treats it as
        /// the amount to deduct. In both branches ValidateAmount runs first and its output replaces
        /// dblAmount before CalculateCard uses it, so the labels and summary show the validated
        /// value rather than the entered one.
        /// </summary>
        void PageCalculate()
        {
            if (isSwitchOne)
            {
                oQuoteCalculation.ValidateAmount(0, dblAmount, TransactionDirection.AmountSendReload);
                dblAmount = oQuoteCalculation.AmountToSendReload;
                // Keeps the amount in hundredths as a digit string, e.g. 25.5 becomes 2550 and
                // then "2550".
                strAmount = Math.Round(oQuoteCalculation.AmountToSendReload * 100).ToString();
                oQuoteCalculation.CalculateCard(0, dblAmount, TransactionDirection.AmountSendReload);
                lblAmount.Text = oQuoteCalculation.AmountToSendReload.ToString("N2");
                lblAmountPay.Text = oQuoteCalculation.AmountToDeduct.ToString("N2");
                // Receiving is the send/reload amount and sending is the deducted amount; each is
                // kept both as N2 text and as a number.
                oTransactionSummary.AmountReceiving = dblAmount.ToString("N2");
                oTransactionSummary.AmountSending = oQuoteCalculation.AmountToDeduct.ToString("N2");
                oTransactionSummary.dblAmountReceiving = dblAmount;
                oTransactionSummary.dblAmountSending = oQuoteCalculation.AmountToDeduct;
                oTransactionSummary.Fees = oQuoteCalculation.CalculatedFee.ToString("N2");
            }
            else
            {
                // The same steps mirrored: the deduct amount is the input and the send/reload
                // amount is derived from it.
                oQuoteCalculation.ValidateAmount(dblAmount, 0, TransactionDirection.AmountDeduct);
                dblAmount = oQuoteCalculation.AmountToDeduct;
                strAmount = Math.Round(oQuoteCalculation.AmountToDeduct * 100).ToString();
                oQuoteCalculation.CalculateCard(dblAmount, 0, TransactionDirection.AmountDeduct);
                oTransactionSummary.AmountReceiving = oQuoteCalculation.AmountToSendReload.ToString("N2");
                oTransactionSummary.AmountSending = dblAmount.ToString("N2");
                oTransactionSummary.dblAmountReceiving = oQuoteCalculation.AmountToSendReload;
                oTransactionSummary.dblAmountSending = dblAmount;
                oTransactionSummary.Fees = oQuoteCalculation.CalculatedFee.ToString("N2");
                lblAmount.Text = oQuoteCalculation.AmountToSendReload.ToString("N2");
                lblAmountPay.Text = oQuoteCalculation.AmountToDeduct.ToString("N2");
            }

            // The fee is always labelled USD; N2 formats with the current culture, e.g. 1234.5
            // shows as "1,234.50" in an English culture.
            lblFee.Text = string.Format(SelraRia.Resx.AppResources.AmountFees+": {0} ({1}) ", oQuoteCalculation.CalculatedFee.ToString("N2"), "USD");
            lblExchange.Text = string.Format(SelraRia.Resx.AppResources.ExchRate + ": {0}", oQuoteCalculation.ExchangeRate.ToString("N2"), strCurrency);
        }
    }
}
