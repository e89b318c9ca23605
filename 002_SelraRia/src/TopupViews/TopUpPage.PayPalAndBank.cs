/*
 * Runs the page's two top-up payment routes. One is a PayPal checkout for the amount being sent.
 * The other is an internet-banking reload that sends the user to a web payment page. Both read
 * their amounts from oTransactionSummary, keep the shared oPageLoader popup up during the API
 * call, and post a form to an AppTransactions endpoint. In that form, RequestData holds the
 * operation's fields as one JSON string. The reply's ResponseData is itself a JSON string, so it
 * is decoded twice. The PayPal route calls the server only after PayPal reports a successful
 * payment.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelraRia.TopupViews
{
    public partial class TopUpPage : ContentPage
    {
        /// <summary>
        /// Execute paypal
        /// </summary>
        async void goPayPal()
        {
            // The whole body sits in one try, amount parsing included. In an async void method, an
            // uncaught exception would not come back to the caller.
            try
            {
                // The single item is priced at AmountSending in USD, with zero tax. For example,
                // "25.00" becomes a 25.00 USD charge. decimal.Parse uses the current culture's
                // number format, and a bad value throws into the outer catch.
                PayPal.Forms.Abstractions.PaymentResult result = await PayPal.Forms.CrossPayPalManager.Current.Buy(new PayPal.Forms.Abstractions.PayPalItem("SelraRiaVoucher", decimal.Parse(oTransactionSummary.AmountSending), "USD"), new decimal(0));

                // A cancelled checkout does nothing: no popup and no server call.
                if (result.Status == PayPal.Forms.Abstractions.PayPalStatus.Cancelled)
                {
                }
                else if (result.Status == PayPal.Forms.Abstractions.PayPalStatus.Error)
                {
                    // PayPal's error text is copied into a local before the UI-thread lambda
                    // captures it.
                    string ErrorMessage = result.ErrorMessage;
                    // The lambda runs later on the UI thread, so the outer catch does not cover
                    // exceptions raised inside it.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            // Any failure to pop is ignored, so the error popup below is still
                            // shown.
                            await Navigation.PopAllPopupAsync();
                        }
                        catch (Exception)
                        {

                        }

                        await Navigation.PushPopupAsync(new Views.ErrorMessagePopup(ErrorMessage));
                    });
                }
                else if (result.Status == PayPal.Forms.Abstractions.PayPalStatus.Successful)
                {
                    // The loader goes up only once PayPal has taken payment. The rest of this
                    // branch records that payment with the server.
                    await Navigation.PushPopupAsync(oPageLoader);
                    string urlWS = Helpers.Settings.Default.ApiUrl + "AppTransactions/";
                    HttpClient client = new HttpClient();
                    // A response larger than 256000 bytes makes the request throw, which ends in
                    // the outer catch.
                    client.MaxResponseContentBufferSize = 256000;
                    // The trailing slash matters. With it, "ReloadViaPayPal" resolves to ApiUrl +
                    // "AppTransactions/ReloadViaPayPal". Without it, the relative path would
                    // replace the last segment.
                    client.BaseAddress = new Uri(urlWS);

                    // PaymentID is the id from PayPal's server response. It links this reload to
                    // the charge just made. A double.Parse failure here happens after the payment
                    // succeeded and lands in the outer catch.
                    var JsonRequest = new Dictionary<string, object>() {

                       { "AmountToRecharge", Helpers.Settings.Default.cleanNumber(double.Parse(oTransactionSummary.AmountReceiving)) },
                       { "AmountToDeduct", Helpers.Settings.Default.cleanNumber(double.Parse(oTransactionSummary.AmountSending)) },
                       { "Fee", Helpers.Settings.Default.cleanNumber(double.Parse(oTransactionSummary.Fees)) },
                       { "ExchangeRate", Helpers.Settings.Default.cleanNumber(oQuoteCalculation.ExchangeRate).ToString() },
                       { "PaymentID", result.ServerResponse.Response.Id },
                       { "CurrentAccount",Helpers.Settings.Default.CurrentAccount }
                        };

                    // The dictionary becomes one JSON string, which is sent URL-encoded as the
                    // RequestData form field.
                    var request2 = JsonConvert.SerializeObject(JsonRequest);

                    // The same device, version and token fields go with every request in this
                    // file. DeviceToken carries the DeviceKey value, and SessionToken carries the
                    // UserToken value.
                    var formContent = new FormUrlEncodedContent(new[] {
                   new KeyValuePair<string, string>("DevicePlatform", Helpers.Settings.Default.DevicePlatform),
                   new KeyValuePair<string, string>("DeviceVersion",Helpers.Settings.Default.DeviceVersion),
                   new KeyValuePair<string, string>("SelraRiaAppVersion", Helpers.Settings.Default.AppVersion),
                   new KeyValuePair<string, string>("SelraRiaAppVersionName", Helpers.Settings.Default.AppBuild),
                   new KeyValuePair<string, string>("DeviceKey", Helpers.Settings.Default.DeviceKey),
                   new KeyValuePair<string, string>("DeviceToken", Helpers.Settings.Default.DeviceKey),
                   new KeyValuePair<string, string>("DeviceLanguage", Helpers.Settings.Default.DeviceLanguage),
                   new KeyValuePair<string, string>("DeviceID", Helpers.Settings.Default.DeviceID),
                   new KeyValuePair<string, string>("RequestData", request2),
                   new KeyValuePair<string, string>("UserToken",Helpers.Settings.Default.UserToken),
                   new KeyValuePair<string, string>("SessionToken",Helpers.Settings.Default.UserToken),
               });
                    var response = await client.PostAsync("ReloadViaPayPal", formContent);


                    // Only a 2xx status reaches the parsing below. Any other status takes the else
                    // branch.
                    if (response.IsSuccessStatusCode)
                    {
                        var jsonString = await response.Content.ReadAsStringAsync();
                        dynamic JsonDe = JsonConvert.DeserializeObject(jsonString);

                        // ResponseData is cast to string and parsed again. If it is missing or is
                        // not JSON, this throws into the outer catch.
                        var strResonseData = JsonConvert.DeserializeObject((string)JsonDe.ResponseData);

                        try
                        {
                            // The loader and any other popups are cleared before the outcome is
                            // shown.
                            await Navigation.PopAllPopupAsync();
                        }
                        catch (Exception)
                        {

                        }

                        // Only the exact status "success" counts as a reload. Any other value
                        // shows the generic error.
                        if (JsonDe.ResponseStatus == "success")
                        {
                            Helpers.Settings.Default.ShowSuccess(Resx.AppResources.Youraccountisreloaded);
                        }
                        else
                        {
                            string ErrorMessage = Resx.AppResources.Wewereunabletoprocesthisrequest;
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                try
                                {
                                    await Navigation.PopAllPopupAsync();
                                }
                                catch (Exception)
                                {

                                }

                                await Navigation.PushPopupAsync(new Views.ErrorMessagePopup(ErrorMessage));
                            });
                        }
                    }
                    else
                    {
                        // The loader is removed before the lambda's PopAllPopupAsync runs, so the
                        // lambda's pop may find nothing to pop.
                        await Navigation.RemovePopupPageAsync(oPageLoader);
                        string ErrorMessage = Resx.AppResources.Wewereunabletoprocesthisrequest;
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            try
                            {
                                await Navigation.PopAllPopupAsync();
                            }
                            catch (Exception)
                            {

                            }

                            await Navigation.PushPopupAsync(new Views.ErrorMessagePopup(ErrorMessage));
                            // After the error popup, the top-up page itself is popped from the
                            // navigation stack.
                            await Navigation.PopAsync();
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // Removing the loader may fail, for example if it was never pushed or was already
                // popped. That failure is ignored so the exception's message still reaches
                // ShowError.
                try { await Navigation.RemovePopupPageAsync(oPageLoader); } catch (Exception) { }
                Helpers.Settings.Default.ShowError(ex.Message);
            }
        }
        
        /// <summary>
        /// Asks the server to start an Instant EFT reload, then opens the returned URL in
        /// CreditCardPaymentPage. The final result is reported only when that page disappears.
        /// </summary>
        async void goPayBankInternet()
        {
            try
            {

                // Here the loader is pushed before any amount is parsed. A parse failure therefore
                // hits the outer catch with the loader showing, and that catch removes it.
                await Navigation.PushPopupAsync(oPageLoader);
                string urlWS = Helpers.Settings.Default.ApiUrl + "AppTransactions/";
                HttpClient client = new HttpClient();
                client.MaxResponseContentBufferSize = 256000;
                client.BaseAddress = new Uri(urlWS);

                // Several fields are fixed values, such as the store number "1", the cellphone
                // number, and the empty card holder name and ZARAmount. vTotalOrder comes from
                // AmountSending, and AmountToRecharge comes from AmountReceiving.
                var JsonRequest = new Dictionary<string, object>() {
                        { "AppName","SelraRiaApp"},
                        { "Subject","SelraRia Internet Banking Reload"},
                        { "vStoreNo","1"},
                        { "vCardHolderName","" },
                        { "vEmail",Helpers.Settings.Default.UserEmail},
                        { "vTotalOrder", Helpers.Settings.Default.cleanNumber(double.Parse(oTransactionSummary.AmountSending)) },
                        { "vCellphoneNumber","011 000 0000"},
                        { "AmountToRecharge",Helpers.Settings.Default.cleanNumber(double.Parse(oTransactionSummary.AmountReceiving))},
                        { "Fee",Helpers.Settings.Default.cleanNumber(double.Parse(oTransactionSummary.Fees))},
                        { "userLanguage",Helpers.Settings.Default.DeviceLanguage},
                        { "ZARAmount",""},
                        { "CurrentAccount",Helpers.Settings.Default.CurrentAccount}
                       
                        };

                // As in the PayPal route, this JSON travels inside the RequestData form field.
                var request2 = JsonConvert.SerializeObject(JsonRequest);

                var formContent = new FormUrlEncodedContent(new[] {
                   new KeyValuePair<string, string>("DevicePlatform", Helpers.Settings.Default.DevicePlatform),
                   new KeyValuePair<string, string>("DeviceVersion",Helpers.Settings.Default.DeviceVersion),
                   new KeyValuePair<string, string>("SelraRiaAppVersion", Helpers.Settings.Default.AppVersion),
                   new KeyValuePair<string, string>("SelraRiaAppVersionName", Helpers.Settings.Default.AppBuild),
                   new KeyValuePair<string, string>("DeviceKey", Helpers.Settings.Default.DeviceKey),
                   new KeyValuePair<string, string>("DeviceToken", Helpers.Settings.Default.DeviceKey),
                   new KeyValuePair<string, string>("DeviceLanguage", Helpers.Settings.Default.DeviceLanguage),
                   new KeyValuePair<string, string>("DeviceID", Helpers.Settings.Default.DeviceID),
                   new KeyValuePair<string, string>("RequestData", request2),
                   new KeyValuePair<string, string>("UserToken",Helpers.Settings.Default.UserToken),
                   new KeyValuePair<string, string>("SessionToken",Helpers.Settings.Default.UserToken),
               });
                // Resolves against the base address to ApiUrl +
                // "AppTransactions/ReloadByInternetBanking".
                var response = await client.PostAsync("ReloadByInternetBanking", formContent);


                if (response.IsSuccessStatusCode)
                {
                    var jsonString = await response.Content.ReadAsStringAsync();
                    dynamic JsonDe = JsonConvert.DeserializeObject(jsonString);

                    // The inner ResponseData JSON holds URL and TransactionID. It is decoded a
                    // second time, as in the PayPal route.
                    dynamic ResponseData = JsonConvert.DeserializeObject((string)JsonDe.ResponseData);

                    string strURL = ResponseData.URL;
                    string strTransactionID = ResponseData.TransactionID;
                    string strResponseDesc = JsonDe.ResponseDesc;

                    try
                    {
                        // Popups are cleared before either the payment page or an error popup is
                        // shown.
                        await Navigation.PopAllPopupAsync();
                    }
                    catch (Exception)
                    {

                    }

                    // A blank or whitespace URL means there is no payment page to open, so this is
                    // treated as a failed request.
                    if (!string.IsNullOrWhiteSpace(strURL))
                    {
                        // The page gets the payment URL and transaction id under the title "Pay
                        // with Instant EFT".
                        var oCreditCardPaymentPage = new CreditCardPaymentPage(strURL, strTransactionID, "Pay with Instant EFT");
                        // The payment page reports its outcome through BindingContext: "success"
                        // or "failed" at the moment the page disappears, as for a card. A null
                        // BindingContext throws inside this handler, outside the try.
                        oCreditCardPaymentPage.Disappearing += async (sender2, e2) =>
                        {
                            if (oCreditCardPaymentPage.BindingContext.ToString() == "success")
                            {
                                Helpers.Settings.Default.ShowSuccess(Resx.AppResources.Youraccountisreloaded);
                            }

                            // Any BindingContext other than "success" or "failed", such as a user
                            // leaving early, reports nothing.
                            if (oCreditCardPaymentPage.BindingContext.ToString() == "failed")
                            {
                                Helpers.Settings.Default.ShowError(Resx.AppResources.Wewereunabletoprocesthisrequest);
                            }
                        };
                        // The Disappearing handler is attached before the push, so the page's
                        // first disappearance is not missed.
                        await Navigation.PushAsync(oCreditCardPaymentPage);
                    }
                    else
                    {
                        // Unlike the HTTP failure branch, this path only shows the error popup and
                        // leaves the top-up page open.
                        string ErrorMessage = Resx.AppResources.Wewereunabletoprocesthisrequest;
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            try
                            {
                                await Navigation.PopAllPopupAsync();
                            }
                            catch (Exception)
                            {

                            }

                            await Navigation.PushPopupAsync(new Views.ErrorMessagePopup(ErrorMessage));
                        });
                    }
                }
                else
                {
                    // The loader is removed first, and the lambda then pops any popups that
                    // remain.
                    await Navigation.RemovePopupPageAsync(oPageLoader);
                    string ErrorMessage = Resx.AppResources.Wewereunabletoprocesthisrequest;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            await Navigation.PopAllPopupAsync();
                        }
                        catch (Exception)
                        {

                        }

                        await Navigation.PushPopupAsync(new Views.ErrorMessagePopup(ErrorMessage));
                        // An HTTP failure also closes the top-up page after showing the error
                        // popup.
                        await Navigation.PopAsync();
                    });
                }

            }
            catch (Exception ex)
            {
                // Removal failures are ignored, for instance when the loader was already popped
                // before the exception.
                try { await Navigation.RemovePopupPageAsync(oPageLoader); } catch (Exception) { }
                Helpers.Settings.Default.ShowError(ex.Message);
            }
        }
    }
}
