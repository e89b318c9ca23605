/*
 * Quotes and sends a money request for RequestPage. getExchangeRate loads the USD to ZAR rate and
 * starts PageEntry only after the rate is stored. PageCalculate turns dblAmount into a quote held
 * in oQuoteCalculation, then copies it into oTransactionSummary and the labels. goRequestPayment
 * posts that summary, so PageCalculate must already have run on the current amount. Both network
 * methods push the shared oPageLoader before their request. When the server refuses, all popups
 * are cleared and its error is shown; on an HTTP failure the page is also popped.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json;
using Plugin.Share;
using Plugin.Share.Abstractions;
using Rg.Plugins.Popup.Extensions;
using SelraRia.Helpers;
using SelraRia.Resx;
using SelraRia.Views;
using Xamarin.Forms;

namespace SelraRia.RequestViews
{
    public partial class RequestPage : ContentPage
    {
        /// <summary>
        /// Fetches the USD to ZAR rate behind the loader, keeps it as ExchangeRateData for
        /// PageEntry, then starts PageEntry; on an HTTP failure it shows an error and leaves the
        /// page.
        /// </summary>
        private async void getExchangeRate()
        {
            try
            {
                // The loader is pushed before the client is built, so it covers the whole request.
                await Navigation.PushPopupAsync(oPageLoader);
                string BaseAddress = Settings.Default.ApiUrl + "Settings/";
                HttpClient client = new HttpClient();
                client.MaxResponseContentBufferSize = 256000;
                // The base address ends in "/", so the relative "GetExchangeRate" below resolves
                // to ApiUrl + "Settings/GetExchangeRate".
                client.BaseAddress = new Uri(BaseAddress);

                // The body asks for one pair of currencies, from USD to ZAR.
                Dictionary<string, Object> dict = new Dictionary<string, Object>();
                dict.Add("From", "USD");
                dict.Add("To", "ZAR");
                string jsonstring = JsonConvert.SerializeObject(dict);

                // Settings.Default.Envelope wraps the JSON text into the form content that is
                // posted.
                FormUrlEncodedContent formcontent = Settings.Default.Envelope(jsonstring);
                HttpResponseMessage response = await client.PostAsync("GetExchangeRate", formcontent);
                if (response.IsSuccessStatusCode)
                {
                    dynamic jsonDe = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());
                    Settings.Default.ExchangeRateData = (string)jsonDe.ResponseData;

                    // The loader is removed before PageEntry runs, so it does not stay on top of
                    // the page PageEntry sets up.
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    PageEntry();
                }
                else
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
                    // The popup and page changes are queued on the main thread.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            // Any exception from clearing the popups is ignored, so the error
                            // popup below is still shown.
                            await Navigation.PopAllPopupAsync();
                        }
                        catch (Exception)
                        {
                        }
                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        // Without a rate the page cannot quote, so it is left after the error is
                        // shown.
                        await Navigation.PopAsync();
                    });
                }
            }
            catch (Exception ex)
            {
                Settings.Default.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Recomputes the quote from dblAmount: with isSwitchOne the figure is what the user
        /// receives, otherwise what the payer pays. Fills the labels and the summary that
        /// goRequestPayment sends.
        /// </summary>
        private void PageCalculate()
        {
            try
            {
                // With isSwitchOne the entered figure is the amount received. ValidateAmount may
                // change it, so dblAmount is read back from AmountToSendReload and the quote is
                // computed on that value.
                if (isSwitchOne)
                {
                    oQuoteCalculation.ValidateAmount(0, dblAmount, TransactionDirection.AmountSendReload);
                    dblAmount = oQuoteCalculation.AmountToSendReload;
                    // strAmount holds the amount in cents as digits. For example, 12.5 becomes
                    // 1250 and then "1250".
                    strAmount = Math.Round(oQuoteCalculation.AmountToSendReload * 100).ToString();
                    oQuoteCalculation.Calculate(0, dblAmount, TransactionDirection.AmountSendReload);

                    lblAmount.Text = oQuoteCalculation.AmountToSendReload.ToString("N2");
                    lblAmountPay.Text = oQuoteCalculation.AmountToDeduct.ToString("N2");
                    // The summary keeps both the N2 text and the raw doubles. Fees is kept only as
                    // text, and goRequestPayment parses it back.
                    oTransactionSummary.AmountReceiving = dblAmount.ToString("N2");
                    oTransactionSummary.AmountSending = oQuoteCalculation.AmountToDeduct.ToString("N2");
                    oTransactionSummary.dblAmountReceiving = dblAmount;
                    oTransactionSummary.dblAmountSending = oQuoteCalculation.AmountToDeduct;
                    oTransactionSummary.Fees = oQuoteCalculation.CalculatedFee.ToString("N2");
                }
                else
                {
                    // Otherwise the entered figure is what the payer pays (AmountToDeduct). The
                    // received amount then comes out of Calculate.
                    oQuoteCalculation.ValidateAmount(dblAmount, 0, TransactionDirection.AmountDeduct);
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
                // The fee is labelled with sendingCurrency. The rate is shown to two decimals,
                // while the full value stays in oQuoteCalculation.
                lblFee.Text = String.Format(AppResources.AmountFees + ": {0} ({1}) ", oQuoteCalculation.CalculatedFee.ToString("N2"), sendingCurrency);
                lblExchange.Text = String.Format(AppResources.ExchRate + ": {0}", oQuoteCalculation.ExchangeRate.ToString("N2"));
            }
            catch (Exception ex)
            {
                Settings.Default.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Sends the request quoted in oTransactionSummary. strRequestType is "SelraRia" for a
        /// friend picked in setupSelraRiaUser, who is asked to approve it, and "NonSelraRia" for a
        /// SocialPay request, whose payment link is shared.
        /// </summary>
        private async void goRequestPayment(string strRequestType)
        {
            try
            {
                await Navigation.PushPopupAsync(oPageLoader);
                // The request goes to ApiUrl + "AppTransactions/RequestPayment".
                string BaseAddress = Settings.Default.ApiUrl + "AppTransactions/";
                HttpClient client = new HttpClient();
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(BaseAddress);

                Dictionary<string, Object> dict = new Dictionary<string, Object>();
                dict.Add("RequestType", strRequestType);
                dict.Add("TransactionType", sType);
                // AmountToSend is the amount received and AmountToDeduct the amount paid. Every
                // amount passes through cleanNumber, and ExchangeRate is sent as the text of its
                // result.
                dict.Add("AmountToSend", Settings.Default.cleanNumber(oTransactionSummary.dblAmountReceiving));
                dict.Add("AmountToDeduct", Settings.Default.cleanNumber(oTransactionSummary.dblAmountSending));
                // This line throws if Fees is empty or cannot be parsed. The exception goes to the
                // outer catch, which shows its message.
                dict.Add("Fee", Settings.Default.cleanNumber(double.Parse(oTransactionSummary.Fees)));
                dict.Add("ExchangeRate", Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString());
                dict.Add("SendingCurrencyCode", oQuoteCalculation.SendingCurrencyCode);
                dict.Add("ReceivingCurrencyCode", oQuoteCalculation.ReceivingCurrencyCode);
                dict.Add("CountryID", oTransactionSummary.CountryID);
                dict.Add("RecipientID", oTransactionSummary.RecipientID);
                dict.Add("PaymentReference", oTransactionSummary.PaymentReference);
                dict.Add("RecipientName", oTransactionSummary.BeneficiaryName);
                dict.Add("RecipientNumber", oTransactionSummary.BeneficiaryNumber);
                dict.Add("RecipientCountryID", oTransactionSummary.RecipientCountryID);
                dict.Add("RecipientEmail", oTransactionSummary.RecipientEmail);
                string jsonstring = JsonConvert.SerializeObject(dict);

                FormUrlEncodedContent formcontent = Settings.Default.Envelope(jsonstring);
                HttpResponseMessage response = await client.PostAsync("RequestPayment", formcontent);
                if (response.IsSuccessStatusCode)
                {
                    dynamic jsonDe = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());
                    if (jsonDe.ResponseStatus == "success")
                    {
                        // Only the text "NonSelraRia" takes the share path; any other type takes
                        // the success message.
                        if (strRequestType == "NonSelraRia")
                        {
                            // A SocialPay request has no SelraRia payer: the answer is a link
                            // that the user shares with whoever is to pay.
                            await Navigation.RemovePopupPageAsync(oPageLoader);
                            // The link in ResponseData is offered through the platform share
                            // sheet. The page is popped only after the share call returns.
                            await CrossShare.Current.Share(new ShareMessage { Title = AppResources.PaymentRequestReceived, Text = (string)jsonDe.ResponseData }, new ShareOptions());
                            await Navigation.PopAsync();
                        }
                        else
                        {
                            // For a SelraRia payer nothing is shared; the success message is
                            // shown.
                            Settings.Default.ShowSuccess(AppResources.ABeneficiaryMailHasBeenSent);
                        }
                    }
                    else
                    {
                        // A refused request leaves the page open, so the user can change the
                        // details and send again. This differs from the HTTP failure path below.
                        await Navigation.RemovePopupPageAsync(oPageLoader);
                        string ErrorMessage = (string)jsonDe.ResponseError;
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
                    }
                }
                else
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;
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
                        // After an HTTP failure the page is also popped.
                        await Navigation.PopAsync();
                    });
                }
            }
            catch (Exception e)
            {
                // This catches exceptions from the request, from building the body and from
                // parsing the reply.
                Settings.Default.ShowError(e.Message);
            }
        }
    }
}
