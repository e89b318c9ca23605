/*
 * Fetches the exchange rate for the user's currency and the receiving currency, turns the entered
 * amount into a quote, and submits the payment to the backend. getExchangeRate stores the rate
 * data in settings and then hands control to PageEntry. PageCalculate fills the amount labels and
 * oTransactionSummary from oQuoteCalculation. goPaySelraRiaUser later reads those summary values,
 * plus oQuoteCalculation.ExchangeRate, to build its request, so it relies on PageCalculate having
 * run first. Both network methods show the shared oPageLoader popup while their request is in
 * flight and remove it before showing an error.
 */
using SelraRia.Helpers;
using SelraRia.Resx;
using SelraRia.Views;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.Iconize;
using Plugin.SecureStorage;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Net.Http;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.SendMoneyViews
{
    public partial class PayPage : ContentPage
    {
        /// <summary>
        /// Declared async void, so callers cannot await it or see its exceptions; every failure has
        /// to be handled inside, which is why the whole body sits in a try block.
        /// </summary>
        private async void getExchangeRate()
        {
            // Assigned only on the non-success path, just before the main-thread lambda captures
            // it.
            string ErrorMessage;
            try
            {
                // The loader popup goes up first; each exit path below removes it again.
                await Navigation.PushPopupAsync(oPageLoader);
                // The base address ends in a slash, so the relative "GetExchangeRates" in
                // PostAsync resolves to ApiUrl + "Settings/GetExchangeRates".
                string BaseAddress = Settings.Default.ApiUrl + "Settings/";
                HttpClient client = new HttpClient();
                // Caps the buffered response at 256000 bytes; a larger body makes the read fail,
                // and that failure lands in the catch block.
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(BaseAddress);
                // From is the user's real currency code and To is the receiving currency; they
                // travel as one JSON string in the RequestData form field.
                Dictionary<string, Object> myDict = new Dictionary<string, Object>();
                myDict.Add("From", Settings.Default.UserProfile.UserCurrencyDetails.RealCurrencyCode);
                myDict.Add("To", oTransactionSummary.ReceivingCurrencyCode);
                string myjsonstring = JsonConvert.SerializeObject(myDict);
                // Device and session fields are posted as form-encoded pairs; DeviceToken repeats
                // DeviceKey and SessionToken repeats UserToken.
                FormUrlEncodedContent formcontent = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                    new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersionName",Settings.Default.AppBuild),
                    new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                    new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                    new KeyValuePair<string, string>("RequestData", myjsonstring),
                    new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                    new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken)

                });
                // Only the HTTP status is checked here; the body's own status field is not read on
                // this path.
                HttpResponseMessage response = await client.PostAsync("GetExchangeRates", formcontent);
                if (response.IsSuccessStatusCode)
                {
                    // The body is parsed as dynamic JSON, so a missing ResponseData member only
                    // shows up at run time.
                    dynamic jsonDe = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());
                    // The raw ResponseData string is stored in settings before PageEntry is
                    // called, so it is already in place when PageEntry runs.
                    Settings.Default.ExchangeRateData = (string)jsonDe.ResponseData;


                    // The loader is removed before PageEntry runs, so PageEntry starts with no
                    // popup on top of the page.
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    PageEntry();
                }
                else
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    // A fixed resource message is used rather than anything from the response,
                    // since a failed status may not carry a usable body.
                    ErrorMessage = Resx.AppResources.Wewereunabletoprocesthisrequest;
#pragma warning disable CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed. Consider applying the ' await' operator to the result of the call.
                    // Queued on the main thread and not awaited, so getExchangeRate returns while
                    // the popups and navigation still run.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            // PopAllPopupAsync is wrapped in its own try because it may throw when
                            // no popups are open, and that must not stop the error popup from
                            // being shown.
                            await Navigation.PopAllPopupAsync();
                        }
                        catch (Exception)
                        {
                        }
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        // After the error is shown the page is popped, returning the user to the
                        // previous page when the rate cannot be fetched.
                        await Navigation.PopAsync();
                    });
#pragma warning restore CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed. Consider applying the ' await' operator to the result of the call.

                }

            }
            catch (Exception e)
            {
                // Any exception, including a network failure, ends up here, and the loader popup
                // is taken down before the error is shown.
                try { await Navigation.RemovePopupPageAsync(oPageLoader); } catch (Exception) { }
                // Only the exception's message reaches the user; the exception object itself is
                // dropped.
                Settings.Default.ShowError(e.Message);
            }
        }

        /// <summary>
        /// Recomputes the quote from dblAmount, updates the amount labels and fills
        /// oTransactionSummary with both the display strings and the numeric values that
        /// goPaySelraRiaUser later submits.
        /// </summary>
        private void PageCalculate()
        {
            // Only the exact string "Wallet" takes the wallet path; any other account value,
            // including null, takes the cross-border card path below.
            if (Settings.Default.CurrentAccount == "Wallet")
            {


                // isSwitchOne chooses which side the typed amount stands for. When true it is the
                // amount to send or reload; when false it is the amount to deduct.
                if (isSwitchOne)
                {
                    // The entered amount goes in the second argument when it is the send/reload
                    // side; the first argument is zero.
                    oQuoteCalculation.ValidateAmount(0, dblAmount, TransactionDirection.AmountSendReload);

                    // dblAmount is replaced by AmountToSendReload as it stands after validation,
                    // so Calculate and the summary below use that value rather than the raw input.
                    dblAmount = oQuoteCalculation.AmountToSendReload;
                    // strAmount holds the amount in hundredths as a whole-number string, for
                    // example 12.34 becomes "1234".
                    strAmount = Math.Round(oQuoteCalculation.AmountToSendReload * 100).ToString();
                    oQuoteCalculation.Calculate(0, dblAmount, TransactionDirection.AmountSendReload);


                    lblAmount.Text = oQuoteCalculation.AmountToSendReload.ToString("N2");
                    lblAmountPay.Text = oQuoteCalculation.AmountToDeduct.ToString("N2");
                    // On this side the receiving figure is dblAmount itself and the sending figure
                    // is the computed deduction, the reverse of the else branch.
                    oTransactionSummary.AmountReceiving = dblAmount.ToString("N2");
                    oTransactionSummary.AmountSending = oQuoteCalculation.AmountToDeduct.ToString("N2");
                    oTransactionSummary.dblAmountReceiving = (dblAmount);
                    oTransactionSummary.dblAmountSending = (oQuoteCalculation.AmountToDeduct);
                    // Fees is kept as an N2 string; goPaySelraRiaUser parses it back with
                    // double.Parse, so the submitted fee carries only two decimals. For example, a
                    // fee of 1234.5 becomes "1,234.50" under en-US formatting and parses back to
                    // 1234.5.
                    oTransactionSummary.Fees = oQuoteCalculation.CalculatedFee.ToString("N2");
                }
                else
                {

                    // The entered amount goes in the first argument when it is the deduction side,
                    // the mirror of the true branch.
                    oQuoteCalculation.ValidateAmount(dblAmount, 0, TransactionDirection.AmountDeduct);

                    dblAmount = oQuoteCalculation.AmountToDeduct;
                    strAmount = Math.Round(oQuoteCalculation.AmountToDeduct * 100).ToString();
                    oQuoteCalculation.Calculate(dblAmount, 0, TransactionDirection.AmountDeduct);


                    oTransactionSummary.AmountReceiving = oQuoteCalculation.AmountToSendReload.ToString("N2");
                    oTransactionSummary.AmountSending = dblAmount.ToString("N2");
                    oTransactionSummary.dblAmountReceiving = (oQuoteCalculation.AmountToSendReload);
                    oTransactionSummary.dblAmountSending = (dblAmount);
                    oTransactionSummary.Fees = oQuoteCalculation.CalculatedFee.ToString("N2");

                    lblAmount.Text = oQuoteCalculation.AmountToSendReload.ToString("N2");
                    lblAmountPay.Text = oQuoteCalculation.AmountToDeduct.ToString("N2");
                }
                // The wallet path labels the fee with strCurrency.
                lblFee.Text = String.Format(Resx.AppResources.AmountFees + ": {0} ({1}) ", oQuoteCalculation.CalculatedFee.ToString("N2"), strCurrency);
                lblExchange.Text = String.Format(Resx.AppResources.ExchRate + ": {0}", oQuoteCalculation.ExchangeRate.ToString("N2"), strCurrency);
            }
            else
            {
                if (isSwitchOne)
                {
                    // The card path sets the transaction type before validating, so ValidateAmount
                    // and CalculateCard run with that type.
                    oQuoteCalculation.TransactionType = TransactionTypes.SelraRiatoNonSelraRiaCrossBorderTransfer;
                    oQuoteCalculation.ValidateAmount(0, dblAmount, TransactionDirection.AmountSendReload);
                    dblAmount = oQuoteCalculation.AmountToSendReload;
                    strAmount = Math.Round(oQuoteCalculation.AmountToSendReload * 100).ToString();
                    // CalculateCard replaces Calculate on this path; the rest of the flow matches
                    // the wallet branch.
                    oQuoteCalculation.CalculateCard(0, dblAmount, TransactionDirection.AmountSendReload);

                    lblAmount.Text = oQuoteCalculation.AmountToSendReload.ToString("N2");
                    lblAmountPay.Text = oQuoteCalculation.AmountToDeduct.ToString("N2");
                    oTransactionSummary.AmountReceiving = dblAmount.ToString("N2");
                    oTransactionSummary.AmountSending = oQuoteCalculation.AmountToDeduct.ToString("N2");
                    oTransactionSummary.dblAmountReceiving = (dblAmount);
                    oTransactionSummary.dblAmountSending = (oQuoteCalculation.AmountToDeduct);
                    oTransactionSummary.Fees = oQuoteCalculation.CalculatedFee.ToString("N2");
                }
                else
                {

                    oQuoteCalculation.TransactionType = TransactionTypes.SelraRiatoNonSelraRiaCrossBorderTransfer;
                    oQuoteCalculation.ValidateAmount(dblAmount, 0, TransactionDirection.AmountDeduct);
                    dblAmount = oQuoteCalculation.AmountToDeduct;
                    // As in the wallet branch, this gives the deduction in hundredths, for example
                    // 50.00 becomes "5000".
                    strAmount = Math.Round(oQuoteCalculation.AmountToDeduct * 100).ToString();
                    oQuoteCalculation.CalculateCard(dblAmount, 0, TransactionDirection.AmountDeduct);

                    oTransactionSummary.AmountReceiving = oQuoteCalculation.AmountToSendReload.ToString("N2");
                    oTransactionSummary.AmountSending = (dblAmount).ToString("N2");
                    oTransactionSummary.dblAmountReceiving = (oQuoteCalculation.AmountToSendReload);
                    oTransactionSummary.dblAmountSending = (dblAmount);
                    oTransactionSummary.Fees = oQuoteCalculation.CalculatedFee.ToString("N2");

                    lblAmount.Text = oQuoteCalculation.AmountToSendReload.ToString("N2");
                    lblAmountPay.Text = oQuoteCalculation.AmountToDeduct.ToString("N2");
                }
                // The card path labels the fee with the literal "USD" rather than strCurrency.
                lblFee.Text = String.Format(Resx.AppResources.AmountFees + ": {0} ({1}) ", oQuoteCalculation.CalculatedFee.ToString("N2"), "USD");
                lblExchange.Text = String.Format(Resx.AppResources.ExchRate + ": {0}", oQuoteCalculation.ExchangeRate.ToString("N2"), strCurrency);
            }
        }
        /// <summary>
        /// Async void like getExchangeRate; it submits the quote already stored in
        /// oTransactionSummary rather than recomputing it.
        /// </summary>
        private async void goPaySelraRiaUser()
        {
            try
            {
                await Navigation.PushPopupAsync(oPageLoader);
                // Posts to ApiUrl + "AppTransactions/PaySelraRiaUser" once the relative path below
                // is resolved.
                string BaseAddress = Settings.Default.ApiUrl + "AppTransactions/";
                HttpClient client = new HttpClient();
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(BaseAddress);

                // These values are serialised into the RequestData JSON and are also sent again as
                // separate form fields below.
                Dictionary<string, Object> dict = new Dictionary<string, Object>();
                dict.Add("AmountToSend", Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving));
                dict.Add("AmountToDeduct", Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending));
                // The fee comes from parsing the N2 string that PageCalculate wrote. If
                // PageCalculate has not set Fees, the parse throws and the catch block reports it.
                dict.Add("Fee", Settings.Default.cleanNumber(double.Parse(oTransactionSummary.Fees)));
                dict.Add("ExchangeRate", Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString());
                dict.Add("RecipientID", oTransactionSummary.RecipientID);
                dict.Add("PaymentReference", oTransactionSummary.PaymentReference);
                dict.Add("RecipientName", oTransactionSummary.BeneficiaryName);
                dict.Add("RecipientNumber", oTransactionSummary.BeneficiaryNumber);
                dict.Add("RecipientCountryID", oTransactionSummary.RecipientCountryID);
                dict.Add("RecipientEmail", oTransactionSummary.RecipientEmail);
                // NotificationID and SendMoneyOrderID are always sent as empty strings, both in
                // the JSON and in the form fields.
                dict.Add("NotificationID", "");
                dict.Add("SendMoneyOrderID", "");
                dict.Add("CurrentAccount", Settings.Default.CurrentAccount);
                string jsonstring = JsonConvert.SerializeObject(dict);

                FormUrlEncodedContent formcontent = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("SendMoneyOrderID", ""),
                    new KeyValuePair<string, string>("NotificationID", ""),
                    new KeyValuePair<string, string>("AmountToSend",Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving).ToString()),
                    new KeyValuePair<string, string>("AmountToDeduct", Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending).ToString()),
                    new KeyValuePair<string, string>("Fee", Settings.Default.cleanNumber(double.Parse(oTransactionSummary.Fees)).ToString()),
                    new KeyValuePair<string, string>("ExchangeRate", Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString()),
                    new KeyValuePair<string, string>("RecipientID", oTransactionSummary.RecipientID),
                    new KeyValuePair<string, string>("PaymentReference", oTransactionSummary.PaymentReference),
                    new KeyValuePair<string, string>("RecipientName", oTransactionSummary.BeneficiaryName),
                    new KeyValuePair<string, string>("RecipientNumber", oTransactionSummary.BeneficiaryNumber),
                    new KeyValuePair<string, string>("RecipientCountryID", oTransactionSummary.RecipientCountryID),
                    new KeyValuePair<string, string>("RecipientEmail", oTransactionSummary.RecipientEmail),
                    new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                    new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                    new KeyValuePair<string, string>("SelraRiaAppVersionName",Settings.Default.AppBuild),
                    new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                    new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                    new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                    new KeyValuePair<string, string>("RequestData", jsonstring),
                    new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                    new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken)

                });
                // The HTTP status is checked first; a success status can still carry a failure in
                // the body's ResponseStatus.
                HttpResponseMessage response = await client.PostAsync("PaySelraRiaUser", formcontent);
                if (response.IsSuccessStatusCode)
                {
                    dynamic jsonDe = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());
                    // Only an exact lowercase "success" counts as success; any other status value
                    // shows ResponseError.
                    if (jsonDe.ResponseStatus=="success")
                    {
                        // On success the confirmation message goes through ShowSuccess.
                        Settings.Default.ShowSuccess(AppResources.ABeneficiaryMailHasBeenSent);
                    }
                    else
                    {
                        // On a business failure the loader is removed and the error popup is
                        // shown, but the page is not popped, so the user stays on the payment
                        // page.
                        await Navigation.RemovePopupPageAsync(oPageLoader);
                        // The error text comes from the server's ResponseError field instead of
                        // the fixed resource message.
                        string ErrorMessage = (string)jsonDe.ResponseError;
#pragma warning disable CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed. Consider applying the ' await' operator to the result of the call.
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
                            });
#pragma warning restore CS4014
                    }

                }
                else
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    // An HTTP failure uses the fixed resource message, because the body may not be
                    // usable JSON.
                    string ErrorMessage = Resx.AppResources.Wewereunabletoprocesthisrequest;
#pragma warning disable CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed. Consider applying the ' await' operator to the result of the call.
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
                        // Unlike the business-failure path, an HTTP failure also pops the page
                        // after the error popup.
                        await Navigation.PopAsync();
                    });
#pragma warning restore CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed. Consider applying the ' await' operator to the result of the call.

                }

            }
            catch (Exception e)
            {
                // The loader removal is wrapped on its own, since the exception may occur before
                // the loader was pushed or after it was removed.
                try { await Navigation.RemovePopupPageAsync(oPageLoader); } catch (Exception) { }
                Settings.Default.ShowError(e.Message);
            }
        }
    }
}
