/*
 * Quotes a cross-border money transfer and then submits it as a payment. PageCalculate runs the
 * quote in one of two directions, chosen by isSwitchOne, and writes the results to the on-screen
 * labels and to oTransactionSummary. goPaySelraRiaUser reads that summary, together with the
 * quote's exchange rate and the device and session settings, and posts them as a form to the
 * server. It then shows a success message or an error popup, depending on the HTTP status and the
 * JSON ResponseStatus. PageCalculate must run before the payment, or the summary holds stale or
 * empty amounts.
 */
using SelraRia.DataModel;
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
using Device = Xamarin.Forms.Device;

namespace SelraRia.SendMoneyViews
{
    public partial class SendMoneyPage : ContentPage
    {
        /// <summary>
        /// Keeps dblAmount, strAmount, the labels and oTransactionSummary in step with the quote.
        /// Reruns it whenever the amount or the direction changes.
        /// </summary>
        private void PageCalculate()
        {
            // When true, the entered amount is what the recipient gets (DESTINATION_AMOUNT), and
            // the amount to deduct is derived from it. Otherwise the entered amount is what the
            // sender pays (SOURCE_AMOUNT).
            if (isSwitchOne)
            {
                Settings.Default.sendMoneyData.mode = "DESTINATION_AMOUNT";
                oQuoteCalculation.TransactionType = TransactionTypes.MoneyTransferCrossBorder;
                // Validation runs before calculation because its adjusted AmountToSendReload
                // replaces dblAmount. The calculation, the summary and strAmount then all use the
                // validated figure.
                oQuoteCalculation.ValidateAmountMT(0, dblAmount, TransactionDirection.AmountSendReload, Limits);
                dblAmount = oQuoteCalculation.AmountToSendReload;
                // strAmount holds the amount in whole cents. For example, 25.5 becomes 2550.
                strAmount = Math.Round(oQuoteCalculation.AmountToSendReload * 100).ToString();
                // Passes 0 as the deduct amount because in this direction the calculator derives
                // it from the receive amount.
                oQuoteCalculation.CalculateMoneyTransfer(0, dblAmount, TransactionDirection.AmountSendReload, Limits);
                lblAmount.Text = oQuoteCalculation.AmountToSendReload.ToString("N2");
                lblAmountPay.Text = oQuoteCalculation.AmountToDeduct.ToString("N2");
                // The summary keeps each amount twice: as N2 text for display and as a double for
                // the payment request.
                oTransactionSummary.AmountReceiving = dblAmount.ToString("N2");
                oTransactionSummary.AmountSending = oQuoteCalculation.AmountToDeduct.ToString("N2");
                oTransactionSummary.dblAmountReceiving = dblAmount;
                oTransactionSummary.dblAmountSending = oQuoteCalculation.AmountToDeduct;
                oTransactionSummary.Fees = oQuoteCalculation.CalculatedFee.ToString("N2");
            }
            else
            {
                Settings.Default.sendMoneyData.mode = "SOURCE_AMOUNT";
                oQuoteCalculation.TransactionType = TransactionTypes.MoneyTransferCrossBorder;
                // Mirrors the destination branch with the roles swapped. The deduct amount is
                // validated, and the receive amount is then calculated from it.
                oQuoteCalculation.ValidateAmountMT(dblAmount, 0, TransactionDirection.AmountDeduct, Limits);
                dblAmount = oQuoteCalculation.AmountToDeduct;

                // Same cent conversion as the other branch, taken from the validated deduct
                // amount.
                strAmount = Math.Round(oQuoteCalculation.AmountToDeduct * 100).ToString();
                oQuoteCalculation.CalculateMoneyTransfer(dblAmount, 0, TransactionDirection.AmountDeduct, Limits);

                oTransactionSummary.AmountReceiving = oQuoteCalculation.AmountToSendReload.ToString("N2");
                oTransactionSummary.AmountSending = dblAmount.ToString("N2");
                oTransactionSummary.dblAmountReceiving = oQuoteCalculation.AmountToSendReload;
                oTransactionSummary.dblAmountSending = dblAmount;
                oTransactionSummary.Fees = oQuoteCalculation.CalculatedFee.ToString("N2");
                lblAmount.Text = oQuoteCalculation.AmountToSendReload.ToString("N2");
                lblAmountPay.Text = oQuoteCalculation.AmountToDeduct.ToString("N2");
            }

            // The fee currency is the literal "USD", whichever mode ran.
            lblFee.Text = string.Format(AppResources.AmountFees + ": {0} ({1}) ", oQuoteCalculation.CalculatedFee.ToString("N2"), "USD");
            // N2 shows the rate to two decimals, so 0.8567 appears as 0.86. Only the {0}
            // placeholder is in the format string.
            lblExchange.Text = string.Format(AppResources.ExchRate + ": {0}", oQuoteCalculation.ExchangeRate.ToString("N2"), strCurrency);

        }

        /// <summary>
        /// async void, so callers cannot await it, and every failure has to be handled inside. The
        /// loader popup is pushed first and removed on each failure path.
        /// </summary>
        async void goPaySelraRiaUser()
        {
            try
            {
                await Navigation.PushPopupAsync(oPageLoader);
                // The base address ends with a slash, so the relative "PaySelraRiaUser" in
                // PostAsync resolves to .../AppTransactions/PaySelraRiaUser. Without the slash,
                // the last segment would be replaced.
                var url = Settings.Default.ApiUrl + "AppTransactions/";
                // Caps the buffered response body at 256000 bytes. A larger body makes the read
                // fail, and the outer catch handles that.
                HttpClient client = new HttpClient();
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(url);
                // The same payment fields, serialised as JSON, are sent once more inside the form
                // as the single RequestData value, alongside the flat fields below.
                string RequestData = JsonConvert.SerializeObject(new Dictionary<string, object>
                            {
                                {"AmountToSend", Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving)},
                                {"AmountToDeduct",Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending) },
                                {"Fee", Settings.Default.cleanNumber(Double.Parse(oTransactionSummary.Fees)) },
                                {"ExchangeRate", Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString()},
                                {"RecipientID", oTransactionSummary.RecipientID },
                                {"PaymentReference", oTransactionSummary.PaymentReference },
                                {"RecipientName", oTransactionSummary.BeneficiaryName },
                                {"RecipientNumber",oTransactionSummary.BeneficiaryNumber },
                                {"RecipientCountryID", oTransactionSummary.RecipientCountryID },
                                {"RecipientEmail",oTransactionSummary.RecipientEmail },
                                {"NotificationID", ""},
                                {"SendMoneyOrderID", "" },
                                {"CurrentAccount", Settings.Default.CurrentAccount },
                            });
                // Form-encoded body. The amounts and the rate go as strings, and the device
                // identity, app version and token values go with them.
                var formContent = new FormUrlEncodedContent(new[]
                {
                                new KeyValuePair<string, string>("SendMoneyOrderID", ""),
                                new KeyValuePair<string, string>("NotificationID", ""),
                                new KeyValuePair<string, string>("AmountToSend", Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving).ToString() ),
                                new KeyValuePair<string, string>("AmountToDeduct", Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending).ToString()),
                                new KeyValuePair<string, string>("Fee", Settings.Default.cleanNumber(Double.Parse(oTransactionSummary.Fees)).ToString()),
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

                                new KeyValuePair<string, string>("RequestData",RequestData),
                                new KeyValuePair<string, string>("UserToken",Settings.Default.UserToken),
                                new KeyValuePair<string, string>("SessionToken",Settings.Default.UserToken),

                });
                // Relative to BaseAddress, so the request goes to the AppTransactions path.
                HttpResponseMessage response = await client.PostAsync("PaySelraRiaUser", formContent);
                // A 2xx status only means the request was handled. Whether the payment went
                // through is decided by ResponseStatus in the body.
                if (response.IsSuccessStatusCode)
                {
                    var result = await response.Content.ReadAsStringAsync();
                    dynamic JsonDe = JsonConvert.DeserializeObject(result);
                    // Any ResponseStatus other than "success" is treated as a rejection and shows
                    // the server's ResponseError text.
                    if (JsonDe.ResponseStatus == "success")
                    {
                        // Returns right after the success message, skipping both error paths
                        // below.
                        Settings.Default.ShowSuccess(AppResources.ABeneficiaryMailHasBeenSent);
                        return;
                    }
                    else
                    {
                        // Removes the loader before the error popup is pushed, so the two do not
                        // stack.
                        await Navigation.RemovePopupPageAsync(oPageLoader);
                        string ErrorMessage = JsonDe.ResponseError;
                        // The popup work is queued on the UI thread. Any exception from clearing
                        // the existing popups is ignored, so the error popup is still shown.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            try { await Navigation.PopAllPopupAsync(); } catch (Exception e) { }
                            await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        });
                    }
                }
                else
                {
                    // A non-2xx status gets a generic localized message, not server text.
                    await Navigation.RemovePopupPageAsync(oPageLoader);


                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;

                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try { await Navigation.PopAllPopupAsync(); } catch (Exception e) { }
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        // Unlike a server-side rejection, an HTTP failure also pops this page off
                        // the navigation stack after the error is shown.
                        await Navigation.PopAsync();
                    });
                }
            }
            catch (Exception ex)
            {
                // The loader may already be gone, for example after a rejection path removed it.
                // Any failure in removing it is ignored, so the error message below is still
                // shown.
                try { await Navigation.RemovePopupPageAsync(oPageLoader); } catch (Exception) { }
                Settings.Default.ShowError(ex.Message);
            }
        }
    }

}
