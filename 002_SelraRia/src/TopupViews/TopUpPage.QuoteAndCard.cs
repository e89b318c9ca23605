/*
 * Quotes and pays a credit-card top-up. On construction the page shows the current amount, fetches
 * the USD-to-ZAR exchange rate from the Settings API, stores it in
 * Settings.Default.ExchangeRateData and then calls PageEntry. PageCalculate runs the
 * QuoteCalculation in one of two directions chosen by isSwitchOne, refreshes the amount, fee and
 * rate labels, and writes the sending, receiving and fee strings into oTransactionSummary.
 * goPayCreditCard reads those strings and the card fields of the same summary, posts them to the
 * ReloadCreditCard endpoint and reports the result, opening a 3-D Secure page when the server asks
 * for one. Both network calls show oPageLoader while they run and try to remove it on every
 * outcome.
 */
using SelraRia.DataModel;
using SelraRia.Helpers;
using SelraRia.Resx;
using SelraRia.Views;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Net.Http;
using ZXing.Net.Mobile.Forms;
using SelraRia.Views;
using System.Net.Http.Headers;
using PayPal.Forms;
using PayPal.Forms.Abstractions;
using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;

using Xamarin.Forms;

using System.Collections.Generic;
using Xamarin.Forms.Internals;

namespace SelraRia.TopupViews
{
    public partial class TopUpPage : ContentPage
    {
        /// <summary>
        /// The quoted amount as whole cents in text form, set by PageCalculate; for example 12.34
        /// becomes "1234".
        /// </summary>
        private string strAmount = "";

        /// <summary>
        /// One calculator is reused for every quote, and the labels read the amounts, fee and rate
        /// left by its latest Calculate call.
        /// </summary>
        QuoteCalculation oQuoteCalculation = new QuoteCalculation();

        /// <summary>
        /// Both requests push and remove this same loader instance, so removal always refers to the
        /// object that was pushed.
        /// </summary>
        PageLoader oPageLoader = new PageLoader();

        public TopUpPage()
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);

            // "N2" gives two decimals with culture-specific group separators, for example 1234.5
            // shows as "1,234.50" under en-US.
            lblAmount.Text = dblAmount.ToString("N2");
            lblAmountPay.Text = dblAmount.ToString("N2");
         
            // getExchangeRate is async void, so the constructor returns before the rate arrives,
            // and PageEntry runs only after a successful response.
            getExchangeRate();
        }


        string sType = "";
        /// <summary>
        /// When true, dblAmount is the amount to reload and the deduction is derived; when false,
        /// dblAmount is the amount to deduct and the reload amount is derived.
        /// </summary>
        bool isSwitchOne = true;
        /// <summary>
        /// Appended in brackets after the fee in lblFee.
        /// </summary>
        string strCurrency = "";
        string strRealCurrency = "";
        /// <summary>
        /// PageCalculate writes the amount strings here, and goPayCreditCard reads them together
        /// with the card details.
        /// </summary>
        DataModel.TransactionSummary oTransactionSummary = new DataModel.TransactionSummary();

        async void getExchangeRate()
        {
            try
            {
                await Navigation.PushPopupAsync(oPageLoader);
                string baseUrl = Settings.Default.ApiUrl + "Settings/";
                // If the response body is larger than 256000 bytes, the request fails and control
                // goes to the catch block.
                var client = new HttpClient()
                {
                    MaxResponseContentBufferSize = 256000,
                    BaseAddress = new Uri(baseUrl),

                };

                // The currency pair is serialized to JSON and sent in the RequestData form field,
                // next to the device and token fields, rather than as the body itself.
                var dictRequestData = new Dictionary<string, object>()
                {
                    {"From" , "USD" },
                    {"To" , "ZAR" },
                };

                var strRequestDataJson = JsonConvert.SerializeObject(dictRequestData);

                //Create Form URL Encoded request body
                var body = new FormUrlEncodedContent(new[]
                {
                     new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                             new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                             new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                             new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                             new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                             new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                             new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                             new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                             new KeyValuePair<string, string>("RequestData", strRequestDataJson),
                             new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                             new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken),
                });

                // Only the HTTP status picks the branch here; unlike the reload call, no
                // ResponseStatus field is checked.
                HttpResponseMessage response = await client.PostAsync("GetExchangeRate", body);
                if (response.IsSuccessStatusCode)
                {
                    var content = await response.Content.ReadAsStringAsync();
                    dynamic JsonDe = JsonConvert.DeserializeObject(content);

                    // The rate payload is stored as the raw ResponseData string for later readers
                    // of the setting.
                    Settings.Default.ExchangeRateData = (string)JsonDe.ResponseData;

                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    // The loader is removed before PageEntry runs, so nothing that PageEntry shows
                    // sits beneath it.
                    PageEntry();
                }
                else
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;

                    // Navigation runs on the UI thread: open popups are cleared, the error is
                    // shown, and then the page is popped, because without a rate the user is sent
                    // back.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // Any exception from clearing popups is ignored, so the error popup is
                        // still pushed.
                        try
                        {
                            await Navigation.PopAllPopupAsync();
                        }
                        catch (Exception)
                        {
                        }

                        await Navigation.PushPopupAsync(new ErrorMessagePopup(ErrorMessage));
                        await Navigation.PopAsync();
                    });
                }


            }
            catch (Exception ex)
            {
                // Removing the loader is guarded so that a failure here cannot stop the exception
                // message from being shown.
                try
                {
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                }
                catch (Exception)
                {
                }
                Settings.Default.ShowError(ex.Message);
            }
        }

        async void goPayCreditCard()
        {
            try
            {
                await Navigation.PushPopupAsync(oPageLoader);
                string baseUrl = Settings.Default.ApiUrl + "AppTransactions/";
                var client = new HttpClient()
                {
                    MaxResponseContentBufferSize = 256000,
                    BaseAddress = new Uri(baseUrl),

                };

                // The three amounts are parsed back from the N2 strings that PageCalculate stored,
                // so a quote must be calculated first; an unparsable string makes double.Parse
                // throw into the catch. cDate joins month and year text, so "07" and "27" give
                // "0727".
                var dictRequestData = new Dictionary<string, object>()
                {
                    {"AppName" , "SelraRiaApp" },
                    {"Subject" , "SelraRia Credit Card Reload" },
                    {"vStoreNo" , "1" },
                    {"vCardHolderName" , "" },
                    {"vEmail" , Settings.Default.UserEmail },
                    {"vTotalOrder" , Settings.Default.cleanNumber(double.Parse(oTransactionSummary.AmountSending)) },
                    {"vPaymentType" , oTransactionSummary.PType },
                    {"cDate" , oTransactionSummary.ExpiryMonth +oTransactionSummary.ExpiryYear },
                    {"cardDisplay" , oTransactionSummary.RedactedCardNumber },
                    {"cNumber" , oTransactionSummary.CardNumber },
                    {"vCellphoneNumber" , "011 000 0000" },
                    {"vCVV" , oTransactionSummary.Cvv },
                    {"CardType" , oTransactionSummary.CardType=="" ? "Unknown" : oTransactionSummary.CardType },
                    {"vToken" , oTransactionSummary.CardNumber },
                    {"AmountToRecharge" , Settings.Default.cleanNumber(double.Parse(oTransactionSummary.AmountReceiving)) },
                    {"Fee" , Settings.Default.cleanNumber(double.Parse(oTransactionSummary.Fees)) },
                    {"userLanguage" , Settings.Default.DeviceLanguage },
                    {"ZARAmount" , "" },
                    {"CurrentAccount" , Settings.Default.CurrentAccount },
                };

                var strRequestDataJson = JsonConvert.SerializeObject(dictRequestData);

                //Create Form URL Encoded request body
                var body = new FormUrlEncodedContent(new[]
                {
                     new KeyValuePair<string, string>("DevicePlatform", Settings.Default.DevicePlatform),
                             new KeyValuePair<string, string>("DeviceVersion", Settings.Default.DeviceVersion),
                             new KeyValuePair<string, string>("SelraRiaAppVersion", Settings.Default.AppVersion),
                             new KeyValuePair<string, string>("SelraRiaAppVersionName", Settings.Default.AppBuild),
                             new KeyValuePair<string, string>("DeviceKey", Settings.Default.DeviceKey),
                             new KeyValuePair<string, string>("DeviceToken", Settings.Default.DeviceKey),
                             new KeyValuePair<string, string>("DeviceLanguage", Settings.Default.DeviceLanguage),
                             new KeyValuePair<string, string>("DeviceID", Settings.Default.DeviceID),
                             new KeyValuePair<string, string>("RequestData", strRequestDataJson),
                             new KeyValuePair<string, string>("UserToken", Settings.Default.UserToken),
                             new KeyValuePair<string, string>("SessionToken", Settings.Default.UserToken),
                });

                // The request goes to ApiUrl + "AppTransactions/ReloadCreditCard" with the same
                // form envelope as the exchange-rate call.
                HttpResponseMessage response = await client.PostAsync("ReloadCreditCard", body);
                if (response.IsSuccessStatusCode)
                {
                    var content = await response.Content.ReadAsStringAsync();
                    dynamic JsonDe = JsonConvert.DeserializeObject(content);

                    // The outcome is decided in two steps: HTTP success first, then
                    // ResponseStatus, and within success ResponseDesc chooses the branch.
                    if (JsonDe.ResponseStatus == "success")
                    {

                        string strResponseDesc = JsonDe.ResponseDesc;

                        // The loader is removed before any branch, so the 3-D Secure page and the
                        // messages are never covered by it.
                        await Navigation.RemovePopupPageAsync(oPageLoader);

                        if (strResponseDesc == "ThreeDSecureRedirectRequired")
                        {
                            // ResponseData holds a JSON string nested inside the response, so it
                            // is deserialized a second time to read URL and TransactionID.
                            dynamic obj = JsonConvert.DeserializeObject((string)JsonDe.ResponseData);
                            string strRedirectURL = obj.URL;
                            string TransactionID= obj.TransactionID;

                            CreditCardPaymentPage oCreditCardPaymentPage = new CreditCardPaymentPage(strRedirectURL,TransactionID,"Pay with Credit Card");
                            // The handler is attached before the page is pushed. When the payment
                            // page goes away, its BindingContext text reports the result:
                            // "success" shows a success message, "failed" shows an error, and any
                            // other value shows nothing.
                            oCreditCardPaymentPage.Disappearing += async (sender2, e2) =>
                            {
                                string ReturnedValue = oCreditCardPaymentPage.BindingContext.ToString();
                                if(ReturnedValue == "success")
                                {
                                    Settings.Default.ShowSuccess(AppResources.Youraccountisreloaded);
                                }

                                if (ReturnedValue == "failed")
                                {
                                    Settings.Default.ShowError(AppResources.Wewereunabletoprocesthisrequest);
                                }
                            };

                            // Pushed on the UI thread, because this code may be running after an
                            // await.
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                await Navigation.PushAsync(oCreditCardPaymentPage);
                            });
                            
                        }

                        // The ResponseDesc values are compared exactly, so a description other
                        // than these three leaves the user without a message.
                        if (strResponseDesc == "Completed")
                        {
                            Settings.Default.ShowSuccess(AppResources.Youraccountisreloaded);
                        }

                        if (strResponseDesc == "Failed")
                        {
                            string ErrorMessage = AppResources.Wewereunabletoprocesthisrequest;

                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                try
                                {
                                    // A failure while clearing popups is ignored so the error
                                    // popup still appears.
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
                        // The server declined the reload and its ResponseError text is shown as
                        // given. Unlike the HTTP-failure branch, the page stays open.
                        await Navigation.RemovePopupPageAsync(oPageLoader);

                        string strResponseError = JsonDe.ResponseError;

                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            try
                            {
                                await Navigation.PopAllPopupAsync();
                            }
                            catch (Exception)
                            {
                            }

                            await Navigation.PushPopupAsync(new ErrorMessagePopup(strResponseError));
                        });
                    }

                }
                else
                {
                    // An HTTP failure shows a generic error and also pops the page.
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
                        await Navigation.PopAsync();
                    });
                }
            }
            catch(Exception ex)
            {
                try
                {
                    // Guarded so that the exception message is shown even if removing the loader
                    // fails.
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                }
                catch (Exception)
                {
                }
                Settings.Default.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Recomputes the quote from dblAmount in the direction set by isSwitchOne, updates the
        /// labels, and fills the amount fields of oTransactionSummary that goPayCreditCard later
        /// parses.
        /// </summary>
        void PageCalculate()
        {
            try
            {

                if (isSwitchOne == true)
                {
                    // dblAmount is overwritten with the validated AmountToSendReload before
                    // Calculate, so the quote and the summary use that value rather than the raw
                    // input.
                    oQuoteCalculation.ValidateAmount(0, dblAmount, TransactionDirection.AmountSendReload);
                    dblAmount = oQuoteCalculation.AmountToSendReload;

                    // Converts to whole cents; Math.Round rounds halves to even by default, so
                    // 1234.5 becomes 1234.
                    strAmount = Math.Round(oQuoteCalculation.AmountToSendReload * 100).ToString();
                    oQuoteCalculation.Calculate(0, dblAmount, TransactionDirection.AmountSendReload);
                    lblAmount.Text = oQuoteCalculation.AmountToSendReload.ToString("N2");
                    lblAmountPay.Text = oQuoteCalculation.AmountToDeduct.ToString("N2");

                    // In this direction the receiving amount is the validated input and the
                    // sending amount is the computed deduction.
                    oTransactionSummary.AmountReceiving = dblAmount.ToString("N2");
                    oTransactionSummary.AmountSending = oQuoteCalculation.AmountToDeduct.ToString("N2");
                    oTransactionSummary.Fees = oQuoteCalculation.CalculatedFee.ToString("N2");
                }
                else
                {
                    // The mirror case: the input is treated as the amount to deduct, and the
                    // reload amount is derived from it.
                    oQuoteCalculation.ValidateAmount(dblAmount, 0, TransactionDirection.AmountDeduct);
                    dblAmount = oQuoteCalculation.AmountToDeduct;

                    strAmount = Math.Round(oQuoteCalculation.AmountToDeduct * 100).ToString();
                    oQuoteCalculation.Calculate(dblAmount, 0, TransactionDirection.AmountDeduct);
                    lblAmount.Text = oQuoteCalculation.AmountToSendReload.ToString("N2");
                    lblAmountPay.Text = oQuoteCalculation.AmountToDeduct.ToString("N2");

                    // Here the roles swap: receiving is computed and sending is the validated
                    // input.
                    oTransactionSummary.AmountReceiving = oQuoteCalculation.AmountToSendReload.ToString("N2");
                    oTransactionSummary.AmountSending = dblAmount.ToString("N2");
                    oTransactionSummary.Fees = oQuoteCalculation.CalculatedFee.ToString("N2");
                }
                // Shows the calculated fee to two decimals followed by strCurrency in brackets.
                lblFee.Text = AppResources.AmountFees + ": " + String.Format("{0} ({1}) ", oQuoteCalculation.CalculatedFee.ToString("N2"), strCurrency);
                // Shows the exchange rate to two decimals; the format string uses only the first
                // argument.
                lblExchange.Text = AppResources.ExchRate + ": " + String.Format("{0}", oQuoteCalculation.ExchangeRate.ToString("N2"), strCurrency);
            }
            catch (Exception ex)
            {
                // Any exception from validation or calculation is shown as a message, and labels
                // or summary fields set before the throw keep their new values.
                Settings.Default.ShowError(ex.Message);
            }
        }


    }
}
